// Stand-in for the I2 Localization asset, which no registry serves: the terms' texts come from
// Localization.csv beside the program, a "term,text" line each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace I2.Loc
{
    public static class ScriptLocalization
    {
        private static readonly Dictionary<string, string> Terms = File
            .ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization.csv"))
            .Select(line => line.Split(',', 2))
            .ToDictionary(parts => parts[0], parts => parts[1]);

        public static string Get(string term)
        {
            return Terms.GetValueOrDefault(term);
        }
    }
}
