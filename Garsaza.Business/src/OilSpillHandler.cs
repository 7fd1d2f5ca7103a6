/*
 * Parses a text file of oil spill records into OilSpillView objects and writes each record's Depth
 * to the console. The file is read whole and split on CRLF. parsingFile passes the text from
 * openFile to readingFileContent. That method reads a start date from the second line, then walks
 * count-prefixed blocks of record lines. It hands each block to readLineContent, which appends
 * entries to one shared list.
 */
using Garsaza.Domain;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Garsaza.Business
{
    /// <summary>
    /// Oil Spill Handler
    /// </summary>
    public static class OilSpillHandler
    {
        /// <summary>
        /// File Parsing
        /// </summary>
        /// <param name="filename"></param>
        public static void parsingFile(string filename) {
            OilSpillHandler.readingFileContent(OilSpillHandler.openFile(filename));
        }

        /// <summary>
        /// Open File
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private static string openFile(string filename) {
            // A missing file raises FileNotFoundException here, outside the try, so it reaches the
            // caller unwrapped.
            if (!File.Exists(filename))
                throw new FileNotFoundException("File (" + filename + ") not Found");

            // Any read failure is rewrapped as a plain Exception, with the original kept as the
            // inner exception.
            try {
                StreamReader lineReader = new StreamReader(filename);
                string fileContent = lineReader.ReadToEnd();
                lineReader.Close();

                return fileContent;
            } catch (Exception ex) {
                throw new Exception("Unable to open File", ex);
            }
        }

        /// <summary>
        /// Reading File Content
        /// </summary>
        /// <param name="fileContent"></param>
        private static void readingFileContent(string fileContent) {
            IList<OilSpillView> oilSpills = new List<OilSpillView>();
            string[] splittedContent = System.Text.RegularExpressions.Regex.Split(fileContent, "\r\n");
            
            // The second line holds year, month, day and hour separated by single spaces; repeated
            // spaces would produce empty fields and fail conversion.
            string[] date = splittedContent[1].Split(' ');
            DateTime currentDate = new DateTime(Convert.ToInt32(date[0]), Convert.ToInt32(date[1]), Convert.ToInt32(date[2]));
            // Adding the hour separately lets values above 23 roll over, e.g. hour 30 on day 5
            // gives day 6 at 06:00.
            currentDate = currentDate.AddHours(Convert.ToInt32(date[3]));
            
            // Line index 14 holds the record count of the first block, and its records follow
            // directly.
            int linesToRead = Convert.ToInt32(splittedContent[14]);
            int count = 0, lineNumber = 14;
            while (true) {
                readLineContent(splittedContent, lineNumber + 1, linesToRead, currentDate, ref oilSpills);
                count++;
                int tLineNumber = lineNumber + linesToRead + 1;
                if (tLineNumber + 1 >= splittedContent.Length)
                    break;
                linesToRead = Convert.ToInt32(splittedContent[tLineNumber]);
                lineNumber = tLineNumber;
            }

            // Entries are grouped by their DateTime, and Depth is printed group by group in
            // first-seen order.
            IEnumerable<IGrouping<DateTime, OilSpillView>> groubedOilSpills = oilSpills.GroupBy(o => o.DateTime);
            var groups = from g in groubedOilSpills select new { Date = g.Key, Group = g };
            
            foreach(var group in groups) {
                foreach (OilSpillView oilSpillView in group.Group)
                    Console.WriteLine(oilSpillView.Depth);
            }
            
        }

        /// <summary>
        /// Reading Line Content
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="lineNumber"></param>
        /// <param name="linesToRead"></param>
        /// <param name="oilSpills"></param>
        private static void readLineContent(string[] lines, int lineNumber, int linesToRead, DateTime date, ref IList<OilSpillView> oilSpills) {
            for (int j = 0; j < linesToRead; j++) {
                // Runs of whitespace collapse to single spaces so column-aligned lines split into
                // consistent fields; each line needs at least 17 fields, since index 16 is read.
                string tLineContent = lines[lineNumber + j].Trim();
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("\\s+");
                tLineContent = r.Replace(tLineContent, " ");

                string[] fields = tLineContent.Split(' ');

                // Every block gets the same header date, and fields are passed out of column
                // order, with 16 placed before 4.
                oilSpills.Add(new OilSpillView(fields[0], date, fields[1], fields[2], fields[3],
                    fields[16], fields[4], fields[6], fields[10], fields[11], fields[15]));
            }
        }
    }
}
