// Stand-in for AutoUpdate.exe, the updater (another program): it only records that it was
// started, appending a line with the time to AutoUpdate.log beside itself.
using System;
using System.IO;

class AutoUpdate
{
    static void Main()
    {
        // The program starts it by a path written with a backslash, which only MONO_IOMAP maps.
        string dir = Path.GetDirectoryName(typeof(AutoUpdate).Assembly.Location.Replace('\\', '/'));
        File.AppendAllText(Path.Combine(dir, "AutoUpdate.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " AutoUpdate started" + Environment.NewLine);
    }
}
