// Stand-in code shared by the stand-in MOHID programs (MOHIDWater, SWAN, ConvertToHdf5): reads the MOHID
// keyword files they are given ("KEYWORD : value" lines, <begin...>/<end...> blocks, "!" comments).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace MohidExe.Common
{
    public class KeywordFile
    {
        public IList<string> Lines { get; private set; }

        public KeywordFile(IEnumerable<string> lines)
        {
            Lines = lines.Select(l => { int c = l.IndexOf('!'); return (c < 0 ? l : l.Substring(0, c)).Trim(); })
                .Where(l => l.Length > 0).ToList();
        }

        public static KeywordFile Load(string path)
        {
            return new KeywordFile(File.ReadAllLines(path));
        }

        /// <summary>The value of the first line "key : value" outside the blocks (anywhere when allLevels), or null.</summary>
        public string Get(string key, bool allLevels = false)
        {
            int depth = 0;
            foreach (var line in Lines)
            {
                if (line.StartsWith("<") && line.IndexOf("begin", StringComparison.OrdinalIgnoreCase) >= 0) { depth++; continue; }
                if (line.StartsWith("<") && line.IndexOf("end", StringComparison.OrdinalIgnoreCase) >= 0) { depth--; continue; }
                if (depth > 0 && !allLevels)
                    continue;
                int colon = line.IndexOf(':');
                if (colon > 0 && string.Equals(line.Substring(0, colon).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(colon + 1).Trim();
            }
            return null;
        }

        /// <summary>All "key : value" pairs outside the blocks, in file order.</summary>
        public IList<KeyValuePair<string, string>> Pairs()
        {
            var pairs = new List<KeyValuePair<string, string>>();
            int depth = 0;
            foreach (var line in Lines)
            {
                if (line.StartsWith("<") && line.IndexOf("begin", StringComparison.OrdinalIgnoreCase) >= 0) { depth++; continue; }
                if (line.StartsWith("<") && line.IndexOf("end", StringComparison.OrdinalIgnoreCase) >= 0) { depth--; continue; }
                int colon = line.IndexOf(':');
                if (depth == 0 && colon > 0)
                    pairs.Add(new KeyValuePair<string, string>(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim()));
            }
            return pairs;
        }

        /// <summary>The blocks between the tag lines begin and end (tags compared without case), their lines only.</summary>
        public IList<KeywordFile> Blocks(string begin, string end)
        {
            var blocks = new List<KeywordFile>();
            List<string> current = null;
            foreach (var line in Lines)
            {
                if (current == null && string.Equals(line, begin, StringComparison.OrdinalIgnoreCase))
                    current = new List<string>();
                else if (current != null && string.Equals(line, end, StringComparison.OrdinalIgnoreCase))
                {
                    blocks.Add(new KeywordFile(current));
                    current = null;
                }
                else if (current != null)
                    current.Add(line);
            }
            return blocks;
        }

        public double[] GetNumbers(string key)
        {
            string value = Get(key);
            return value == null ? null : value.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(ToDouble).ToArray();
        }

        /// <summary>A date written "yyyy MM dd HH mm ss", or null.</summary>
        public DateTime? GetDate(string key)
        {
            var n = GetNumbers(key);
            if (n == null || n.Length < 6)
                return null;
            return new DateTime((int)n[0], (int)n[1], (int)n[2], (int)n[3], (int)n[4], 0).AddSeconds(n[5]);
        }

        public static double ToDouble(string text)
        {
            return double.Parse(text.Replace('D', 'E').Replace('d', 'E'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static string Format(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }
    }
}
