/*
 * Plain data holders that pair a data source string with three generated code texts, as public
 * properties for XML serialization.
 */
using System;

namespace CodeGenGUI
{
    [Serializable]
    public class CodeGenFile
    {
        public string DataSource { get; set; }

        public GeneratedCode GeneratedCode { get; set; }
    }

    [Serializable]
    public class GeneratedCode
    {
        public string Entities { get; set; }

        public string DataAccessCode { get; set; }

        public string UnitTests { get; set; }
    }
}
