using System;
using System.IO;

/// Test helper: the desktop's opener, an xdg-open first on PATH that notes each path it is asked to open, a line each, in
/// <dir>/opened.log. Dispose puts PATH back.
internal sealed class DesktopOpener : IDisposable
{
    readonly string path = Environment.GetEnvironmentVariable("PATH");
    internal readonly string Log;

    internal DesktopOpener(string dir)
    {
        string bin = Path.Combine(dir, "bin"), open = Path.Combine(bin, "xdg-open");
        Log = Path.Combine(dir, "opened.log");
        Directory.CreateDirectory(bin);
        File.WriteAllText(open, "#!/bin/sh\necho \"$1\" >> '" + Log + "'\n");
        System.Diagnostics.Process.Start("chmod", "+x \"" + open + "\"").WaitForExit();
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
    }

    public void Dispose() => Environment.SetEnvironmentVariable("PATH", path);
}
