using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace CalviNor.Utils
{
    /// <summary>
    /// PropertyGrid editor of a file path: "..." opens an OpenFileDialog with the filter and title of
    /// the property's <see cref="OfdParamsAttribute"/> and returns the chosen file (or the old value).
    /// </summary>
    public class PathEditor : UITypeEditor
    {
        /// <summary>The open-file dialog's filter and title for a path property.</summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class OfdParamsAttribute : Attribute
        {
            public string Filter { get; }
            public string Title { get; }
            /// <summary>Whether the dialog accepts only files that exist.</summary>
            public bool CheckFileExists { get; }

            public OfdParamsAttribute(string filter, string title, bool checkFileExists = true)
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
            var ofdParams = context?.PropertyDescriptor?.Attributes[typeof(OfdParamsAttribute)] as OfdParamsAttribute;
            return Browse(new OpenFileDialog(), ofdParams?.Filter, ofdParams?.Title, ofdParams?.CheckFileExists, value);
        }

        /// <summary>Shows the dialog (with the given filter and title when there are) at the old path; the chosen path, or the old value.</summary>
        protected static object Browse(FileDialog dialog, string filter, string title, bool? checkFileExists, object value)
        {
            using (dialog)
            {
                if (checkFileExists.HasValue)
                {
                    dialog.Filter = filter;
                    dialog.Title = title;
                    dialog.CheckFileExists = checkFileExists.Value;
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
