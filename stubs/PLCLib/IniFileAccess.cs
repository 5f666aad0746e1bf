// Replaces part of the maker's PLC library: the ini file access that DeviceMonitor calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PLCLib
{
    /// <summary>
    /// [section] と key=value の行からなるiniファイルの読み書き。
    /// </summary>
    public class IniFileAccess
    {
        private readonly string _Path;
        private readonly Dictionary<string, Dictionary<string, string>> _Sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniFileAccess(string path)
        {
            _Path = path;
        }

        /// <summary>ファイルを読み込む。無いファイルは空として読む。</summary>
        public void ReadFile()
        {
            _Sections.Clear();
            if (!File.Exists(_Path))
            {
                return;
            }
            Dictionary<string, string> section = null;
            foreach (string raw in File.ReadAllLines(_Path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = GetSection(line.Substring(1, line.Length - 2).Trim());
                }
                else if (section != null && line.IndexOf('=') > 0)
                {
                    int eq = line.IndexOf('=');
                    section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        public void WriteFile()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, Dictionary<string, string>> section in _Sections)
            {
                text.Append('[').Append(section.Key).Append("]\r\n");
                foreach (KeyValuePair<string, string> item in section.Value)
                {
                    text.Append(item.Key).Append('=').Append(item.Value).Append("\r\n");
                }
            }
            File.WriteAllText(_Path, text.ToString(), Encoding.UTF8);
        }

        public string GetValueString(string section, string key, string defaultValue)
        {
            if (_Sections.TryGetValue(section, out Dictionary<string, string> items)
                && items.TryGetValue(key, out string value))
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>無い値、数値でない値は既定値</summary>
        public int GetValueInt(string section, string key, int defaultValue)
        {
            return int.TryParse(GetValueString(section, key, ""), out int value) ? value : defaultValue;
        }

        public void SetValue(string section, string key, string value)
        {
            GetSection(section)[key] = value;
        }

        public void SetValue(string section, string key, int value)
        {
            SetValue(section, key, value.ToString());
        }

        private Dictionary<string, string> GetSection(string section)
        {
            if (!_Sections.TryGetValue(section, out Dictionary<string, string> items))
            {
                items = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                _Sections[section] = items;
            }
            return items;
        }
    }
}
