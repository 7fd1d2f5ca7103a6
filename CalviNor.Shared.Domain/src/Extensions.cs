/*
 * Copies between jagged arrays (T[][]) and rectangular arrays (T[,]) in either direction, element
 * by element with long indices. A null input returns null in both directions.
 */
using System.Linq;
using GeoAPI.Geometries;

namespace CalviNor.Shared.Domain
{
    public static class Extensions
    {
        /// <summary>
        /// Converte um array bidimensional em array multidimensional
        /// </summary>
        public static T[,] ConvertJaggedToMultiDimensional<T>(this T[][] origin)
        {
            if (origin != null)
            {
                long fs = origin.LongLength;
                // The column count comes from the first row only. Every row must hold at least
                // that many elements, longer rows are cut off, and an empty outer array throws
                // here.
                long sn = origin[0].LongLength;

                T[,] md = new T[fs, sn];

                for (long i = 0; i < fs; i++)
                {
                    for (long j = 0; j < sn; j++)
                        md[i, j] = origin[i][j];
                }
                return md;
            }
            else
                return null;
        }

        /// <summary>
        /// Converte um array multidimencional em bidimensional
        /// </summary>
        public static T[][] ConvertMultiDimensionalToJagged<T>(this T[,] origin)
        {
            if (origin != null)
            {
                long rows = origin.GetLongLength(0);
                long columns = origin.GetLongLength(1);

                System.Collections.Generic.IList<T[]> result = new System.Collections.Generic.List<T[]>();

                for (long x = 0; x < rows; x++)
                {
                    // Each row is a new array, so the jagged result shares no storage with the
                    // source; a 2x3 source gives two arrays of length three.
                    T[] row = new T[columns];
                    for (long j = 0; j < columns; j++)
                    {
                        row[j] = origin[x, j];
                    }
                    result.Add(row);
                }

                return result.ToArray();
            }
            else
                return null;
        }
    }
}
