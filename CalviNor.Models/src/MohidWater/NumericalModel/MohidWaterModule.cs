using System;
using CalviNor.Models.Base;

namespace CalviNor.Models.MohidWater.NumericalModel
{
    /// <summary>
    /// A module of MOHID Water: its name (as simulations name their data files, "Hydrodynamic_1.dat")
    /// and the Nomfich.dat keywords of its data, results, initial and final files. Its data file is read
    /// into, and written from, the module's object of CalviNor.Models.MohidWater.NumericalModel.Modules
    /// (ModuleModel, ModuleHydrodynamic …) for the property editor.
    /// </summary>
    public class MohidWaterModule : INumericalModule
    {
        public string Name { get; set; }
        public string DataKeyword { get; set; }
        public string HDFKeyword { get; set; }
        public string InitialKeyWord { get; set; }
        public string FinalKeyWord { get; set; }

        public MohidWaterModule(string name, string dataKeyword, string hDFKeyword = null, string initialKeyword = null, string finalKeyword = null)
        {
            Name = name;
            DataKeyword = dataKeyword;
            HDFKeyword = hDFKeyword;
            InitialKeyWord = initialKeyword;
            FinalKeyWord = finalKeyword;
        }

        public void CreateDefaultFile(string moduleName, string path)
        {
            MohidWaterModel.CreateDefaultModuleDataFile(path, moduleName);
        }

        /// <summary>The module object read from the file; NotSupportedException for a module without one.</summary>
        public object GetObjectFromFile(string fullPath, object modelObjectDefinition)
        {
            object module = MohidWaterModel.CreateModuleObject(Name, false);
            if (module == null)
                throw new NotSupportedException("No property view for the MOHID Water module " + Name);
            string error = ((dynamic)module).ReadFromFile(fullPath);
            if (!string.IsNullOrEmpty(error))
                throw new InvalidOperationException(error);
            return module;
        }

        /// <summary>Writes a module object (as GetObjectFromFile gave it) to the file.</summary>
        public void WriteObjectToFile(object obj, string fullPath)
        {
            if (obj == null || obj.GetType().GetMethod("WriteToFile", new[] { typeof(string) }) == null)
                throw new NotSupportedException();
            string error = ((dynamic)obj).WriteToFile(fullPath);
            if (!string.IsNullOrEmpty(error))
                throw new InvalidOperationException(error);
        }
    }
}
