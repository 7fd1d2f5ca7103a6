using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace CalviNor.Utils
{
    /// <summary>
    /// The lines of the block last extracted by EnterData.ExtractBlock: StartLine is the first
    /// line after the begin tag, EndLine the last line before the end tag (both inclusive, both
    /// indexes for EnterData.GetFullLine). With no block extracted the range is empty
    /// (EndLine &lt; StartLine).
    /// </summary>
    public class EnterDataBlock
    {
        public int StartLine { get; set; }
        public int EndLine { get; set; }
    }

    /// <summary>
    /// Reader and writer of the MOHID keyword input files: one "KEYWORD : value" per line, blocks
    /// between begin and end tag lines ("&lt;beginproperty&gt;" ... "&lt;endproperty&gt;"), blocks in blocks
    /// written with more brackets ("&lt;&lt;begin...&gt;&gt;", "&lt;&lt;&lt;begin...&gt;&gt;&gt;"), and comments from "!" to the
    /// end of the line.
    /// </summary>
    /// <remarks>
    /// The file is held as a list of lines. ExtractBlock makes a block current: GetData, SetData,
    /// GetReadingLimits and WriteLineInBlock then work inside it. The number of leading "&lt;" of
    /// the begin tag is the block's level, so "&lt;&lt;beginproperty&gt;&gt;" is searched inside the current
    /// level-1 block; repeated calls with the same tags move to the next block, and a call that
    /// finds none returns false and leaves the parent current (the whole file at level 1).
    /// A keyword is looked up first on the lines of the current level, outside its inner blocks,
    /// then anywhere in it. Values are written and read with the invariant culture: booleans as
    /// 1/0, dates as "yyyy MM dd HH mm ss", arrays and lists as values separated by spaces.
    /// Opened for Write the file starts empty and SetData appends; opened for Read or ReadWrite,
    /// SetData replaces the keyword's value where it is, or adds it at the end of the current
    /// block (of the file at top level). Nothing reaches the disk before Save.
    /// </remarks>
    public class EnterData : IDisposable
    {
        static readonly CultureInfo cultureInfoUS = new CultureInfo("en-US");
        const string DateFormat = "yyyy MM dd HH mm ss";
        // The machine's text encoding, without the byte-order mark Mono's UTF-8 default would write
        // at the top of the file (the model programs would read it as part of the first keyword).
        static readonly Encoding FileEncoding = Encoding.Default.GetPreamble().Length == 0 ? Encoding.Default : new UTF8Encoding(false);

        readonly FileAccess access;
        List<string> lines;
        // Open blocks: the whole file at index 0, then one frame per level of ExtractBlock.
        readonly List<Frame> frames = new List<Frame>();

        class Frame
        {
            public string Begin, End;
            public int BeginLine, EndLine;
            // Per begin/end tag pair, the line where the next search of an inner block starts.
            public Dictionary<string, int> Next = new Dictionary<string, int>();
        }

        /// <summary>
        /// Opens fileName with removeComments set (see the three-argument form).
        /// </summary>
        public EnterData(string fileName, FileAccess fileAccess)
            : this(fileName, fileAccess, true)
        {
        }

        /// <summary>
        /// Opens a keyword file. Read and ReadWrite read it now (a missing file throws for Read and
        /// starts empty for ReadWrite); Write starts an empty file. With removeComments, comment
        /// text and lines left empty are dropped as the file is read, so block lines hold data
        /// only (and Save writes the file without them); without it every line is kept as it is.
        /// </summary>
        public EnterData(string fileName, FileAccess fileAccess, bool removeComments)
        {
            FileName = fileName;
            access = fileAccess;
            if (fileAccess == FileAccess.Write || (fileAccess == FileAccess.ReadWrite && !File.Exists(fileName)))
                lines = new List<string>();
            else
                lines = Clean(File.ReadAllLines(fileName, FileEncoding), removeComments);
            RewindBuffer();
        }

        /// <summary>
        /// Reads a keyword file from a stream (comments removed); it can be searched and changed
        /// but not saved.
        /// </summary>
        public EnterData(StreamReader reader)
        {
            access = FileAccess.Read;
            var read = new List<string>();
            string line;
            while ((line = reader.ReadLine()) != null)
                read.Add(line);
            lines = Clean(read, true);
            RewindBuffer();
        }

        /// <summary>Path of the file, null when read from a stream.</summary>
        public string FileName { get; private set; }

        /// <summary>The en-US culture, for numbers and dates written with a decimal point.</summary>
        public static CultureInfo CultureInfoUS
        {
            get { return cultureInfoUS; }
        }

        /// <summary>
        /// Converts a number written in a keyword file or typed by a user: surrounding blanks are
        /// ignored, a comma is taken as the decimal point when there is no point, and a Fortran
        /// exponent "1.5D-3" reads as 1.5E-3. Text that is no number throws FormatException.
        /// </summary>
        public static double ConvertToDouble(string value)
        {
            return NumberConverter.ConvertToDouble(value.Trim().Replace('D', 'E').Replace('d', 'E'));
        }

        #region reading

        /// <summary>
        /// Reads the value of keyword in the current block (the whole file when none) into value,
        /// converted to its type: string (the rest of the line), bool (1/0, true/false), any
        /// number, enum (name or number), DateTime ("yyyy MM dd HH mm ss"), or an array or list of
        /// those (values separated by blanks). Returns false, leaving value as it was, when the
        /// keyword is missing or has no value; a value that does not convert throws
        /// FormatException.
        /// </summary>
        public bool GetData<T>(string keyword, ref T value)
        {
            int index = FindKeyword(keyword);
            if (index < 0)
                return false;
            string text = ValueOf(lines[index]);
            if (text.Length == 0 && typeof(T) != typeof(string))
                return false;
            try
            {
                value = (T)Parse(text, typeof(T));
            }
            catch (Exception e)
            {
                throw new FormatException(string.Format("Keyword {0}: cannot read \"{1}\" as {2}", keyword, text, typeof(T).Name), e);
            }
            return true;
        }

        /// <summary>
        /// Makes the next block between the tag lines begin and end current and returns true; see
        /// the class remarks for levels and repeated calls. Tags match without regard to case.
        /// </summary>
        public bool ExtractBlock(string begin, string end)
        {
            int level = Math.Max(1, begin.Trim().TakeWhile(c => c == '<').Count());
            while (frames.Count > level)
                frames.RemoveAt(frames.Count - 1);
            Frame parent = frames[frames.Count - 1];
            string key = (begin.Trim() + "|" + end.Trim()).ToLowerInvariant();

            int start;
            if (!parent.Next.TryGetValue(key, out start))
                start = parent.BeginLine + 1;
            int b, e;
            if (!FindBlock(begin, end, start, EndOf(parent), out b, out e))
            {
                parent.Next.Remove(key);
                return false;
            }
            parent.Next[key] = e + 1;
            frames.Add(new Frame { Begin = begin.Trim(), End = end.Trim(), BeginLine = b, EndLine = e });
            return true;
        }

        /// <summary>
        /// Fills lines with the lines between the first begin and end tags of the file (as they
        /// are written, tags left out), whatever block is current. Returns false when there is no
        /// such block.
        /// </summary>
        public bool GetDataBlock(string begin, string end, ref List<string> blockLines)
        {
            int b, e;
            if (!FindBlock(begin, end, 0, lines.Count, out b, out e))
                return false;
            blockLines = lines.GetRange(b + 1, e - b - 1);
            return true;
        }

        /// <summary>The lines of the current block; an empty range when no block is current.</summary>
        public EnterDataBlock GetReadingLimits()
        {
            Frame top = frames[frames.Count - 1];
            if (frames.Count == 1)
                return new EnterDataBlock { StartLine = 0, EndLine = -1 };
            return new EnterDataBlock { StartLine = top.BeginLine + 1, EndLine = top.EndLine - 1 };
        }

        /// <summary>The text of line index, without surrounding blanks.</summary>
        public string GetFullLine(int index)
        {
            return lines[index].Trim();
        }

        /// <summary>Leaves the current block: its parent (or the file) becomes current.</summary>
        public void ReleaseBlock()
        {
            if (frames.Count > 1)
                frames.RemoveAt(frames.Count - 1);
        }

        /// <summary>Leaves every block: searches start again from the top of the file.</summary>
        public void RewindBuffer()
        {
            frames.Clear();
            frames.Add(new Frame { BeginLine = -1 });
        }

        #endregion reading

        #region writing

        /// <summary>
        /// Sets keyword to value (formatted as GetData reads it): appended when the file was
        /// opened for Write; otherwise the value on the keyword's line is replaced (a comment after
        /// it is kept), or the keyword is added at the end of the current block or file.
        /// </summary>
        public void SetData(string keyword, object value)
        {
            int index = access == FileAccess.Write ? -1 : FindKeyword(keyword);
            if (index < 0)
            {
                Frame top = frames[frames.Count - 1];
                Insert(frames.Count == 1 ? lines.Count : top.EndLine, KeywordLine(keyword, value));
                return;
            }
            string line = lines[index];
            int comment = line.IndexOf('!');
            lines[index] = line.Substring(0, line.IndexOf(':') + 1) + " " + Format(value)
                + (comment > line.IndexOf(':') ? " " + line.Substring(comment) : "");
        }

        /// <summary>Appends "keyword : value" at the end of the file.</summary>
        public void WriteLine(string keyword, object value)
        {
            Insert(lines.Count, KeywordLine(keyword, value));
        }

        /// <summary>Appends a line at the end of the file.</summary>
        public void WriteLine(string line)
        {
            Insert(lines.Count, line);
        }

        /// <summary>Adds a line at the end of the current block, before its end tag (at the end of the file when no block is current).</summary>
        public void WriteLineInBlock(string line)
        {
            Insert(frames.Count == 1 ? lines.Count : frames[frames.Count - 1].EndLine, line);
        }

        /// <summary>
        /// Removes a block with its tags: the open block with these tags (which is left, with the
        /// blocks in it), or else the first such block in the current one.
        /// </summary>
        public void DeleteBlock(string begin, string end)
        {
            int open = frames.FindLastIndex(f => f.BeginLine >= 0 &&
                string.Equals(f.Begin, begin.Trim(), StringComparison.OrdinalIgnoreCase) &&
                string.Equals(f.End, end.Trim(), StringComparison.OrdinalIgnoreCase));
            int b, e;
            if (open > 0)
            {
                b = frames[open].BeginLine;
                e = frames[open].EndLine;
                frames.RemoveRange(open, frames.Count - open);
            }
            else
            {
                Frame top = frames[frames.Count - 1];
                if (!FindBlock(begin, end, top.BeginLine + 1, EndOf(top), out b, out e))
                    return;
            }
            int count = e - b + 1;
            lines.RemoveRange(b, count);
            foreach (Frame f in frames)
            {
                if (f.BeginLine > e) f.BeginLine -= count;
                if (f.EndLine > e) f.EndLine -= count;
                foreach (string k in f.Next.Keys.ToList())
                    f.Next[k] = f.Next[k] > e ? f.Next[k] - count : Math.Min(f.Next[k], b);
            }
        }

        /// <summary>Writes the lines to FileName. Not for files opened for Read or read from a stream.</summary>
        public void Save()
        {
            if (access == FileAccess.Read || FileName == null)
                throw new InvalidOperationException("EnterData: " + (FileName ?? "stream") + " was opened for reading only");
            File.WriteAllLines(FileName, lines, FileEncoding);
        }

        public void Dispose()
        {
            lines = new List<string>();
            RewindBuffer();
        }

        #endregion writing

        #region helpers

        static List<string> Clean(IEnumerable<string> read, bool removeComments)
        {
            if (!removeComments)
                return read.ToList();
            return read.Select(StripComment).Where(l => l.Trim().Length > 0).ToList();
        }

        static string StripComment(string line)
        {
            int comment = line.IndexOf('!');
            return (comment < 0 ? line : line.Substring(0, comment)).TrimEnd();
        }

        int EndOf(Frame frame)
        {
            return frames[0] == frame ? lines.Count : frame.EndLine;
        }

        static bool IsTag(string line, string tag)
        {
            return string.Equals(StripComment(line).Trim(), tag.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        bool FindBlock(string begin, string end, int from, int to, out int b, out int e)
        {
            b = e = -1;
            for (int i = from; i < to; i++)
            {
                if (!IsTag(lines[i], begin))
                    continue;
                for (int j = i + 1; j < to; j++)
                {
                    if (IsTag(lines[j], end))
                    {
                        b = i;
                        e = j;
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Line of keyword in the current block: first among lines outside its inner blocks
        /// (tag lines "&lt;...&gt;": "&lt;end...", "&lt;/..." or "&lt;\..." close one), then anywhere in it; -1 if none.
        /// </summary>
        int FindKeyword(string keyword)
        {
            Frame top = frames[frames.Count - 1];
            int from = top.BeginLine + 1, to = EndOf(top);
            int first = -1, depth = 0;
            for (int i = from; i < to; i++)
            {
                string text = StripComment(lines[i]).Trim();
                if (text.StartsWith("<") && text.EndsWith(">"))
                {
                    string name = text.TrimStart('<');
                    if (name.StartsWith("end", StringComparison.OrdinalIgnoreCase) || name.StartsWith("/") || name.StartsWith("\\"))
                        depth = Math.Max(0, depth - 1);
                    else
                        depth++;
                    continue;
                }
                int colon = text.IndexOf(':');
                if (colon <= 0 || text.Substring(0, colon).Trim() != keyword.Trim())
                    continue;
                if (depth == 0)
                    return i;
                if (first < 0)
                    first = i;
            }
            return first;
        }

        static string ValueOf(string line)
        {
            string text = StripComment(line);
            return text.Substring(text.IndexOf(':') + 1).Trim();
        }

        void Insert(int index, string line)
        {
            lines.Insert(index, line);
            foreach (Frame f in frames)
            {
                if (f.BeginLine >= index) f.BeginLine++;
                if (f.EndLine >= index) f.EndLine++;
                foreach (string k in f.Next.Keys.ToList())
                    if (f.Next[k] > index) f.Next[k]++;
            }
        }

        static string KeywordLine(string keyword, object value)
        {
            return keyword + " : " + Format(value);
        }

        static string Format(object value)
        {
            if (value == null)
                return string.Empty;
            if (value is string)
                return (string)value;
            if (value is bool)
                return (bool)value ? "1" : "0";
            if (value is DateTime)
                return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is Enum)
                return value.ToString();
            if (value is IEnumerable)
                return string.Join(" ", ((IEnumerable)value).Cast<object>().Select(Format));
            if (value is double)
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is float)
                return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        static object Parse(string text, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(string) || target == typeof(object))
                return text;
            Type element = target.IsArray ? target.GetElementType() : ListElement(target);
            if (element != null)
            {
                string[] words = text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                IList items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                if (element == typeof(DateTime))
                {
                    for (int i = 0; i + 5 < words.Length; i += 6)
                        items.Add(Parse(string.Join(" ", words, i, 6), element));
                }
                else
                {
                    foreach (string word in words)
                        items.Add(Parse(word, element));
                }
                if (!target.IsArray)
                    return items;
                Array array = Array.CreateInstance(element, items.Count);
                items.CopyTo(array, 0);
                return array;
            }
            if (target == typeof(bool))
            {
                string word = text.Trim('.').ToLowerInvariant();
                if (word == "1" || word == "true" || word == "t" || word == "yes")
                    return true;
                if (word == "0" || word == "false" || word == "f" || word == "no")
                    return false;
                throw new FormatException("not a boolean");
            }
            if (target == typeof(DateTime))
            {
                double[] parts = text.Split(new[] { ' ', '\t', ':', '-', '/' }, StringSplitOptions.RemoveEmptyEntries).Select(ConvertToDouble).ToArray();
                if (parts.Length < 3)
                    throw new FormatException("a date needs at least year, month and day");
                var date = new DateTime((int)parts[0], (int)parts[1], (int)parts[2]);
                for (int i = 3; i < parts.Length && i < 6; i++)
                    date = i == 3 ? date.AddHours(parts[i]) : i == 4 ? date.AddMinutes(parts[i]) : date.AddSeconds(parts[i]);
                return date;
            }
            if (target.IsEnum)
            {
                double number;
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    return Enum.ToObject(target, (long)number);
                return Enum.Parse(target, text, true);
            }
            double value = ConvertToDouble(text);
            if (target == typeof(double))
                return value;
            if (target == typeof(float) || target == typeof(decimal))
                return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
            if (value != Math.Floor(value))
                throw new FormatException("not a whole number");
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        static Type ListElement(Type type)
        {
            if (!type.IsGenericType)
                return null;
            Type definition = type.GetGenericTypeDefinition();
            if (definition == typeof(List<>) || definition == typeof(IList<>) || definition == typeof(ICollection<>) || definition == typeof(IEnumerable<>))
                return type.GetGenericArguments()[0];
            return null;
        }

        #endregion helpers
    }
}
