/*
 * Holds a property's HDF name and friendly name, given at construction, plus a Selected flag that
 * starts false until set.
 */
namespace CalviNor.Plugins.Tools.Visualization
{
    class PropertyHelper
    {
        public bool Selected
        {
            get; set;
        }
        public string HDFPropertyName { get; set; }
        public string FriendlyPropertyName { get; set; }
        public PropertyHelper(string hdfName, string friendlyName)
        {
            HDFPropertyName = hdfName;
            FriendlyPropertyName = friendlyName;
        }
    }
}
