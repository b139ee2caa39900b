/*
 * Saves a CodeGenFile as XML compressed with raw Deflate and loads it back, so saved files are
 * neither plain XML nor gzip.
 */
namespace CodeGenGUI
{
    using System.IO;
    using System.IO.Compression;
    using System.Xml.Serialization;

    public class CodeGenFileSerializer
    {
        public CodeGenFile LoadFile(string filename)
        {
            var serializer = GetSerializer();
            using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            using (var ds = new DeflateStream(fs, CompressionMode.Decompress))
            {
                // A malformed or uncompressed file makes the Deflate stream or Deserialize throw.
                return serializer.Deserialize(ds) as CodeGenFile;
            }
        }

        public void SaveFile(CodeGenFile codeGenFile, string filename)
        {
            var serializer = GetSerializer();
            // FileMode.Create overwrites any existing file, and the Deflate stream is disposed
            // first so its final block is flushed before the file closes.
            using (var fs = new FileStream(filename, FileMode.Create))
            using (var ds = new DeflateStream(fs, CompressionMode.Compress))
            {
                serializer.Serialize(ds, codeGenFile);
            }
        }

        private static XmlSerializer GetSerializer()
        {
            return new XmlSerializer(typeof(CodeGenFile));
        }
    }
}
