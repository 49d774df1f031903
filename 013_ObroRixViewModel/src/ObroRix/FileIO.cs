/*
 * Resolves and creates working folders under the application folder, and wraps common file and
 * folder operations so that most report failure as false instead of throwing. Copies and moves
 * clear an existing target through DeleteFileSafe first. MoveFileSafe falls back to numbered names
 * when the target cannot be removed. It also sorts file lists, opens a folder in the desktop file
 * browser and classifies files as image or Word documents by extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

namespace ObroRix
{
    public class FileIO
    {
        /// <summary>
        /// Each member's name, through ToString, is used as the subfolder name, so renaming a
        /// member changes the folder on disk.
        /// </summary>
        public enum WorkingDirecory
        {
            IN,
            InBuffer,
            InArchive,
            OUT,
            OutBuffer,
            OutArchive
        }

        /// <summary>
        /// Returns the application folder joined with the member name and creates it if it is
        /// missing. InArchive gets a further folder named after the current four-digit year, so
        /// archives are split by year. The path is returned even when creation returns false.
        /// </summary>
        public static string GetWorkDirectory(WorkingDirecory workDirectory)
        {
            string path = Locals.AppPath();
            path = Path.Combine(path, workDirectory.ToString());
            if (workDirectory == WorkingDirecory.InArchive)
                path = Path.Combine(path, DateTime.Today.ToString("yyyy"));
            CreateDirecotrySafe(path);
            return path;
        }

        public static string GetTemporaryDirectory()
        {
            // GetTempFileName creates an empty .tmp file and returns its path; every ".tmp" in
            // that path is swapped for ".pdf" and the result is made a directory.
            string tempDirectory = Path.GetTempFileName().Replace(".tmp", ".pdf");
            if (Directory.Exists(tempDirectory))
                return tempDirectory;
            Directory.CreateDirectory(tempDirectory);
            return tempDirectory;
        }

       
        public static List<string> GetSortedFileList(DirectoryInfo parentDirectoryForFiles)
        {
            return GetSortedFileList(Directory.GetFiles(parentDirectoryForFiles.FullName));
        }

        public static List<string> GetSortedFileList(string[] files)
        {
            List<string> sortedFiles = new List<string>(files);
            // Sort uses the default string comparer, so full paths are ordered as text: "a10.pdf"
            // comes before "a2.pdf".
            sortedFiles.Sort();
            return sortedFiles;
        }

        public static bool CopyFileSafe(string sFile, string toFile)
        {
            try
            {
                if (!File.Exists(sFile))
                    return false;

                // File.Copy without overwrite throws when the target exists, so the target is
                // removed first; a target that cannot be deleted ends the copy with false.
                if (!DeleteFileSafe(toFile))
                    return false;

                File.Copy(sFile, toFile);

            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        public static bool CreateDirecotrySafe(string dir)
        {
            try
            {
                if (Directory.Exists(dir))
                    return true;

                Directory.CreateDirectory(dir);
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }


        public static bool DeleteFolderSafe(string sFolder)
        {
            try
            {
                // Deletes recursively; a folder that does not exist counts as success.
                if (Directory.Exists(sFolder))
                    Directory.Delete(sFolder, true);

            }
            catch (Exception e)
            {
                return false;
            }

            return true;

        }

        public static bool DeleteFileSafe(string sFile)
        {
            try
            {
                // A missing file counts as success, so false means only that the delete threw.
                if (File.Exists(sFile))
                    File.Delete(sFile);
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        public static void MoveFiles(DirectoryInfo SourceDirectory, DirectoryInfo TargetDirectory)
        {
            // Only the top level of the source is moved; subfolders stay where they are, and
            // per-file results are not collected.
            FileInfo[] files = SourceDirectory.GetFiles();
            foreach (FileInfo file in files)
                MoveFileSafe(file, TargetDirectory, true);
        }


        /// <summary>
        /// Moves fi into TargetDir under its own name, replacing a file of that name. If the
        /// existing target cannot be deleted, the method returns false unless ForceMoveByRename is
        /// set, in which case a numbered name is used. Any exception, including one rethrown from
        /// the rename loop, becomes false.
        /// </summary>
        public static bool MoveFileSafe(FileInfo fi, DirectoryInfo TargetDir, bool ForceMoveByRename = false)
        {
            try
            {
                string toFile = Path.Combine(TargetDir.FullName, fi.Name);
                bool isTargetFileDeleted = true;
                if (File.Exists(toFile))
                    isTargetFileDeleted = DeleteFileSafe(toFile);

                if (!ForceMoveByRename && !isTargetFileDeleted)
                    throw new Exception();

                if (ForceMoveByRename && !isTargetFileDeleted)
                {
                    // Tries 0_name, 1_name, 2_name and so on. The loop ends when a MoveTo
                    // succeeds or fails while no file of that name exists.
                    int i = 0;
                    do
                    {
                        toFile = Path.Combine(TargetDir.FullName, string.Format("{0}_{1}", i++, fi.Name));
                        try
                        {
                            fi.MoveTo(toFile);
                            // Inside the loop the flag means the move succeeded, which ends the
                            // loop.
                            isTargetFileDeleted = true;
                        }
                        catch
                        {
                            if (!File.Exists(toFile))
                                throw;
                            isTargetFileDeleted = false;
                        }

                    } while (!isTargetFileDeleted);
                }
                else
                    fi.MoveTo(toFile);
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        public static void ShowFolder(string folder)
        {
            // On Unix, backslashes become slashes and the path is quoted for xdg-open; elsewhere
            // the path goes to Explorer unchanged.
            Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + folder.Replace('\\', '/') + "\"") : new ProcessStartInfo("Explorer", folder));
        }

        /// <summary>
        /// check if image file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsFileTypeImage(string fileName)
        {
            string fileExtensions = Path.GetExtension(fileName);
            // GetExtension keeps the leading dot, so a value shorter than 2 characters is empty or
            // a lone dot and has no type to compare.
            if (string.IsNullOrEmpty(fileExtensions) || fileExtensions.Length < 2)
                return false;

            string[] imageTypes = new string[] { "jpg", "jpeg", "tif", "tiff", "bmp", "png", "gif" };
            foreach (string imageType in imageTypes)
            {
                // The comparison drops the dot and lowercases, so "scan.JPG" matches "jpg".
                if (fileExtensions.Substring(1).ToLower() == imageType)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// check if document file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsFileTypeWordDocument(string fileName)
        {
            string fileExtensions = Path.GetExtension(fileName);
            if (string.IsNullOrEmpty(fileExtensions) || fileExtensions.Length < 2)
                return false;

            string[] docTypes = new string[] { "doc", "docx" };
            foreach (string docType in docTypes)
            {
                // Same test as for images: "letter.DOCX" gives "docx" and matches, while
                // "letter.docm" does not.
                if (fileExtensions.Substring(1).ToLower() == docType)
                    return true;
            }
            return false;
        }
    }
}
