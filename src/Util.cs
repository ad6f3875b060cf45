/*
 * Reads two plain-text formats into dictionaries: key=value ini lines for SettingLoader and
 * tab-separated lines for Resource. Each reader loops over ReadLine until it returns null, and in
 * both formats a repeated key keeps its last value.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Config
{
    public class Util
    {
        /// <summary>
        /// Section headers and comments carry no '=', so they are skipped. Keys are trimmed and
        /// lowercased, values trimmed and kept as written, and a repeated key keeps its last value.
        /// </summary>
        public static Dictionary<string, string> LoadIniFile(string iniFilePath)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            using (StreamReader reader = new StreamReader(iniFilePath))
            {
                while (true)
                {
                    string line = reader.ReadLine();
                    if (line == null)
                    {
                        break;
                    }
                    // Blank lines are skipped here. A comment line that does contain '=' is still
                    // stored, under a key that begins with its comment character.
                    if (line.Length > 0)
                    {
                        // Split at the first '=' only, so "url = a=b" yields "a=b".
                        string[] pair = line.Split(new char[] { '=' }, 2);
                        if (pair.Length >= 2)
                        {
                            string key = pair[0].Trim().ToLower();
                            string val = pair[1].Trim();
                            result[key] = val;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null rather than an empty map when the file does not exist, so callers must
        /// allow for null, as Resource.TryGet does.
        /// </summary>
        public static Dictionary<string, ResourceEntry> ParseTsvFile(string filePath)
        {
            Dictionary<string, ResourceEntry> result = null;
            if (File.Exists(filePath))
            {
                using (StreamReader rd = new StreamReader(filePath))
                {
                    result = Util.ParseTsvStream(rd);
                }
            }
            return result;
        }
        /// <summary>
        /// The first column is the key, used exactly as written with no trimming or case change.
        /// Lines with fewer than two columns are skipped, and columns past the third are ignored.
        /// For example, "Update\tRun\tFetch files" gives key Update, Text Run and Tooltip Fetch
        /// files.
        /// </summary>
        public static Dictionary<string, ResourceEntry> ParseTsvStream(TextReader reader)
        {
            Dictionary<string, ResourceEntry> result = new Dictionary<string, ResourceEntry>();
            while (true)
            {
                string line = reader.ReadLine();
                if (line == null)
                {
                    break;
                }
                string[] fields = line.Split('\t');
                if (fields.Length >= 2)
                {
                    ResourceEntry entry = new ResourceEntry();
                    entry.Text = fields[1];
                    if (fields.Length >= 3)
                    {
                        entry.Tooltip = fields[2];
                    }
                    result[fields[0]] = entry;
                }
            }
            return result;
        }

        /// <summary>
        /// Works like ParseTsvStream but keeps only the first two columns as plain strings, so
        /// "a\tb\tc" maps a to b.
        /// </summary>
        public static Dictionary<string, string> ParseTsvStream2(TextReader reader)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            while (true)
            {
                string line = reader.ReadLine();
                if (line == null)
                {
                    break;
                }
                string[] fields = line.Split('\t');

                if (fields.Length >= 2)
                {
                    string key = fields[0];
                    string val = fields[1];
                    result[key] = val;
                }
            }
            return result;
        }
    }
}
