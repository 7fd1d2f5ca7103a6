/*
 * Builds a list view row for one simulation module's file, with columns chosen by the group it is
 * created in. In the first group the row shows the input data file's path, last access time and
 * size in kb, with image 1. In the second group it shows the HDF results file instead, with size
 * in Mb and image 2. A missing file gets "---" in the time and size columns.
 */
using System.Windows.Forms;
using MOHID.Studio.Domain;

namespace MOHID.Studio.UI
{
    public class DataFileListViewItem : ListViewItem
    {
        private ModuleInSimulation m_Module;

        public ModuleInSimulation Module
        {
            get { return m_Module; }
            set { m_Module = value; }
        }

        public DataFileListViewItem(ListViewGroup group, ModuleInSimulation module) : base(group)
        {
            this.Module = module;

            this.Name = module.Module.ModuleName;
            this.Text = module.Module.ModuleName;

            // The group must already belong to a ListView with at least two groups. Groups are
            // matched by header text, so if both headers are equal the first branch wins, and a
            // group matching neither gets only the name column.
            if (group.Header == group.ListView.Groups[0].Header)
            {
                this.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(this, module.DataFileName));

                if (System.IO.File.Exists(this.Module.DataFileName))
                {
                    this.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(this, System.IO.File.GetLastAccessTime(module.DataFileName).ToString()));

                    System.IO.FileInfo fi = new System.IO.FileInfo(module.DataFileName);

                    // Integer division truncates: 1,536,000 bytes shows as "1500 kb", and anything
                    // under 1024 bytes shows "0 kb".
                    this.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(this, (fi.Length / 1024).ToString() + " kb"));
                }
                else
                {
                    this.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(this, "---"));
                    this.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(this, "---"));
                }

                this.ImageIndex = 1;
            }
            else if (group.Header == group.ListView.Groups[1].Header)
            {
                this.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(this, module.HDFFileName));
                // As in the input branch, a missing results file shows placeholders.
                if (System.IO.File.Exists(module.HDFFileName))
                {
                    this.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(this,System.IO.File.GetLastAccessTime(module.HDFFileName).ToString()));

                    System.IO.FileInfo fi = new System.IO.FileInfo(module.HDFFileName);

                    // Dividing twice in integers, 5,242,880 bytes gives "5 Mb", and anything below
                    // 1,048,576 bytes gives "0 Mb".
                    this.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(this,(fi.Length / 1024 / 1024).ToString() + " Mb"));
                }
                else
                {
                    this.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(this, "---"));
                    this.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(this, "---"));
                }

                this.ImageIndex = 2;
            }
        }
    }
}
