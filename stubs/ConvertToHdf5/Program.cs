// Stand-in for the MOHID ConvertToHdf5 program: it reads ConvertToHDF5Action.dat in its working folder and
// does each <begin_file> block's ACTION that the code asks for:
// - CONVERT HDF5 TO SWAN: the fields of the listed properties of INPUTFILENAME, at each OUTPUT_TIME step from
//   START to END, as SWAN input files (values row by row) "<name>_yyyyMMddHHmmss.txt" in the working folder
//   (name: the property's initials with SHORTEN_FILENAME, e.g. "water level" -> WL; a U/V pair joined with
//   JOIN_VECTORIAL_PROP is one file, the U block then the V block), and with OUTPUT_LIST "<name>.ini"
//   listing them under OUTPUT_LIST_FOLDERNAME;
// - CONVERT FROM SWAN NONSTATIONARY: the SWAN table INPUT_SWAN_FILENAME (per output time one row per point of
//   the grid INPUT_GRID_FILENAME, one column per listed property) as the MOHID HDF5 file OUTPUTFILENAME.
// It prints "ConvertToHdf5 successfully terminated" when every block is done; an error is printed and the
// exit code is 1.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MohidExe.Common;

namespace ConvertToHdf5
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                var action = KeywordFile.Load("ConvertToHDF5Action.dat");
                foreach (var block in action.Blocks("<begin_file>", "<end_file>"))
                {
                    string name = block.Get("ACTION");
                    if (string.Equals(name, "CONVERT HDF5 TO SWAN", StringComparison.OrdinalIgnoreCase))
                        HdfToSwan(block);
                    else if (string.Equals(name, "CONVERT FROM SWAN NONSTATIONARY", StringComparison.OrdinalIgnoreCase))
                        SwanToHdf(block);
                    else
                        throw new NotSupportedException("ACTION not done by this stand-in: " + name);
                }
                Console.WriteLine("ConvertToHdf5 successfully terminated");
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("ConvertToHdf5 error: " + ex.Message);
                return 1;
            }
        }

        private static IList<DateTime> Instants(KeywordFile block)
        {
            DateTime start = block.GetDate("START").Value, end = block.GetDate("END").Value;
            var step = block.GetNumbers("OUTPUT_TIME");
            double seconds = step != null && step.Length > 1 && step[1] > 0 ? step[1] : Math.Max((end - start).TotalSeconds, 1);
            var instants = new List<DateTime>();
            for (var t = start; t <= end; t = t.AddSeconds(seconds))
                instants.Add(t);
            return instants;
        }

        private static IList<string> List(KeywordFile block, string begin, string end)
        {
            var list = block.Blocks(begin, end).FirstOrDefault();
            return list == null ? new List<string>() : list.Lines;
        }

        private static void HdfToSwan(KeywordFile block)
        {
            string input = block.Get("INPUTFILENAME");
            var hdfInstants = MohidHdf.ReadInstants(input);
            bool shorten = block.Get("SHORTEN_FILENAME") == "1";
            bool outputList = block.Get("OUTPUT_LIST") == "1";
            string listFolder = block.Get("OUTPUT_LIST_FOLDERNAME") ?? "";
            var properties = List(block, "<<beginproperty>>", "<<endproperty>>").ToList();
            var files = new List<KeyValuePair<string, string[]>>();
            if (block.Get("JOIN_VECTORIAL_PROP") == "1")
            {
                string u = block.Get("VECTORIAL_PROP_U_NAME"), v = block.Get("VECTORIAL_PROP_V_NAME");
                properties.RemoveAll(p => p == u || p == v);
                files.Add(new KeyValuePair<string, string[]>(block.Get("VECTORIAL_PROP_NAME"), new[] { u, v }));
            }
            files.AddRange(properties.Select(p => new KeyValuePair<string, string[]>(p, new[] { p })));

            foreach (var output in files)
            {
                string name = shorten ? new string(output.Key.Split(' ').Where(w => w.Length > 0).Select(w => char.ToUpperInvariant(w[0])).ToArray()) : output.Key.Replace(' ', '_');
                var listed = new List<string>();
                foreach (var instant in Instants(block))
                {
                    int index = hdfInstants.IndexOf(instant) + 1;
                    if (index == 0)
                        index = hdfInstants.Count(t => t <= instant);
                    if (index == 0)
                        throw new InvalidDataException(input + " has no instant at or before " + instant);
                    string fileName = name + "_" + instant.ToString("yyyyMMddHHmmss") + ".txt";
                    using (var writer = new StreamWriter(fileName))
                    {
                        foreach (var property in output.Value)
                        {
                            var field = MohidHdf.ReadField(input, property, index);
                            if (field == null)
                                throw new InvalidDataException(input + " has no property " + property);
                            for (int i = 0; i < field.GetLength(0); i++)
                                writer.WriteLine(string.Join(" ", Enumerable.Range(0, field.GetLength(1)).Select(j => KeywordFile.Format(field[i, j]))));
                        }
                    }
                    listed.Add(listFolder.Length == 0 ? fileName : listFolder + "\\" + fileName);
                }
                if (outputList)
                    File.WriteAllLines(name + ".ini", listed);
            }
        }

        private static void SwanToHdf(KeywordFile block)
        {
            var grid = MohidGrid.Load(block.Get("INPUT_GRID_FILENAME"));
            var properties = List(block, "<<beginproperty>>", "<<endproperty>>");
            var rows = File.ReadAllLines(block.Get("INPUT_SWAN_FILENAME"))
                .Where(l => l.Trim().Length > 0 && !l.TrimStart().StartsWith("%"))
                .Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(KeywordFile.ToDouble).ToArray())
                .ToList();
            var instants = Instants(block);
            int points = grid.I * grid.J;
            if (rows.Count < points * instants.Count)
                throw new InvalidDataException("The SWAN table holds " + rows.Count + " rows; " + points * instants.Count + " are needed");
            var fields = new Dictionary<string, Func<int, double[,]>>();
            for (int c = 0; c < properties.Count; c++)
            {
                int column = c;
                fields[properties[c]] = n =>
                {
                    var field = new double[grid.I, grid.J];
                    for (int p = 0; p < points; p++)
                        field[p / grid.J, p % grid.J] = rows[n * points + p][column];
                    return field;
                };
            }
            MohidHdf.Write(block.Get("OUTPUTFILENAME"), grid, instants, fields);
        }
    }
}
