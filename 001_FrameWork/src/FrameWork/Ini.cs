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
                if (_Line.StartsWith("[") && _Line.EndsWith("]"))
                {
                    _Section = _Line.Substring(1, _Line.Length - 2).Trim();
                }
                else if (_Line.IndexOf('=') > 0 && string.Equals(_Section, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(_Line.Substring(0, _Line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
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
                if (_Line.StartsWith("[") && _Line.EndsWith("]"))
                {
                    _Section = _Line.Substring(1, _Line.Length - 2).Trim();
                    if (string.Equals(_Section, section, StringComparison.OrdinalIgnoreCase))
                    {
                        _End = i + 1;
                    }
                }
                else if (string.Equals(_Section, section, StringComparison.OrdinalIgnoreCase))
                {
                    if (_Line.IndexOf('=') > 0 && string.Equals(_Line.Substring(0, _Line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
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
    }
}
