using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Actuel
{
    // Reads and writes an .ini file of [Section] and Key=Value lines.
    internal class IniFileManager
    {
        // Section name -> (key -> value).
        private Dictionary<string, Dictionary<string, string>> _sections = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Constructor, reads the file when it exists.
        /// </summary>
        /// <param name="path">Path to the .ini file.</param>
        public IniFileManager(string path)
        {
            Load(path);
        }

        /// <summary>
        /// Replaces the values held with those of the file, when it exists.
        /// </summary>
        public void Load(string path)
        {
            _sections.Clear();

            if (!File.Exists(path))
            {
                return;
            }

            Dictionary<string, string> section = null;

            foreach (string rawLine in File.ReadAllLines(path))
            {
                string line = rawLine.Trim();

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = _getSection(line.Substring(1, line.Length - 2).Trim());
                }
                else if (section != null && line.Contains("=") && !line.StartsWith(";"))
                {
                    // The value is kept as written: a delimiter may be a space or a tab.
                    int index = rawLine.IndexOf('=');
                    section[rawLine.Substring(0, index).Trim()] = rawLine.Substring(index + 1);
                }
            }
        }

        /// <summary>
        /// Writes the values held to the file, creating its folder.
        /// </summary>
        public void Save(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));

            using (StreamWriter writer = new StreamWriter(path, false))
            {
                foreach (KeyValuePair<string, Dictionary<string, string>> section in _sections)
                {
                    writer.WriteLine("[" + section.Key + "]");

                    foreach (KeyValuePair<string, string> pair in section.Value)
                    {
                        writer.WriteLine(pair.Key + "=" + pair.Value);
                    }

                    writer.WriteLine();
                }
            }
        }

        public void GetValue(string section, string key, ref string value)
        {
            Dictionary<string, string> keys;
            string found;

            if (_sections.TryGetValue(section, out keys) && keys.TryGetValue(key, out found))
            {
                value = found;
            }
        }

        public void GetValue(string section, string key, ref int value)
        {
            string found = null;
            int parsed;

            GetValue(section, key, ref found);
            if (int.TryParse(found, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed))
            {
                value = parsed;
            }
        }

        public void GetValue(string section, string key, ref bool value)
        {
            string found = null;
            bool parsed;

            GetValue(section, key, ref found);
            if (bool.TryParse(found, out parsed))
            {
                value = parsed;
            }
        }

        public void GetValue(string section, string key, ref double value)
        {
            string found = null;
            double parsed;

            GetValue(section, key, ref found);
            if (double.TryParse(found, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
            {
                value = parsed;
            }
        }

        public void SetValue(string section, string key, string value)
        {
            _getSection(section)[key] = value;
        }

        public void SetValue(string section, string key, int value)
        {
            SetValue(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SetValue(string section, string key, double value)
        {
            SetValue(section, key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        private Dictionary<string, string> _getSection(string section)
        {
            Dictionary<string, string> keys;

            if (!_sections.TryGetValue(section, out keys))
            {
                keys = new Dictionary<string, string>();
                _sections[section] = keys;
            }

            return keys;
        }
    }
}
