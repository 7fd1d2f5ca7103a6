/*
 * Header group that folds to a fixed short height and back to its earlier height through one arrow
 * button in its header. SetInitialState must run once the control has its full size, since it
 * records the current Height as the height to restore; each click then swaps heights and arrow.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;

namespace PT.FrameworkIntegration.UI.Controls
{
    public class CollapsingHeaderGroup : KryptonHeaderGroup
    {
        /// <summary>
        /// Height in pixels used whenever the group is collapsed.
        /// </summary>
        private int collapsedHeight = 22;
        private readonly ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private int uncollapsedHeight;

        public bool InitialStateCollapsed { get; set; }

        public CollapsingHeaderGroup()
        {
            buttonSpecHeaderGroup1 = new ButtonSpecHeaderGroup();
            buttonSpecHeaderGroup1.Click += new System.EventHandler(this.buttonSpecHeaderGroup1_Click);

            this.HeaderStylePrimary = HeaderStyle.Secondary;
            this.HeaderVisibleSecondary = false;

            this.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});

        }

        public void SetInitialState()
        {
            // Recorded here only; calling this before the control is sized would make expanding
            // restore the wrong height.
            uncollapsedHeight = Height;

            if (InitialStateCollapsed)
            {
                Collapsed = true;
                Height = collapsedHeight;
            }
            else
            {
                Collapsed = false;
            }

            // An arrow pointing down marks the collapsed state, and up marks expanded.
            buttonSpecHeaderGroup1.Type = (Collapsed)
                                              ? PaletteButtonSpecStyle.ArrowDown
                                              : PaletteButtonSpecStyle.ArrowUp;
        }

        #region Events

        private void buttonSpecHeaderGroup1_Click(object sender, EventArgs e)
        {
            // The arrow spec has already toggled Collapsed when Click is raised; apply the
            // matching height and arrow.
            Height = (Collapsed) ? collapsedHeight : uncollapsedHeight;
            buttonSpecHeaderGroup1.Type = (Collapsed)
                                              ? PaletteButtonSpecStyle.ArrowDown
                                              : PaletteButtonSpecStyle.ArrowUp;
        }

        #endregion
    }
}
