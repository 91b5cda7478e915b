/*
 * Keeps settings in a text file of bracketed section lines, each followed by key=value lines. The
 * whole file is read again on every call, so nothing is cached between calls. Reads look for the
 * key's line inside its section. WriteInteger rewrites the whole file after it replaces, inserts
 * or appends that line.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Frm
{
    /// <summary>
    /// Reads and writes an ini file ("[section]" lines, then "key=value" lines) in managed code.
    /// A missing file, section, key or number reads as the default; a write creates what is
    /// missing and keeps the rest of the file.
    /// </summary>
    class ClsIniFiles
    {
        private string fileName;

        public ClsIniFiles(string fileName)
        {
            this.fileName = fileName;
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int i = FindKey(lines, section, key);
            // The value is everything after the first '=' on the line, trimmed, so a line "a =
            // b=c" under key a reads as "b=c".
            return i < 0 ? defaultValue : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public int ReadInteger(string section, string key, int defaultValue)
        {
            int value;
            // A missing key gives the empty default, which TryParse rejects, so a missing key and
            // a non-numeric value both fall back to defaultValue.
            return int.TryParse(ReadString(section, key, ""), out value) ? value : defaultValue;
        }

        public void WriteInteger(string section, string key, int value)
        {
            List<string> lines = ReadLines();
            string line = key + "=" + value;
            int i = FindKey(lines, section, key);
            if (i >= 0)
            {
                lines[i] = line;
            }
            else
            {
                int s = lines.FindIndex(l => IsSection(l, section));
                if (s < 0)
                {
                    // A section that does not exist yet is appended at the end of the file, with
                    // the key directly under it.
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                else
                {
                    // A new key goes straight under its section header, ahead of the keys the
                    // section already has.
                    lines.Insert(s + 1, line);
                }
            }
            File.WriteAllLines(fileName, lines);
        }

        private List<string> ReadLines()
        {
            return File.Exists(fileName) ? new List<string>(File.ReadAllLines(fileName)) : new List<string>();
        }

        private static bool IsSection(string line, string section)
        {
            // Section names match regardless of case and of spaces around the bracketed line.
            return string.Equals(line.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Index of the key's line inside the section, or -1.</summary>
        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                // Any line that starts with '[' ends the current section, so keys under a
                // different header no longer match.
                if (line.StartsWith("["))
                {
                    inSection = IsSection(line, section);
                }
                else if (inSection && line.Contains("=")
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // If a key appears twice in a section, the first occurrence is the one read
                    // and overwritten.
                    return i;
                }
            }
            return -1;
        }
    }
}
