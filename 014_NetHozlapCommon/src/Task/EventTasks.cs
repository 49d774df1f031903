/*
 * Imports event files into the database. Gzip files in an input directory are extracted into a
 * buffer directory, then each buffer file is read with FileEventsReader, saved, and archived or
 * deleted. ReadFiles is the static entry point. It stores the entity-type filter in a static field
 * that ProcessFile reads, so the filter is shared by all instances until the next ReadFiles call.
 * A failure on one buffer file is logged and rolled back without stopping the rest.
 */
using NetHozlapCommon.Shared;
using NetHozlapCommon.TaskHelper;
using System;
using System.Collections.Generic;
using System.IO;

namespace NetHozlapCommon.Task
{
    public class EventTasks
    {
        /// <summary>
        /// Parses each file in a fixed folder as a BasicEvent and discards the result; with no try
        /// block, the first parse failure ends the loop.
        /// </summary>
        public static void Test()
        {
            int index = 0;
            EventTasks tasker = new EventTasks();

            foreach (var testFile in Directory.GetFiles(@"C:\Users\DemoUser\Documents\Visual Studio 2012\Projects\Legal\NetHozlap\Assets\קבלת אירועים\Demo"))
            {
                index++;
                string eventContent = "";
                using (StreamReader sr = new StreamReader(testFile))
                {
                    eventContent = sr.ReadToEnd();
                }
                eventContent = BasicEvent.FixEventContent(eventContent);
                Model.Transform.Desrialize<NetHozlapCommon.TaskHelper.BasicEvent>(eventContent);
            }
        }

        /// <summary>
        /// When it holds at least one entry, ProcessFile deletes each imported file instead of
        /// archiving it.
        /// </summary>
        public static List<string> FilterEntityTypes = null;

        public static int FilterEntityCounter = 0;

        /// <summary>
        /// פונקצייה אשר מטפלת באובייקטי אירועים, יודע קודם כל לפתוח את כל הקבצים גם את הקבצים הגדולים ולפצל אותם
        /// ואז המרת היא מתבצעת.
        /// </summary>
        /// <param name="InDir"></param>
        /// <param name="InBufferDir"></param>
        /// <param name="InArchive"></param>
        public static void ReadFiles(string InDir, string InBufferDir, string InArchive, List<string> filterEntityTypes = null)
        {
            FilterEntityTypes = filterEntityTypes;

            EventTasks eatask = new EventTasks();
            eatask.ReadNewFiles(InDir, InBufferDir, InArchive);
        }

        /// <summary>
        /// Empty arguments fall back to configured work directories, and extraction runs first so
        /// files unzipped now are imported in the same call.
        /// </summary>
        public void ReadNewFiles(string InDir, string InBufferDir, string InArchive)
        {
            if (string.IsNullOrEmpty(InDir))
                InDir = Shared.FileIO.GetWorkDirectory(FileIO.WorkingDirecory.InNetToNh);
            if (string.IsNullOrEmpty(InBufferDir))
                InBufferDir = Shared.FileIO.GetWorkDirectory(FileIO.WorkingDirecory.BufferDir);
            if (string.IsNullOrEmpty(InArchive))
                InArchive = Shared.FileIO.GetWorkDirectory(FileIO.WorkingDirecory.Archive);


            Shared.FileIO.CreateDirecotrySafe(InDir);
            Shared.FileIO.CreateDirecotrySafe(InBufferDir);
            Shared.FileIO.CreateDirecotrySafe(InArchive);

            UnZipToBuffer(InDir, InBufferDir);

            ReadFromBuffer(InBufferDir, InArchive);

        }

