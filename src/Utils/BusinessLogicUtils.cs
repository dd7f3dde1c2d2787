using BelteNia.Datalayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteNia.Utils
{
    /// <summary>
    /// Helpers shared by the printing, layout and driver code.
    /// </summary>
    public static class BusinessLogicUtils
    {
        // Modules a side of the smallest Data Matrix and QR code; one compression step adds this
        // many layout units to the XSize, so factor x3 is 48 and 63.
        private const int DatamatrixModules = 16;
        private const int QrCodeModules = 21;

        public static string AddQuotesIfRequired(string path)
        {
            if (path.Contains(" ") && !path.StartsWith("\""))
            {
                return "\"" + path + "\"";
            }
            return path;
        }

        /// <summary>
        /// Every combination taking one value from each list, the first list changing slowest:
        /// [1,2],[5,6] gives [1,5],[1,6],[2,5],[2,6].
        /// </summary>
        public static List<List<int>> AllCombinationsOf(params List<int>[] sets)
        {
            List<List<int>> combinations = new List<List<int>> { new List<int>() };
            foreach (List<int> set in sets)
            {
                combinations = (from combination in combinations
                                from value in set
                                select new List<int>(combination) { value }).ToList();
            }
            return combinations;
        }

        /// <summary>
        /// Index of the column whose Tag is the name, -1 when none.
        /// </summary>
        public static int GetColumnIndexByName(DataGridView grid, string name)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (name.Equals(column.Tag))
                {
                    return column.Index;
                }
            }
            return -1;
        }

        public static string getOrientation(this FieldOrientation orientation)
        {
            return ((int)orientation * 90).ToString();
        }

        public static int getCompressionXDatamatrix(int index)
        {
            return DatamatrixModules * (index + 1);
        }

        public static int getCompressionXQrCode(int index)
        {
            return QrCodeModules * (index + 1);
        }

        public static int getCompression(int xSize)
        {
            return CompressionIndex(xSize, DatamatrixModules);
        }

        public static int getCompressionQRCode(int xSize)
        {
            return CompressionIndex(xSize, QrCodeModules);
        }

        public static string setCompressionDatamatrix(this int xSize)
        {
            return "x" + (getCompression(xSize) + 1);
        }

        public static string setCompressionQR(this int xSize)
        {
            return (getCompressionQRCode(xSize) + 1).ToString();
        }

        private static int CompressionIndex(int xSize, int modules)
        {
            return Math.Max((int)CompressionFactor.x1, Math.Min((int)CompressionFactor.x7, xSize / modules - 1));
        }
    }
}
