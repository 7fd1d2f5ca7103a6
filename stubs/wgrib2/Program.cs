// Stand-in for the wgrib2 program, for the call 063's GFS conversion makes:
//   wgrib2 "<file.grib2>" -bin <out> -no_header -little_endian -match "<regex>"
// It reads the GRIB2 file's fields, names each as wgrib2's inventory line does (n:offset:d=yyyyMMddHH:VAR:level:...),
// and writes the values of every field whose line matches the regex to <out>, as float32 (little endian, no record
// header), grid points in the file's order, points outside a bitmap as 9.999e20. It decodes grid-point data in simple
// packing (data representation template 5.0); other packings are reported on the error output (exit code 8).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Wgrib2
{
    public static class Program
    {
        // Names of the (discipline, category, number) parameters the GFS conversion asks for.
        private static readonly Dictionary<string, string> Names = new Dictionary<string, string>
        {
            { "0.0.0", "TMP" }, { "0.1.1", "RH" }, { "0.2.2", "UGRD" }, { "0.2.3", "VGRD" }, { "0.6.1", "TCDC" },
            { "0.4.192", "DSWRF" }, { "0.5.192", "DLWRF" }, { "0.1.8", "APCP" }, { "2.0.192", "SOILW" }
        };

        public static int Main(string[] args)
        {
            try
            {
                string input = null, output = null, match = null;
                bool bigEndian = true;
                for (int a = 0; a < args.Length; a++)
                {
                    if (args[a] == "-bin") output = args[++a];
                    else if (args[a] == "-match") match = args[++a];
                    else if (args[a] == "-little_endian") bigEndian = false;
                    else if (args[a] == "-big_endian") bigEndian = true;
                    else if (args[a] == "-no_header" || args[a] == "-header") { }
                    else if (input == null) input = args[a];
                    else throw new ArgumentException("option not done by this stand-in: " + args[a]);
                }
                using (var outStream = output == null ? null : new BinaryWriter(File.Create(output)))
                {
                    int n = 0;
                    foreach (var field in Read(File.ReadAllBytes(input)))
                    {
                        n++;
                        if (match != null && !Regex.IsMatch(n + ":" + field.Inventory, match)) continue;
                        Console.WriteLine(n + ":" + field.Inventory);
                        if (outStream == null) continue;
                        foreach (float value in field.Decode())
                        {
                            byte[] bytes = BitConverter.GetBytes(value);
                            if (bigEndian == BitConverter.IsLittleEndian) Array.Reverse(bytes);
                            outStream.Write(bytes);
                        }
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("*** FATAL ERROR: " + ex.Message + " ***");
                return 8;
            }
        }

        private sealed class Field
        {
            public string Inventory;
            public byte[] Buffer;
            public int Section3, Section5, Section6, Section7;

            public IEnumerable<float> Decode()
            {
                int points = (int)UInt(Buffer, Section3 + 6, 4);
                int template = (int)UInt(Buffer, Section5 + 9, 2);
                if (template != 0)
                    throw new NotSupportedException("data representation template 5." + template + " is not decoded by this stand-in");
                float r = BitConverter.ToSingle(BitConverter.IsLittleEndian ? Reverse(Buffer, Section5 + 11, 4) : Sub(Buffer, Section5 + 11, 4), 0);
                int e = Signed(Buffer, Section5 + 15, 2), d = Signed(Buffer, Section5 + 17, 2), bits = Buffer[Section5 + 19];
                int bitmap = Buffer[Section6 + 5];
                if (bitmap != 0 && bitmap != 255)
                    throw new NotSupportedException("bitmap indicator " + bitmap + " is not read by this stand-in");
                long bit = (Section7 + 5) * 8L;
                for (int p = 0; p < points; p++)
                {
                    if (bitmap == 0 && ((Buffer[Section6 + 6 + p / 8] >> (7 - p % 8)) & 1) == 0)
                    {
                        yield return 9.999e20f;
                        continue;
                    }
                    long x = 0;
                    for (int b = 0; b < bits; b++, bit++)
                        x = (x << 1) | ((Buffer[bit / 8] >> (7 - (int)(bit % 8))) & 1);
                    yield return (float)((r + x * Math.Pow(2, e)) / Math.Pow(10, d));
                }
            }
        }

        private static IEnumerable<Field> Read(byte[] buffer)
        {
            int start = 0;
            while (true)
            {
                start = IndexOfGrib(buffer, start);
                if (start < 0) yield break;
                if (buffer[start + 7] != 2) throw new InvalidDataException("not a GRIB2 message at byte " + start);
                int discipline = buffer[start + 6];
                long length = (long)UInt(buffer, start + 8, 8);
                string date = "";
                int s3 = 0, s4 = 0, s5 = 0, s6 = 0;
                int pos = start + 16;
                while (pos < start + length - 4)
                {
                    int sectionLength = (int)UInt(buffer, pos, 4), number = buffer[pos + 4];
                    if (number == 1)
                        date = UInt(buffer, pos + 12, 2).ToString("0000") + buffer[pos + 14].ToString("00") + buffer[pos + 15].ToString("00") + buffer[pos + 16].ToString("00");
                    else if (number == 3) s3 = pos;
                    else if (number == 4) s4 = pos;
                    else if (number == 5) s5 = pos;
                    else if (number == 6) s6 = pos;
                    else if (number == 7)
                        yield return new Field { Inventory = start + ":d=" + date + ":" + Name(discipline, buffer, s4) + ":" + Level(buffer, s4) + ":", Buffer = buffer, Section3 = s3, Section5 = s5, Section6 = s6, Section7 = pos };
                    pos += sectionLength;
                }
                start = (int)(start + length);
            }
        }

        private static string Name(int discipline, byte[] b, int s4)
        {
            string key = discipline + "." + b[s4 + 9] + "." + b[s4 + 10];
            string name;
            return Names.TryGetValue(key, out name) ? name : "var" + key;
        }

        private static string Level(byte[] b, int s4)
        {
            int type1 = b[s4 + 22], type2 = b[s4 + 28];
            string v1 = Scaled(b, s4 + 23), v2 = Scaled(b, s4 + 29);
            switch (type1)
            {
                case 1: return "surface";
                case 10: return "entire atmosphere";
                case 103: return v1 + " m above ground";
                case 106: return type2 == 106 ? v1 + "-" + v2 + " m below ground" : v1 + " m below ground";
                case 244: return "convective cloud layer";
                default: return "level type " + type1;
            }
        }

        private static string Scaled(byte[] b, int at)
        {
            return (Signed(b, at + 1, 4) / Math.Pow(10, (sbyte)b[at])).ToString(CultureInfo.InvariantCulture);
        }

        private static int IndexOfGrib(byte[] b, int from)
        {
            for (int i = from; i + 16 <= b.Length; i++)
                if (b[i] == 'G' && b[i + 1] == 'R' && b[i + 2] == 'I' && b[i + 3] == 'B') return i;
            return -1;
        }

        private static ulong UInt(byte[] b, int at, int count)
        {
            ulong v = 0;
            for (int i = 0; i < count; i++) v = (v << 8) | b[at + i];
            return v;
        }

        // GRIB2 signed integers: the first bit is the sign, the rest the magnitude.
        private static int Signed(byte[] b, int at, int count)
        {
            long v = (long)UInt(b, at, count);
            long sign = 1L << (8 * count - 1);
            return (int)((v & sign) != 0 ? -(v & (sign - 1)) : v);
        }

        private static byte[] Sub(byte[] b, int at, int count)
        {
            var r = new byte[count];
            Array.Copy(b, at, r, 0, count);
            return r;
        }

        private static byte[] Reverse(byte[] b, int at, int count)
        {
            var r = Sub(b, at, count);
            Array.Reverse(r);
            return r;
        }
    }
}