        /// <summary>
        /// Progress is the count of existing files processed so far over the full list length: with
        /// 4 listed files the third gets 0.75, and if one listed file has vanished the last one
        /// processed also gets 0.75.
        /// </summary>
        public void ReadFromBuffer(string bufferDir, string archiveDir)
        {
            List<string> files = FileIO.GetSortedFileList(new DirectoryInfo(bufferDir));

            Console.WriteLine("found {0} files to import to DB...", files.Count.ToString());

            int fileIndex = 0;
            foreach (var path in files)
            {
                FileInfo fi = new FileInfo(path);
                if (fi.Exists)
                {
                    fileIndex++;
                    this.ProcessFile(fi, archiveDir, ((float)fileIndex / (float)files.Count));
                }
            }

            Console.WriteLine("imported {0} files to DB.", fileIndex.ToString());
        }

        /// <summary>
        /// Only constructs a FileEventsReader on a file under the application path, in a folder
        /// named after the BufferDir enum member; errors, including a missing file, are logged and
        /// printed, not thrown.
        /// </summary>
        public void TestReadFromBuffer(string testFileName)
        {
            try
            {
                string acutalPath = System.IO.Path.Combine(Helper.AppPath(), FileIO.WorkingDirecory.BufferDir.ToString(), testFileName);
                if (!File.Exists(acutalPath))
                {
                    throw new Exception("File " + acutalPath + " Not exits");
                }
                FileEventsReader reader = new FileEventsReader(acutalPath);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                Console.WriteLine("ERROR: See Log file");
            }

        }

        /// <summary>
        /// Replaces each file that TrySplitFileMethod splits with its pieces and re-sorts the same
        /// list, so [a.net, b.net] with b.net split in two becomes [a.net, b_000001.net,
        /// b_000002.net].
        /// </summary>
        private List<string> AppendFilesForSplit(List<string> files, string archiveDir)
        {
            List<string> deleteFiles = new List<string>();
            List<string> outputFiles = new List<string>();
            foreach (string file in files)
            {
                List<string> outputFilesForBigFile = new List<string>();
                if (SplitBigFile.TrySplitFileMethod(file, archiveDir, ref outputFilesForBigFile))
                {
                    deleteFiles.Add(file);
                    outputFiles.AddRange(outputFilesForBigFile);
                }
            }

            files.RemoveAll(m => deleteFiles.Contains(m));
            files.AddRange(outputFiles);

            files.Sort();
            return files;
        }

        /// <summary>
        /// The file is deleted or archived only after SaveEventsInDb succeeds; on any exception the
        /// reader, if created, is rolled back, and the file stays in the buffer unless the delete
        /// or move itself failed.
        /// </summary>
        private void ProcessFile(FileInfo fi, string archiveDir, float fileProgress)
        {
            FileEventsReader reader = null;
            try
            {
                reader = new FileEventsReader(fi.FullName);
                reader.FileProgress = fileProgress;

                reader.SaveEventsInDb(reader.IsBigFile);

                if (FilterEntityTypes != null && FilterEntityTypes.Count > 0)
                {
                    FileIO.DeleteFileSafe(fi.FullName);
                }
                else
                    FileIO.MoveFileSafe(fi, new DirectoryInfo(archiveDir), true);

            }
            catch (Exception ex)
            {
                Helper.ErrLog(ex);

                if (reader != null)
                    reader.RollBackReader();
            }
        }


        private void UnZipToBuffer(string sourceDir, string targetDir)
        {

            List<string> files = FileIO.GetSortedFileList(new DirectoryInfo(sourceDir));
            int fileIndex = 0;
            foreach (var file in files)
            {
                #region xml extraction section

                // מוודא שהקובץ קיים, אם לא דילוג לקובץ הבא
                if (File.Exists(file))
                {
                    //מחלץ קובץ ZIP 
                    if (Zip.ExtractGZip(file, targetDir))
                    {
                        // Deleting only on successful extraction leaves a failed file in the
                        // source directory, so the next run lists it again.
                        FileIO.DeleteFileSafe(file);
                    }
                }


                fileIndex++;
                Console.Write("\r{0} {1}", fileIndex.ToString(), Path.GetFileName(file));

                #endregion

            }
            // The count is the full list length, including files that were missing or not
            // extracted.
            Console.WriteLine("\runzipped {0} files", files.Count.ToString());
        }



    }
}
