// Stand-in for Syncfusion (paid, not used): the outside tools it hands work to: LibreOffice headless (Word <-> PDF/DOC),
// poppler's pdftoppm (page images) and fontconfig (font files for a family name).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Syncfusion
{
    internal static class Tools
    {
        static readonly object SofficeLock = new object();
        static readonly ConcurrentDictionary<string, string> Fonts = new ConcurrentDictionary<string, string>();

        public static string Run(string exe, string args)
        {
            var psi = new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true };
            using (var p = Process.Start(psi))
            {
                var err = p.StandardError.ReadToEndAsync();
                string o = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException(exe + " failed: " + err.Result);
                return o;
            }
        }

        public static string TempDir()
        {
            var d = Path.Combine(Path.GetTempPath(), "sfstub_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>Converts a document with LibreOffice headless (filter e.g. "pdf", "docx", "doc").</summary>
        public static byte[] Soffice(byte[] input, string inExt, string filter)
        {
            var dir = TempDir();
            try
            {
                var src = Path.Combine(dir, "in" + inExt);
                File.WriteAllBytes(src, input);
                var outDir = Path.Combine(dir, "out");
                var profile = Path.Combine(Path.GetTempPath(), "lo_profile_" + Process.GetCurrentProcess().Id);
                lock (SofficeLock)
                    Run("soffice", $"-env:UserInstallation=file://{profile} --headless --norestore --convert-to \"{filter.Replace("\"", "\\\"")}\" --outdir \"{outDir}\" \"{src}\"");
                var f = Directory.GetFiles(outDir).FirstOrDefault() ?? throw new InvalidOperationException("soffice wrote no output for " + filter);
                return File.ReadAllBytes(f);
            }
            finally { Directory.Delete(dir, true); }
        }

        /// <summary>Page images of a PDF as PNG bytes, 1-based pages first..last, with pdftoppm options (resolution/scale).</summary>
        public static byte[][] Pdftoppm(byte[] pdf, int first, int last, string scale)
        {
            var dir = TempDir();
            try
            {
                var src = Path.Combine(dir, "in.pdf");
                File.WriteAllBytes(src, pdf);
                Run("pdftoppm", $"-png {scale} -f {first} -l {last} \"{src}\" \"{Path.Combine(dir, "p")}\"");
                return Directory.GetFiles(dir, "p*.png").OrderBy(f => f.Length).ThenBy(f => f).Select(File.ReadAllBytes).ToArray();
            }
            finally { Directory.Delete(dir, true); }
        }

        /// <summary>A TrueType file for a family that also covers Hebrew (fontconfig picks the nearest, e.g. Culmus or DejaVu).</summary>
        public static string FontFile(string family) =>
            Fonts.GetOrAdd(family, f => Run("fc-match", $"-f %{{file}} \"{f}:lang=he:fontformat=TrueType\"").Trim());
    }
}
