using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace CalviNor.Utils
{
    /// <summary>
    /// PropertyGrid editor of the path of a file to write (the save-file sibling of <see cref="PathEditor"/>):
    /// "..." opens a SaveFileDialog with the filter and title of the property's <see cref="SfdParamsAttribute"/>
    /// and returns the chosen path (or the old value).
    /// </summary>
    public class BrowseSaveFileEditor : PathEditor
    {
        /// <summary>The save-file dialog's filter and title for a path property.</summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class SfdParamsAttribute : Attribute
        {
            public string Filter { get; }
            public string Title { get; }
            /// <summary>Whether the dialog accepts only files that exist.</summary>
            public bool CheckFileExists { get; }

            public SfdParamsAttribute(string filter, string title, bool checkFileExists = false)
            {
                Filter = filter;
                Title = title;
                CheckFileExists = checkFileExists;
            }
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var sfdParams = context?.PropertyDescriptor?.Attributes[typeof(SfdParamsAttribute)] as SfdParamsAttribute;
            return Browse(new SaveFileDialog(), sfdParams?.Filter, sfdParams?.Title, sfdParams?.CheckFileExists, value);
        }
    }
}
