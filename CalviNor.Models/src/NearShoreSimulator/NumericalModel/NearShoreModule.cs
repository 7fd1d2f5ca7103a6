using CalviNor.Models.Base;
using CalviNor.Utils;
using CalviNor.Utils.Progress;using System;

namespace CalviNor.Models.NearShoreSimulator.NumericalModel
{
    /// <summary>
    /// class that describe modules
    /// </summary>
    public class NearShoreModule : INumericalModule
    {
        /// <summary>
        /// get and set module name
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// get and set datakeyword
        /// </summary>
        public String DataKeyword { get; set; }

        /// <summary>
        /// get and set hdfkeyword
        /// </summary>
        public String HDFKeyword { get; set; }

        /// <summary>
        /// get and set intialword
        /// </summary>
        public String InitialKeyWord { get; set; }

        /// <summary>
        /// get and set finalword
        /// </summary>
        public String FinalKeyWord { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="name"></param>
        public NearShoreModule(String name) 
        {
            Name = name;
        }

        /// <summary>
        /// Properties left out by a shorter constructor stay null until set through their setters.
        /// </summary>
        public NearShoreModule(String name, String dataKeyword)
            : this(name)
        {
            DataKeyword = dataKeyword;
        }

        /// <summary>
        /// HDFKeyword ties the module to its results file; DataKeyword ties it to its data file.
        /// </summary>
        public NearShoreModule(String name, String dataKeyword, String hDFKeyword)
            : this(name, dataKeyword) 
        {
            HDFKeyword = hDFKeyword;        
        }

        /// <summary>
        /// Chains through the shorter constructors, so Name, DataKeyword and HDFKeyword are set
        /// before the two block keywords.
        /// </summary>
        public NearShoreModule(String name, String dataKeyword, String hDFKeyword, String initialKeyword, String finalKeyword)
            :this(name, dataKeyword, hDFKeyword) 
        {
            InitialKeyWord = initialKeyword;
            FinalKeyWord = finalKeyword;
        }

        /// <summary>
        /// Create default file for this module 
        /// </summary>
        /// <param name="moduleName"></param>
        /// <param name="path"></param>
        public void CreateDefaultFile(String moduleName, string path)
        {
            // The moduleName argument is passed on, not Name, so the file is created for whichever
            // module the caller names; path comes first in the call, reversing this method's
            // parameter order.
            NearShoreModel.CreateDefaultModuleDataFile(path, moduleName);
        }

        /// <summary>
        /// A near shore module has no property view: both calls throw NotSupportedException, so the
        /// file is edited as text.
        /// </summary>
        public object GetObjectFromFile(String fullPath, object modelObjectDefinition)
        {
            throw new NotSupportedException();
        }

        public void WriteObjectToFile(object obj, String fullPath)
        {
            throw new NotSupportedException();
        }
    }
}
