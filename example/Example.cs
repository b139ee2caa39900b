/*
 * Writes a data source and three generated-code strings to the file named by the first argument
 * when more arguments are given, then loads that file and prints each field.
 */
#:project ../src/CodeGenGUI.csproj
using CodeGenGUI;

var serializer = new CodeGenFileSerializer();
if (args.Length > 1)
{
    var generatedCode = new GeneratedCode { Entities = args[2], DataAccessCode = args[3], UnitTests = args[4] };
    serializer.SaveFile(new CodeGenFile { DataSource = args[1], GeneratedCode = generatedCode }, args[0]);
}

// Loading runs either way, so a single argument only reads an existing file.
var codeGenFile = serializer.LoadFile(args[0]);
Console.WriteLine(codeGenFile.DataSource);
Console.WriteLine(codeGenFile.GeneratedCode.Entities);
Console.WriteLine(codeGenFile.GeneratedCode.DataAccessCode);
Console.WriteLine(codeGenFile.GeneratedCode.UnitTests);
