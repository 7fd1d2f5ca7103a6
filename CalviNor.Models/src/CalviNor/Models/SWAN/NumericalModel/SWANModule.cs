/*
 * Describes one SWAN module as a set of keyword strings and implements INumericalModule for it.
 * Creating a default file is handed to SWANModel, while reading or writing objects through files
 * throws NotSupportedException. The constructors chain, each setting one more group of keywords,
 * so any keyword not passed stays null.
 */
using CalviNor.Models.Base;
using System;

namespace CalviNor.Models.SWAN.NumericalModel
{
    public class SWANModule : INumericalModule
    {
        public string Name { get; set; }
        public string DataKeyword { get; set; }
        public string HDFKeyword { get; set; }
        public string InitialKeyWord { get; set; }
        public string FinalKeyWord { get; set; }

        public SWANModule(string name) { Name = name; }

        public SWANModule(string name, string dataKeyword) : this(name) { DataKeyword = dataKeyword;}

        public SWANModule(string name, string dataKeyword, string hDFKeyword) : this(name, dataKeyword) { HDFKeyword = hDFKeyword; }

        public SWANModule(string name, string dataKeyword, string hDFKeyword, string initialKeyword, string finalKeyword) : this(name, dataKeyword, hDFKeyword) {
            InitialKeyWord = initialKeyword;
            FinalKeyWord = finalKeyword;
        }

        /// <summary>
        /// The two arguments go to SWANModel in reverse order, path first and module name second.
        /// </summary>
        public void CreateDefaultFile(string moduleName, string path)
        {
            SWANModel.CreateDefaultModuleDataFile(path, moduleName);
        }

        /// <summary>
        /// Every call throws, whatever the path or definition passed in.
        /// </summary>
        public object GetObjectFromFile(string fullPath, object modelObjectDefinition)
        {
            throw new NotSupportedException();
        }

        public void WriteObjectToFile(object obj, string fullPath)
        {
            throw new NotSupportedException();
        }

    }
}
