// Stand-in for I2 Localization, not the package: the game's terms, read from Terms.csv.
using System;
using System.IO;
using System.Linq;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        static readonly string[][] terms = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Terms.csv"))
            .Select(line => line.Split(';')).ToArray();

        public static string CurrentLanguage = "English (United States)";

        public static string GetTermTranslation(string term)
        {
            var row = terms.FirstOrDefault(r => r[0] == term);
            return row == null ? null : row[Array.IndexOf(terms[0], CurrentLanguage)];
        }
    }
}
