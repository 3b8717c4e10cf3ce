using System.Collections.Generic;
using System.IO;

namespace BF3Bot.Common
{
    public static class Misc
    {
        /// <summary>
        /// Reads a file of "key=value" lines into a dictionary; lines without '=' are skipped.
        /// </summary>
        public static Dictionary<string, string> ParseVersionFile(string fileName)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(fileName))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                    values[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
            }
            return values;
        }
    }
}
