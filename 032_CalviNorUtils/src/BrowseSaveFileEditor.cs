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
    public class BrowseSaveFileEditor : UITypeEditor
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

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var sfdParams = context?.PropertyDescriptor?.Attributes[typeof(SfdParamsAttribute)] as SfdParamsAttribute;
            using (var dialog = new SaveFileDialog())
            {
                if (sfdParams != null)
                {
                    dialog.Filter = sfdParams.Filter;
                    dialog.Title = sfdParams.Title;
                    dialog.CheckFileExists = sfdParams.CheckFileExists;
                }
                var path = value as string;
                if (!string.IsNullOrEmpty(path))
                {
                    try
                    {
                        dialog.FileName = System.IO.Path.GetFileName(path);
                        dialog.InitialDirectory = System.IO.Path.GetDirectoryName(path);
                    }
                    catch (ArgumentException) { }
                }
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : value;
            }
        }
    }
}
