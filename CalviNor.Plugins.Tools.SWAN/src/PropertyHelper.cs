/*
 * Pairs a property name used in HDF data with a display name and a Selected flag that callers can
 * set.
 */
using System;

namespace CalviNor.Plugins.Tools.SWAN
{
    class PropertyHelper
    {
        public PropertyHelper(string hdfName, string friendlyName)
        {
            HDFPropertyName = hdfName;
            FriendlyPropertyName = friendlyName;
        }

        public bool Selected { get; set; }

        public String HDFPropertyName { get; set; }

        public String FriendlyPropertyName { get; set; }
    }
}
