namespace CalviNor.Models.Base
{
    /// <summary>
    /// One module of a numerical model, that is one keyword data file of a simulation.
    /// </summary>
    public interface INumericalModule
    {
        string Name { get; set; }

        /// <summary>Writes a default data file for the named module at path.</summary>
        void CreateDefaultFile(string moduleName, string path);

        /// <summary>Reads the data file into an object the property editor shows.</summary>
        object GetObjectFromFile(string fullPath, object modelObjectDefinition);

        /// <summary>Writes an object edited in the property editor back to the data file.</summary>
        void WriteObjectToFile(object obj, string fullPath);
    }
}
