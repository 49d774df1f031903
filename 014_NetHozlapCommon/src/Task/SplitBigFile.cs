/*
 * Splits a very large event XML file into one file per EventData element, but only when the file
 * passes a size limit and a scan finds exactly one allowed EventType value. TrySplitFileMethod
 * drives the work: it checks the size, runs the streaming scan, reads the whole file into memory,
 * and takes everything before the first EventData element as a shared header. Each element is then
 * written with that header and fixed closing tags. On success the source file is moved into a
 * dated archive subfolder; on any exception the pieces written so far are deleted and false is
 * returned.
 */
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace NetHozlapCommon.Task
{
    /// <summary>
    /// מחלקה אשר יודעת לחטט בקובץ xml שגדול מ 80 גיגה ולפשוט אותו לאירועים ולשמור כקובץ נפרד לכל אירוע קובץ
    /// </summary>
    public class SplitBigFile
    {
        /// <summary>
        /// פונקצייה טאסק אשר מקבלת קובץ גדול ומפצלת אותו לקבצים קטנים לפי אירוע בכל קובץ.
        /// </summary>
        /// <param name="fileName">שם הקובץ להיכנס לעבוד</param>
        public static bool TrySplitFileMethod(string fileName, string archiveDirForBigFile, ref List<string> outputFiles)
        {
            // Returns false without touching the file when it is below the size limit or fails the
            // EventType scan; true means the file was split and moved out of its folder.
            SplitBigFile splitter = new SplitBigFile();
            try
            {
                long fileLength = FileIO.GetFileSizeInBytes(fileName);

                if (FileIO.ConvertSizeB2GB(fileLength) < 80d)
                    return false;

                using (StreamReader sr = new StreamReader(fileName))
                {
                    if (!splitter.IsBIGFileToSpliteByRules(sr, fileLength))
                        return false;
                }
                // content is filled from sr below before the header search runs.
                string content = string.Empty;
                using (StreamReader sr = new StreamReader(fileName))
                {
                    content = sr.ReadToEnd();
                    int indexStart = 0;

                    string eventHeader = splitter.CreateXmlHeaderForEvent(ref content, ref indexStart);

                    eventHeader = splitter.FixEventHeaderContent(eventHeader);

                    int one = 0;

                    // Each piece runs from the previous end index to just past the next
                    // </EventData>, so from the second piece on it also carries the text between
                    // elements. The loop ends when no further closing tag is found. If the header
                    // search found nothing, no pieces are written, yet the file is still archived
                    // and true is returned.
                    while (indexStart != -1)
                    {
                        one++;
                        int endIndex = splitter.FindEndOfEntityIndex(ref content, indexStart);
                        if (endIndex != -1)
                        {
                            string entityContent = splitter.ExtractTextSection(indexStart, endIndex, ref content);

                            // Every ".net" in the path gets a six-digit piece number: piece 3 of
                            // in.net is written as in_000003.net.
                            string filePathSave = SaveEntityToXmlFile(eventHeader, entityContent, fileName.Replace(".net", "_" + one.ToString().PadLeft(6, '0') + ".net"));

                            outputFiles.Add(filePathSave);
                        }

                        indexStart = endIndex;
                    }
                }
                #region move big file to targer dir
                if (!Directory.Exists(archiveDirForBigFile))
                    Directory.CreateDirectory(archiveDirForBigFile);

                #region need to create home directories
                // Pieces stay next to the source; only the big file moves, into year, month and
                // day subfolders of the archive directory.
                archiveDirForBigFile = Path.Combine(archiveDirForBigFile, DateTime.Today.ToString("yyyy"), DateTime.Today.ToString("MM"), DateTime.Today.ToString("dd"));
                FileIO.CreateDirecotrySafe(archiveDirForBigFile);
                #endregion
                File.Move(fileName, Path.Combine(archiveDirForBigFile, Path.GetFileName(fileName)));
                return true;
                #endregion
            }
            catch (Exception ex)
            {
                // outputFiles is the caller's list, so every path it holds is deleted, not only
                // those added by this call.
                FileIO.DeleteFileListSafe(ref outputFiles);
                return false;
            }
        }

        /// <summary>
        /// Tags whose spaced form "&lt;Name &gt;" is rewritten to "&lt;Name&gt;" in the shared
        /// header.
        /// </summary>
        private List<string> NodesXmlEdit = new List<string>() {
                        "EventType",
                        "EventDate",
                        "Description",
                        "UnitId",
                        "EventDataList",
                "CaseDisplayIdentifier"
        };

        /// <summary>
        /// Streams the file in 16384-char chunks and joins each chunk to the previous one, so a tag
        /// cut at a chunk boundary is still found. It records the four characters after each
        /// &lt;EventType&gt; it meets. The block count comes from the byte length: 40000 bytes
        /// gives 40000/16384 + 1 = 3 reads. Returns true only when exactly one tag was recorded and
        /// its value is 2360 or 9999.
        /// </summary>
        private bool IsBIGFileToSpliteByRules(StreamReader sr, long fileLength)
        {
            List<string> eventsTypes = new List<string>();

            Int32 INIT_READ = 16384;

            char[] chunk = new char[INIT_READ];

            int blocks = (int)(fileLength / INIT_READ) + 1;

            Queue<string> q = new Queue<string>();

            int realReadChank = 0;

            for (int block = 0; block < blocks; block++)
            {
                if (block % 10 == 0)
                    Console.Write("\rChecking BIG file for split rules {0}/{1}", block, blocks);
                realReadChank = sr.Read(chunk, 0, INIT_READ);
                string recivedAll = new string(chunk.Take(realReadChank).ToArray());
                q.Enqueue(recivedAll);
                if (q.Count == 3)
                    q.Dequeue();

                string txt = recivedAll;
                if (q.Count == 2)
                    txt = q.Peek() + recivedAll;

                txt = txt.Replace("<EventType >", "<EventType>");
                if (txt.Contains("<EventType>"))
                {
                    // A third tag ends the scan early, since two recorded values already make the
                    // result false.
                    if (eventsTypes.Count > 1)
                        break;

                    eventsTypes.Add(txt.Substring(txt.IndexOf("<EventType>") + ("<EventType>".Length), 4));
                    // Keeps only the text after the tag just counted so it is not matched a second
                    // time when the next chunk is joined to it.
                    q.Clear();
                    q.Enqueue(txt.Substring(txt.IndexOf("<EventType>") + ("<EventType>".Length)));
                }

            }
            Console.WriteLine();

            if (eventsTypes.Count == 1)
            {
                if (eventsTypes[0] == "2360" || eventsTypes[0] == "9999")
                    return true;
            }
            return false;
        }

        private string FixEventHeaderContent(string content)
        {
            foreach (string node in NodesXmlEdit)
            {
                content = content.Replace("<" + node + " >", "<" + node + ">");
            }
            return content;
        }

        /// <summary>
        /// Prefers the two-space form of the opening EventData tag, then the one-space form;
        /// indexStart becomes its position or -1, and the header is empty when neither is found.
        /// </summary>
        private string CreateXmlHeaderForEvent(ref string content, ref int indexStart)
        {
            int eventDataTypeIndex = content.IndexOf("<EventData  xsi:type");
            if (eventDataTypeIndex == -1)
                eventDataTypeIndex = content.IndexOf("<EventData xsi:type");

            string eventHeader = string.Empty;
            if (eventDataTypeIndex != -1)
            {
                eventHeader = content.Substring(0, eventDataTypeIndex);
            }
            indexStart = eventDataTypeIndex;
            return eventHeader;
        }

        /// <summary>
        /// Returns the index just past the closing tag, or -1: a &lt;/EventData&gt; at 100 gives
        /// 112.
        /// </summary>
        private int FindEndOfEntityIndex(ref string content, int startIndex)
        {
            int endIndex = content.IndexOf("</EventData>", startIndex);
            if (endIndex != -1)
            {
                return endIndex + "</EventData>".Length;
            }
            return -1;
        }

        /// <summary>
        /// Returns the characters from startIndex up to, but not including, endIndex.
        /// </summary>
        private string ExtractTextSection(int startIndex, int endIndex, ref string content)
        {
            string ret = string.Empty;
            ret = content.Substring(startIndex, endIndex - startIndex);

            return ret;
        }

        /// <summary>
        /// שמירת קובץ חדש מנותק בשם של מספר ייחודי גנרי
        /// </summary>
        /// <param name="eventHeader"></param>
        /// <param name="entityContent"></param>
        /// <param name="filePathSave"></param>
        /// <returns></returns>
        private static string SaveEntityToXmlFile(string eventHeader, string entityContent, string filePathSave)
        {
            // Closing tags are appended for EventDataList, DistributedEvent and Root in that
            // order, so each piece is only complete when the header opened those three elements;
            // an existing file at the path is overwritten.
            StringBuilder sb = new StringBuilder();
            sb.Append(eventHeader);
            sb.Append(entityContent);
            sb.Append("</EventDataList>");
            sb.Append("</DistributedEvent>");
            sb.Append("</Root>");

            using (StreamWriter sw = new StreamWriter(filePathSave))
            {
                sw.Write(sb.ToString());
            }
            return filePathSave;
        }

        /// <summary>
        /// הפונקצייה בודקת אם האירוע הייתי מהסוג שהתבקשנו וגם אם מכיל אירוע אחד אך ורק אם
        /// </summary>
        /// <param name="eventTypeNumber"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        private bool IsEventOfTypeNumber(string eventTypeNumber, ref string content)
        {
            // True only when the NumberOfEvents attribute value is exactly "1" and the first
            // EventType text equals eventTypeNumber; the spaced tag is tried first.
            string numberOfEvents = GetDataToContent(content, "NumberOfEvents=\"", "\"", ("NumberOfEvents=\"".Length));

            string eventNumberFound = GetDataToContent(content, "<EventType >", "</EventType>", ("<EventType >".Length));
            if (string.IsNullOrEmpty(eventNumberFound))
                eventNumberFound = GetDataToContent(content, "<EventType>", "</EventType>", ("<EventType>".Length));

            if (numberOfEvents == "1" && eventNumberFound == eventTypeNumber)
                return true;

            return false;
        }

        /// <summary>
        /// Returns the text after the first wordSearchStart, skipping numberPluse characters, up to
        /// the next wordSearchEnd, or an empty string if either is missing: in NumberOfEvents="3"
        /// with a skip of 16 the result is "3".
        /// </summary>
        private string GetDataToContent(string content, string wordSearchStart, string wordSearchEnd, int numberPluse)
        {
            int nStart = content.IndexOf(wordSearchStart);
            string retData = string.Empty;
            if (!(nStart == -1))
            {
                nStart = nStart + numberPluse;
                int nEnd = content.IndexOf(wordSearchEnd, nStart);
                if (nEnd > -1)
                {
                    retData = content.Substring(nStart, nEnd - nStart);
                }
            }
            return retData;
        }
    }
}
