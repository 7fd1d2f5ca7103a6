/*
 * A dockable window that builds a fixed 1280×720 page from two containers, a title band and a main
 * area. It keeps a map from each container to the content shown in it. The map is filled from
 * PresenterContentManager when the window is built and again on each ContentChanged. The page is
 * drawn at DateTimeManager's display time into a zoomed preview, and drawn again when that time or
 * the contents change. The left list shows every managed content. Placing, removing from the page
 * and saving a PNG are done through context menus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace CalviNor.Utils.Presenter
{
    /// <summary>
    /// The presentation page: a layout of containers (a title band over the main area), each
    /// showing a content of the PresenterContentManager at the display time; the page picture is
    /// drawn again when the time or a content changes, and can be saved.
    /// </summary>
    public class PresenterLayoutWindow : DockContent
    {
        /// <summary>
        /// Container bounds are in these page pixels; the preview only zooms the finished bitmap.
        /// </summary>
        public static readonly Size PageSize = new Size(1280, 720);

        /// <summary>
        /// One content per container; placing another content there replaces the first.
        /// </summary>
        private readonly Dictionary<ContentContainer, PresenterContent> placed = new Dictionary<ContentContainer, PresenterContent>();
        private readonly SplitContainer split = new SplitContainer();
        private readonly ListBox contentList = new ListBox();
        private readonly PictureBox preview = new PictureBox();
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        public PresenterLayoutWindow()
        {
            Text = TabText = "Presenter";
            // Title must stay first and Main last: Place falls back to the first and the last
            // index.
            Containers = new List<ContentContainer>
            {
                new ContentContainer("Title", new Point(0, 0), new Size(PageSize.Width, 80)),
                new ContentContainer("Main", new Point(0, 80), new Size(PageSize.Width, PageSize.Height - 80))
            };
            split.Dock = DockStyle.Fill;
            split.SplitterDistance = 200;
            contentList.Dock = DockStyle.Fill;
            contentList.DoubleClick += (s, e) => PlaceSelectedContent();
            preview.Dock = DockStyle.Fill;
            preview.SizeMode = PictureBoxSizeMode.Zoom;
            preview.BackColor = Color.Gray;
            menu.Items.Add("Place in its container", null, (s, e) => PlaceSelectedContent());
            menu.Items.Add("Remove from the page", null, (s, e) => RemoveSelectedContent());
            contentList.ContextMenuStrip = menu;
            var saveMenu = new ContextMenuStrip();
            saveMenu.Items.Add("Save page image...", null, (s, e) => SavePageImage());
            preview.ContextMenuStrip = saveMenu;
            split.Panel1.Controls.Add(contentList);
            split.Panel2.Controls.Add(preview);
            Controls.Add(split);

            // Both singletons hold the window through these handlers until FormClosed detaches
            // them.
            PresenterContentManager.Instance.ContentChanged += Manager_ContentChanged;
            DateTimeManager.Instance.DisplayTimeChanged += DisplayTimeChanged;
            FormClosed += (s, e) =>
            {
                PresenterContentManager.Instance.ContentChanged -= Manager_ContentChanged;
                DateTimeManager.Instance.DisplayTimeChanged -= DisplayTimeChanged;
            };
            // Contents that share a container replace one another, so the last one enumerated is
            // shown.
            foreach (var content in PresenterContentManager.Instance.AllContents) Place(content);
            RefreshContentList();
            UpdatePresenterImage();
        }

        /// <summary>The rectangles of the page, in page pixels.</summary>
        public IList<ContentContainer> Containers { get; private set; }

        /// <summary>The content shown in a container (null: empty).</summary>
        public PresenterContent GetContent(ContentContainer container)
        {
            PresenterContent content;
            return placed.TryGetValue(container, out content) ? content : null;
        }

        /// <summary>Puts the content into its chosen container (a container of this page with that name, else Main).</summary>
        public void Place(PresenterContent content)
        {
            var chosen = content.ContainerSelectedOnLoad;
            // Matches by reference or by name, so a content whose container came from another page
            // still finds this page's container of the same name.
            var container = chosen == null ? null : Containers.FirstOrDefault(c => c == chosen || c.Name == chosen.Name);
            // With no match, a MainTitleContent goes to Title and any other content to Main.
            if (container == null) container = content is MainTitleContent ? Containers[0] : Containers[Containers.Count - 1];
            placed[container] = content;
        }

        void Manager_ContentChanged(object sender, EventArgs e)
        {
            // The manager may raise the event on any thread, so the work is posted back to the UI
            // thread.
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(() => Manager_ContentChanged(sender, e))); return; }
            var all = PresenterContentManager.Instance.AllContents;
            // Only unplaced contents are placed; those already on the page keep their containers.
            foreach (var content in all.Where(c => !placed.ContainsValue(c))) Place(content);
            // Frees the containers whose content has left the manager. The keys are copied first
            // because a Dictionary cannot change while it is enumerated.
            foreach (var gone in placed.Where(p => !all.Contains(p.Value)).Select(p => p.Key).ToList()) placed.Remove(gone);
            RefreshContentList();
            UpdatePresenterImage();
        }

        void DisplayTimeChanged(object sender, EventArgs e)
        {
            // A time change that arrives after the window is disposed is ignored.
            if (IsDisposed) return;
            if (InvokeRequired) BeginInvoke(new MethodInvoker(UpdatePresenterImage));
            else UpdatePresenterImage();
        }

        void RefreshContentList()
        {
            // Rebuilt from the manager, not from the page, so contents removed from the page stay
            // listed.
            contentList.Items.Clear();
            foreach (var content in PresenterContentManager.Instance.AllContents) contentList.Items.Add(content);
        }

        void PlaceSelectedContent()
        {
            var content = contentList.SelectedItem as PresenterContent;
            if (content == null) return;
            // Lets a content take back its container after another content replaced it.
            Place(content);
            UpdatePresenterImage();
        }

        void RemoveSelectedContent()
        {
            var content = contentList.SelectedItem as PresenterContent;
            if (content == null) return;
            // Removes it from the page only. The next ContentChanged finds it unplaced and places
            // it again.
            foreach (var key in placed.Where(p => p.Value == content).Select(p => p.Key).ToList()) placed.Remove(key);
            UpdatePresenterImage();
        }

        /// <summary>The page at the display time: each container's content scaled into it.</summary>
        public Image GetPageImage()
        {
            var page = new Bitmap(PageSize.Width, PageSize.Height);
            using (var g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                foreach (var container in Containers)
                {
                    var content = GetContent(container);
                    if (content == null) continue;
                    // Each picture is made at the display time, stretched to its container (the
                    // title to 1280×80) and disposed once drawn.
                    using (var picture = content.GetCurrentContent(DateTimeManager.Instance.DisplayTime))
                        if (picture != null) g.DrawImage(picture, container.Bounds);
                }
                // Outlines are drawn after all contents so no picture covers them.
                foreach (var container in Containers) g.DrawRectangle(Pens.LightGray, container.Bounds);
            }
            return page;
        }

        /// <summary>Draws the page again into the preview.</summary>
        public void UpdatePresenterImage()
        {
            if (IsDisposed) return;
            // The new image is set before the old one is disposed, so the preview never holds a
            // disposed image.
            var old = preview.Image;
            preview.Image = GetPageImage();
            if (old != null) old.Dispose();
        }

        void SavePageImage()
        {
            using (var dialog = new SaveFileDialog { Filter = "PNG image|*.png", FileName = "page.png" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    using (var page = GetPageImage()) page.Save(dialog.FileName, ImageFormat.Png);
        }
    }
}
