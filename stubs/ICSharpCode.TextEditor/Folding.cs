// Stand-in for ICSharpCode.TextEditor (not served): folding. The strategy's fold markers are
// computed and kept by the FoldingManager; the plain TextBox view does not draw or collapse them.
using System;
using System.Collections.Generic;

namespace ICSharpCode.TextEditor.Document
{
    public interface IFoldingStrategy
    {
        List<FoldMarker> GenerateFoldMarkers(IDocument document, string fileName, object parseInformation);
    }

    public class FoldMarker
    {
        public FoldMarker(IDocument document, int startLine, int startColumn, int endLine, int endColumn, string foldText)
        {
            Document = document;
            StartLine = startLine;
            StartColumn = startColumn;
            EndLine = endLine;
            EndColumn = endColumn;
            FoldText = foldText;
        }

        public IDocument Document { get; private set; }
        public int StartLine { get; private set; }
        public int StartColumn { get; private set; }
        public int EndLine { get; private set; }
        public int EndColumn { get; private set; }
        public string FoldText { get; private set; }
        public bool IsFolded { get; set; }
    }

    public class FoldingManager
    {
        private readonly IDocument document;
        private List<FoldMarker> foldMarker = new List<FoldMarker>();

        internal FoldingManager(IDocument document)
        {
            this.document = document;
        }

        public IFoldingStrategy FoldingStrategy { get; set; }

        public List<FoldMarker> FoldMarker
        {
            get { return foldMarker; }
        }

        public event EventHandler FoldingsChanged;

        /// <summary>Asks the strategy for the document's fold markers (none without a strategy).</summary>
        public void UpdateFoldings(string fileName, object parseInfo)
        {
            foldMarker = FoldingStrategy == null
                ? new List<FoldMarker>()
                : FoldingStrategy.GenerateFoldMarkers(document, fileName, parseInfo) ?? new List<FoldMarker>();
            if (FoldingsChanged != null)
                FoldingsChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Folds each block that opens with a line starting "#region" and closes with the matching line
    /// starting "#endregion"; the fold text is the region's name.
    /// </summary>
    public class RegionFoldingStrategy : IFoldingStrategy
    {
        public List<FoldMarker> GenerateFoldMarkers(IDocument document, string fileName, object parseInformation)
        {
            List<FoldMarker> markers = new List<FoldMarker>();
            Stack<int> open = new Stack<int>();
            string[] lines = document.TextContent.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("#region", StringComparison.Ordinal))
                {
                    open.Push(i);
                }
                else if (line.StartsWith("#endregion", StringComparison.Ordinal) && open.Count > 0)
                {
                    int start = open.Pop();
                    string name = lines[start].Trim().Substring("#region".Length).Trim();
                    markers.Add(new FoldMarker(document, start, lines[start].IndexOf('#'), i, lines[i].Length, name));
                }
            }
            return markers;
        }
    }
}
