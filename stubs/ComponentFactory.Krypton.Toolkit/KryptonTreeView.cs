// Stand-in for ComponentFactory.Krypton.Toolkit (not served): KryptonTreeView and KryptonTreeNode as the
// WinForms TreeView and TreeNode; the palette styles are kept only.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonTreeView : TreeView
    {
        public PaletteBackStyle BackStyle { get; set; } = PaletteBackStyle.InputControlStandalone;

        public ButtonStyle ItemStyle { get; set; } = ButtonStyle.ListItem;

        /// <summary>The palette border style (the WinForms border stays as it is).</summary>
        public new PaletteBorderStyle BorderStyle { get; set; } = PaletteBorderStyle.InputControlStandalone;
    }

    public class KryptonTreeNode : TreeNode
    {
        /// <summary>Used by TreeNode.Clone to copy the node.</summary>
        public KryptonTreeNode() { }

        public KryptonTreeNode(string text, int imageIndex, int selectedImageIndex) : base(text, imageIndex, selectedImageIndex) { }
    }
}
