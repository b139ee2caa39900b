/*
 * Checks that the serializer's file format is XML compressed with raw Deflate, with no gzip or
 * zlib header, by decoding a saved file by hand and by loading a file encoded by hand.
 */
namespace CodeGenGUI.Tests
{
    using System.IO;
    using System.IO.Compression;
    using Xunit;

    public class CodeGenFileSerializerTests
    {
        [Fact]
        public void SaveFileWritesXmlInsideRawDeflate()
        {
            var filename = Path.GetTempFileName();
            var codeGenFile = new CodeGenFile { DataSource = "db", GeneratedCode = new GeneratedCode { Entities = "e", DataAccessCode = "d", UnitTests = "u" } };
            new CodeGenFileSerializer().SaveFile(codeGenFile, filename);
            // Reading through DeflateStream shows the bytes are raw Deflate; only substrings are
            // checked, so any XML declaration or root attributes go untested.
            using (var reader = new StreamReader(new DeflateStream(File.OpenRead(filename), CompressionMode.Decompress)))
            {
                var xml = reader.ReadToEnd();
                Assert.Contains("<DataSource>db</DataSource>", xml);
                Assert.Contains("<Entities>e</Entities>", xml);
            }
        }

        [Fact]
        public void LoadFileReadsXmlInsideRawDeflate()
        {
            var filename = Path.GetTempFileName();
            // The writer must be disposed before LoadFile so the Deflate stream flushes its final
            // block to disk.
            using (var writer = new StreamWriter(new DeflateStream(File.Create(filename), CompressionMode.Compress)))
            {
                writer.Write("<CodeGenFile><DataSource>db</DataSource><GeneratedCode><Entities>e</Entities>"
                    + "<DataAccessCode>d</DataAccessCode><UnitTests>u</UnitTests></GeneratedCode></CodeGenFile>");
            }
            var codeGenFile = new CodeGenFileSerializer().LoadFile(filename);
            Assert.Equal("db", codeGenFile.DataSource);
            Assert.Equal("e", codeGenFile.GeneratedCode.Entities);
            Assert.Equal("d", codeGenFile.GeneratedCode.DataAccessCode);
            Assert.Equal("u", codeGenFile.GeneratedCode.UnitTests);
        }
    }
}
