namespace BelteNia.Utils
{
    /// <summary>
    /// Converts between spreadsheet-style letters and numbers for the incrementing letter counter.
    /// </summary>
    public static class GenericFunctions
    {
        /// <summary>
        /// "A" is 1, "Z" is 26, "AA" is 27.
        /// </summary>
        public static int AddColFromLetter(string letters)
        {
            int number = 0;
            foreach (char letter in letters.ToUpperInvariant())
            {
                number = number * 26 + (letter - 'A' + 1);
            }
            return number;
        }

        /// <summary>
        /// 0 is "A", 25 is "Z", 26 is "AA".
        /// </summary>
        public static string GetColumnName(int index)
        {
            string name = "";
            for (int number = index + 1; number > 0; number = (number - 1) / 26)
            {
                name = (char)('A' + (number - 1) % 26) + name;
            }
            return name;
        }
    }
}
