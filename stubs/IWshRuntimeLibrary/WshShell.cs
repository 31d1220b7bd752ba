// Stand-in for the Windows Script Host COM interop (IWshRuntimeLibrary), which Mono lacks.
// Only what the program calls: CreateShortcut(path).TargetPath, read from the .lnk file itself
// (Shell Link format: the LinkInfo's local base path and common path suffix).
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; }
    }

    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(File.ReadAllBytes(PathLink));
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private string _Target = "";

        public WshShortcut(byte[] lnk)
        {
            int flags = BitConverter.ToInt32(lnk, 0x14);
            int pos = 0x4C;
            if ((flags & 0x1) != 0)
            {
                pos += 2 + BitConverter.ToUInt16(lnk, pos); // LinkTargetIDList
            }
            if ((flags & 0x2) != 0)
            {
                int basePath = BitConverter.ToInt32(lnk, pos + 16);
                int suffix = BitConverter.ToInt32(lnk, pos + 24);
                _Target = Text(lnk, pos + basePath) + Text(lnk, pos + suffix);
            }
        }

        private static string Text(byte[] data, int start)
        {
            int end = Array.IndexOf(data, (byte)0, start);
            return Encoding.Default.GetString(data, start, end - start);
        }

        public string TargetPath
        {
            get { return _Target; }
        }
    }
}
