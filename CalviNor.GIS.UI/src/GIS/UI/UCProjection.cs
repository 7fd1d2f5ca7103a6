/*
 * A user control that offers a fixed list of coordinate system choices and shows the proj4 text of
 * the chosen one. Choosing an entry rewrites the text through ShowSelected. The
 * SelectedCoordinateSystem getter turns the choice and the text back into a ProjectionInfo, and
 * its setter picks the entry that matches a given system. The updating flag is shared between
 * them, so changes made in code do not rewrite the text a second time.
 */
using System;
using System.Windows.Forms;
using DotSpatial.Projections;

namespace CalviNor.GIS.UI
{
    /// <summary>
    /// Picks a coordinate system: none, WGS84, Web Mercator or one given as a proj4 string (or an
    /// ESRI .prj text); SelectedCoordinateSystem is null for none or an unreadable text.
    /// </summary>
    public class UCProjection : UserControl
    {
        const string None = "(none)", Wgs84 = "WGS 84 (geographic)", WebMercator = "Web Mercator", Custom = "Other (proj4 string)";
        private readonly ComboBox systems = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox proj4TextBox = new TextBox();
        /// <summary>
        /// Set while code changes the list or the text, so the SelectedIndexChanged handler skips
        /// ShowSelected.
        /// </summary>
        private bool updating;

        public UCProjection()
        {
            systems.Items.AddRange(new object[] { None, Wgs84, WebMercator, Custom });
            Controls.Add(new Label { Text = "Coordinate system", Left = 4, Top = 7, Width = 120 });
            systems.SetBounds(128, 4, 200, 22);
            systems.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            proj4TextBox.SetBounds(128, 30, 200, 22);
            proj4TextBox.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(systems);
            Controls.Add(proj4TextBox);
            Size = new System.Drawing.Size(334, 56);
            // The first index is selected before the handler is attached, so ShowSelected does not
            // run for it.
            systems.SelectedIndex = 0;
            systems.SelectedIndexChanged += (s, e) => { if (!updating) ShowSelected(); };
        }

        void ShowSelected()
        {
            updating = true;
            var item = systems.SelectedItem as string;
            // Only the custom entry can be edited. For that entry the text is left as it was, so
            // the string shown last, for example the Web Mercator one, becomes the starting point
            // for editing.
            proj4TextBox.ReadOnly = item != Custom;
            if (item == Wgs84) proj4TextBox.Text = KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
            else if (item == WebMercator) proj4TextBox.Text = KnownCoordinateSystems.Projected.World.WebMercator.ToProj4String();
            else if (item == None) proj4TextBox.Text = string.Empty;
            updating = false;
        }

        /// <summary>The chosen coordinate system (null: none).</summary>
        public ProjectionInfo SelectedCoordinateSystem
        {
            get
            {
                var item = systems.SelectedItem as string;
                if (item == Wgs84) return KnownCoordinateSystems.Geographic.World.WGS1984;
                if (item == WebMercator) return KnownCoordinateSystems.Projected.World.WebMercator;
                var text = proj4TextBox.Text.Trim();
                // None gives null, and so does the custom entry with blank text.
                if (item != Custom || text.Length == 0) return null;
                try
                {
                    // Text that opens with PROJCS or GEOGCS is read as ESRI well-known text, as in
                    // a .prj file; anything else is read as a proj4 string. A parse failure of
                    // either kind gives null rather than an exception.
                    return text.StartsWith("PROJCS") || text.StartsWith("GEOGCS") ? ProjectionInfo.FromEsriString(text) : ProjectionInfo.FromProj4String(text);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set
            {
                updating = true;
                // Null selects none. A system that LayerManager.CoordinateSystemsAreEqual matches
                // with WGS 84 or Web Mercator selects that entry. Any other system falls back to
                // the custom entry, with its proj4 string shown for editing.
                if (value == null) systems.SelectedItem = None;
                else if (LayerManager.LayerManager.CoordinateSystemsAreEqual(value, KnownCoordinateSystems.Geographic.World.WGS1984)) systems.SelectedItem = Wgs84;
                else if (LayerManager.LayerManager.CoordinateSystemsAreEqual(value, KnownCoordinateSystems.Projected.World.WebMercator)) systems.SelectedItem = WebMercator;
                else systems.SelectedItem = Custom;
                proj4TextBox.Text = value == null ? string.Empty : value.ToProj4String();
                proj4TextBox.ReadOnly = systems.SelectedItem as string != Custom;
                updating = false;
            }
        }
    }
}
