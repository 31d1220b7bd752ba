using System;
using System.Collections.Generic;
using System.IO;

namespace FrameWork
{
    /// <summary>
    /// 读写 ini 配置文件（[节] 与 键=值），纯托管实现
    /// </summary>
    public class Ini
    {
        private string _Path;

        public Ini(string path)
        {
            _Path = path;
        }

        //读取键值，没有时返回空字符串
        public string ReadValue(string section, string key)
        {
            string _Section = "";
            if (!File.Exists(_Path))
            {
                return "";
            }
            foreach (string line in File.ReadAllLines(_Path))
            {
                string _Line = line.Trim();
                string _Name = SectionOf(_Line);
                if (_Name != null)
                {
                    _Section = _Name;
                }
                else if (Same(_Section, section) && IsKey(_Line, key))
                {
                    return _Line.Substring(_Line.IndexOf('=') + 1).Trim();
                }
            }
            return "";
        }

        //写入键值，没有节或键时添加
        public void WriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(_Path) ? new List<string>(File.ReadAllLines(_Path)) : new List<string>();
            string _Section = "";
            int _End = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string _Line = lines[i].Trim();
                string _Name = SectionOf(_Line);
                if (_Name != null)
                {
                    _Section = _Name;
                    if (Same(_Section, section))
                    {
                        _End = i + 1;
                    }
                }
                else if (Same(_Section, section))
                {
                    if (IsKey(_Line, key))
                    {
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(_Path, lines.ToArray());
                        return;
                    }
                    if (_Line != "")
                    {
                        _End = i + 1;
                    }
                }
            }
            if (_End < 0)
            {
                lines.Add("[" + section + "]");
                _End = lines.Count;
            }
            lines.Insert(_End, key + "=" + value);
            File.WriteAllLines(_Path, lines.ToArray());
        }

        //"[节]" 行的节名，其他行为 null
        private static string SectionOf(string line)
        {
            return line.StartsWith("[") && line.EndsWith("]") ? line.Substring(1, line.Length - 2).Trim() : null;
        }

        //"键=值" 行的键是否为 key
        private static bool IsKey(string line, string key)
        {
            return line.IndexOf('=') > 0 && Same(line.Substring(0, line.IndexOf('=')).Trim(), key);
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
