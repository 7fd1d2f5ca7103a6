using System;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.Shared.Domain;

namespace CalviNor.Shared.UI
{
    /// <summary>
    /// Collapsing panel that edits one cross-section (076 DlgDefaultCrossSections): its section type in a
    /// list and its values (widths, height, levels) in a property grid, both writing to the given object.
    /// </summary>
    public class UCCrossSection : UCCollapsingPanel
    {
        private readonly ComboBox comboBoxSectionType = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly PropertyGrid propertyGridSection = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };
        private CrossSection crossSection;
        private bool allowSectionTypeChange = true;

        public UCCrossSection()
        {
            kryptonHeaderGroup1.ValuesPrimary.Heading = "Cross Section";
            comboBoxSectionType.DataSource = Enum.GetValues(typeof(CrossSection.CrossSectionTypes));
            comboBoxSectionType.SelectedIndexChanged += (s, e) =>
            {
                if (crossSection != null && comboBoxSectionType.SelectedItem != null && allowSectionTypeChange)
                {
                    crossSection.SectionType = (CrossSection.CrossSectionTypes)comboBoxSectionType.SelectedItem;
                    propertyGridSection.Refresh();
                }
            };
            kryptonHeaderGroup1.Panel.Controls.Add(propertyGridSection);
            kryptonHeaderGroup1.Panel.Controls.Add(comboBoxSectionType);
            CrossSection = null;
        }

        /// <summary>When false the section type is shown but cannot be changed.</summary>
        public bool AllowSectionTypeChange
        {
            get { return allowSectionTypeChange; }
            set { allowSectionTypeChange = value; comboBoxSectionType.Enabled = value && crossSection != null; }
        }

        /// <summary>The section edited (the caller's object, not a copy); null shows an empty, disabled panel.</summary>
        public CrossSection CrossSection
        {
            get { return crossSection; }
            set
            {
                crossSection = null;
                if (value != null)
                    comboBoxSectionType.SelectedItem = value.SectionType;
                crossSection = value;
                comboBoxSectionType.Enabled = allowSectionTypeChange && value != null;
                propertyGridSection.SelectedObject = value;
            }
        }
    }
}
