// Stand-in for SharpMap (SharpMap.Utilities.SpatialIndexing QuadTree, Heuristic): a spatial index of
// boxes with ids. Boxes are added one by one; a node holding more than the target number of boxes
// splits into four quadrants (down to the maximum depth) and passes down the boxes that fit in one.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GeoAPI.Geometries;

namespace SharpMap.Utilities.SpatialIndexing
{
    /// <summary>How deep the tree may grow and when a node splits.</summary>
    public struct Heuristic
    {
        /// <summary>Maximum depth of the tree.</summary>
        public int maxdepth;
        /// <summary>Kept for the callers; the split test uses the box counts only.</summary>
        public int minerror;
        /// <summary>A node with at most this many boxes is never split.</summary>
        public int mintricnt;
        /// <summary>A node splits when it holds more than this many boxes.</summary>
        public int tartricnt;
    }

    public class QuadTree : IDisposable
    {
        /// <summary>A box and the id it stands for.</summary>
        public struct BoxObjects
        {
            public Envelope Box;
            public uint ID;
        }

        readonly int depth;
        List<BoxObjects> objects = new List<BoxObjects>();
        QuadTree[] children;

        QuadTree(Envelope box, int depth)
        {
            Box = box;
            this.depth = depth;
        }

        /// <summary>The root of an empty tree covering the box.</summary>
        public static QuadTree CreateRootNode(Envelope box)
        {
            return new QuadTree(box == null ? new Envelope() : new Envelope(box), 0);
        }

        /// <summary>The box this node covers (it grows to take in boxes added outside it).</summary>
        public Envelope Box { get; private set; }

        public void AddNode(BoxObjects o, Heuristic h)
        {
            if (o.Box == null || o.Box.IsNull) return;
            if (depth == 0 && !Box.Covers(o.Box))
            {
                // A box outside the root: widen the root and index everything again.
                var all = new List<BoxObjects>();
                Collect(all);
                var box = new Envelope(Box);
                box.ExpandToInclude(o.Box);
                Box = box;
                objects = new List<BoxObjects>();
                children = null;
                foreach (var b in all) Insert(b, h);
            }
            Insert(o, h);
        }

        void Insert(BoxObjects o, Heuristic h)
        {
            if (children != null)
            {
                foreach (var c in children)
                    if (c.Box.Covers(o.Box)) { c.Insert(o, h); return; }
            }
            objects.Add(o);
            if (children == null && depth < h.maxdepth && objects.Count > Math.Max(h.tartricnt, h.mintricnt)
                && Box.Width > 0 && Box.Height > 0)
                Split(h);
        }

        void Split(Heuristic h)
        {
            double mx = (Box.MinX + Box.MaxX) / 2, my = (Box.MinY + Box.MaxY) / 2;
            children = new[]
            {
                new QuadTree(new Envelope(Box.MinX, mx, Box.MinY, my), depth + 1),
                new QuadTree(new Envelope(mx, Box.MaxX, Box.MinY, my), depth + 1),
                new QuadTree(new Envelope(Box.MinX, mx, my, Box.MaxY), depth + 1),
                new QuadTree(new Envelope(mx, Box.MaxX, my, Box.MaxY), depth + 1)
            };
            var old = objects;
            objects = new List<BoxObjects>();
            foreach (var o in old) Insert(o, h);
        }

        void Collect(List<BoxObjects> all)
        {
            all.AddRange(objects);
            if (children != null) foreach (var c in children) c.Collect(all);
        }

        /// <summary>The ids of the boxes that intersect the box.</summary>
        public Collection<uint> Search(Envelope box)
        {
            var ids = new Collection<uint>();
            if (box != null) Search(box, ids);
            return ids;
        }

        void Search(Envelope box, Collection<uint> ids)
        {
            if (!Box.Intersects(box)) return;
            foreach (var o in objects) if (o.Box.Intersects(box)) ids.Add(o.ID);
            if (children != null) foreach (var c in children) c.Search(box, ids);
        }

        public void Dispose()
        {
            objects = new List<BoxObjects>();
            children = null;
        }
    }
}
