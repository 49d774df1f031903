// NetHozlapCommon.Shared.FileIO: the project's missing file helpers, the safe copy/move/delete of 013 ObroRix.FileIO plus
// the NetHozlap work folders (beside the assembly, one per WorkingDirecory member) that 012/014 call.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace NetHozlapCommon.Shared
{
    public class FileIO
    {
        /// <summary>Each member name is a folder under the application folder.</summary>
        public enum WorkingDirecory
        {
            InNetToNh,
            BufferDir,
            Archive,
            AttachmentsPath,
            TempWork,
            PleaDocs,
            NetHozlapSignDocs
        }

        public static string GetWorkDirectory(WorkingDirecory workDirectory)
        {
            string path = Path.Combine(Helper.AppPath(), workDirectory.ToString());
            CreateDirecotrySafe(path);
            return path;
        }

        /// <summary>A new, not yet existing .pdf file name in the given work folder.</summary>
        public static string GetWorkPdfPath(WorkingDirecory workDirectory)
        {
            return GetTempFileInDirectory(GetWorkDirectory(workDirectory), "pdf");
        }

        /// <summary>A fresh folder of its own under TempWork; the caller deletes it when done.</summary>
        public static DirectoryInfo GetDirectoryForTempWork()
        {
            return Directory.CreateDirectory(Path.Combine(GetWorkDirectory(WorkingDirecory.TempWork), Guid.NewGuid().ToString("N")));
        }

        public static DirectoryInfo GetDirectoryForPleaDocs()
        {
            return new DirectoryInfo(GetWorkDirectory(WorkingDirecory.PleaDocs));
        }

        public static DirectoryInfo GetDirectoryForNetHozlapSignDocs()
        {
            return new DirectoryInfo(GetWorkDirectory(WorkingDirecory.NetHozlapSignDocs));
        }

        /// <summary>Creates the folder if needed and returns a new unique file name with that extension in it.</summary>
        public static string GetTempFileInDirectory(string directory, string extension)
        {
            CreateDirecotrySafe(directory);
            return Path.Combine(directory, Guid.NewGuid().ToString("N") + "." + extension);
        }

        public static long GetFileSizeInBytes(string fileName)
        {
            return new FileInfo(fileName).Length;
        }

        public static double ConvertSizeB2GB(long bytes)
        {
            return bytes / 1024d / 1024d / 1024d;
        }

        public static List<string> GetSortedFileList(DirectoryInfo parentDirectoryForFiles)
        {
            List<string> sortedFiles = new List<string>(Directory.GetFiles(parentDirectoryForFiles.FullName));
            sortedFiles.Sort();
            return sortedFiles;
        }

        /// <summary>Returns false instead of throwing; an existing target is replaced.</summary>
        public static bool CopyFileSafe(string sFile, string toFile)
        {
            try
            {
                if (!File.Exists(sFile) || !DeleteFileSafe(toFile))
                    return false;
                File.Copy(sFile, toFile);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static bool CreateDirecotrySafe(string dir)
        {
            try
            {
                Directory.CreateDirectory(dir);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>Deletes recursively. A folder that does not exist counts as success.</summary>
        public static bool DeleteFolderSafe(string sFolder)
        {
            try
            {
                if (Directory.Exists(sFolder))
                    Directory.Delete(sFolder, true);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>A missing file counts as success. False means only that File.Delete threw.</summary>
        public static bool DeleteFileSafe(string sFile)
        {
            try
            {
                if (File.Exists(sFile))
                    File.Delete(sFile);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static void DeleteFileListSafe(ref List<string> files)
        {
            foreach (string file in files)
                DeleteFileSafe(file);
        }

        /// <summary>
        /// Moves into TargetDir, replacing a same-named file. When that file cannot be deleted, ForceMoveByRename moves
        /// under 0_name, 1_name, … instead; otherwise the move fails (false).
        /// </summary>
        public static bool MoveFileSafe(FileInfo fi, DirectoryInfo TargetDir, bool ForceMoveByRename = false)
        {
            try
            {
                string toFile = Path.Combine(TargetDir.FullName, fi.Name);
                bool isTargetFileDeleted = DeleteFileSafe(toFile);
                if (!ForceMoveByRename && !isTargetFileDeleted)
                    return false;
                if (isTargetFileDeleted)
                {
                    fi.MoveTo(toFile);
                    return true;
                }
                for (int i = 0; ; i++)
                {
                    toFile = Path.Combine(TargetDir.FullName, string.Format("{0}_{1}", i, fi.Name));
                    try
                    {
                        fi.MoveTo(toFile);
                        return true;
                    }
                    catch
                    {
                        if (!File.Exists(toFile))
                            throw;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Opens a file, folder or address with the program the shell gives it.</summary>
        public static void ShowFolder(string folder)
        {
            OpenFile(folder);
        }

        /// <summary>Opens the file with its shell program (arguments passed on); waitForExit blocks until that program ends.</summary>
        public static void OpenFile(string fileName, string arguments = "", bool waitForExit = false)
        {
            // Mono's shell-execute fails on Linux (Access denied) even where xdg-open is present: the file goes to xdg-open there.
            Process p = Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + fileName + "\"")
                : new ProcessStartInfo(fileName, arguments) { UseShellExecute = true });
            if (waitForExit && p != null)
                p.WaitForExit();
        }

        public static bool IsFileTypeImage(string fileName)
        {
            return HasExtension(fileName, "jpg", "jpeg", "tif", "tiff", "bmp", "png", "gif");
        }

        public static bool IsFileTypeWordDocument(string fileName)
        {
            return HasExtension(fileName, "doc", "docx");
        }

        static bool HasExtension(string fileName, params string[] types)
        {
            string ext = Path.GetExtension(fileName);
            return !string.IsNullOrEmpty(ext) && ext.Length > 1 && Array.IndexOf(types, ext.Substring(1).ToLower()) >= 0;
        }
    }
}
