/*
 * Reads an XML file of distributed events into a FileEvents object, persists it, and can later
 * save each event to the database or roll those rows back. Files up to the size threshold are
 * parsed in memory with XmlDocument, and each child of the root is stored as one event string.
 * Larger files are streamed to count DistributedEvent elements, the count is checked against the
 * NumberOfEvents attribute, and then each event is requested by index from a local HTTP service;
 * that service returns paths to text files, whose contents are appended as events and the files
 * deleted. The constructors do all reading and persisting. SaveEventsInDb then deserializes each
 * string into a BasicEvent, persists it and its entity data, and records the new row ids so that
 * RollBackReader can remove them with the file row.
 */
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Xml;
namespace NetHozlapCommon.TaskHelper
{
    public class FileEventsReader
    {
        public float FileProgress { get; set; }
        public FileEvents Events { get; set; }
        public bool IsBigFile { get; set; }
        /// <summary>
        /// Row ids of events saved by SaveEventsInDb, in save order; RollBackReader removes each
        /// one.
        /// </summary>
        List<int> TraceEventsRowID = new List<int>();
        public FileEventsReader(string fileName)
        {
            IsBigFile = this.GetIsBigFile(fileName);
            if (IsBigFile)
                this.EventsReadAndPersistFromBigFile(fileName);
            else
                this.EventsReadAndPersist(fileName);

        }

         /// <summary>
         /// The testMode value is never read: this overload takes the streaming path whatever the
         /// file size.
         /// </summary>
         public FileEventsReader(string fileName,int testMode) 
         {
             this.EventsReadAndPersistFromBigFile(fileName);
         }

        private void EventsReadAndPersist(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            // The root element is taken directly, so a leading XML declaration or comment is
            // skipped here.
            XmlNode xmlRoot = doc.DocumentElement;

            // Each attribute is read through the indexer and then Value, so a missing attribute
            // throws a NullReferenceException.
            Events = new FileEvents
            {
                LicenseNumber = xmlRoot.Attributes["LicenseNumber"].Value,
                CreationDate = Helper.FromMsSqlDateTime(xmlRoot.Attributes["CreationDate"].Value),
                NumberOfEvents = Helper.nzInt(xmlRoot.Attributes["NumberOfEvents"].Value),
                FileName = xmlRoot.Attributes["FileName"].Value
            };


            // Child nodes are taken in document order without filtering by name, and each is
            // stored as its outer XML.
            foreach (XmlNode evt in xmlRoot.ChildNodes)
            {
                string evtContent = evt.OuterXml;
                Events.DistributedEvents.Add(evtContent);
            }

            Events.Persist();
        }
        private void EventsReadAndPersistFromBigFile(string sourceXmlFileFullName)
        {
          
            Events = new FileEvents();
            Int32 counter = 0;
            using (XmlReader reader = XmlReader.Create(sourceXmlFileFullName))
            {
                // MoveToContent positions the reader on the root element so GetAttribute reads the
                // root's attributes; a missing attribute yields null here instead of throwing.
                reader.MoveToContent();
                Events.LicenseNumber = reader.GetAttribute("LicenseNumber");
                Events.CreationDate = Helper.FromMsSqlDateTime(reader.GetAttribute("CreationDate"));
                Events.NumberOfEvents = Helper.nzInt(reader.GetAttribute("NumberOfEvents"));
                Events.FileName = reader.GetAttribute("FileName");

                // This first pass only counts DistributedEvent elements at any depth and keeps no
                // content in memory.
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && (reader.Name == "DistributedEvent"))
                    {
                        counter++;
                    }
                }
            }

            // Example: NumberOfEvents="3" with two DistributedEvent elements throws before any
            // request is sent.
            if(Events.NumberOfEvents!=counter)
            {
                throw new Exception("'NumberOfEvents attribute' and 'count of events' for xml file do not match in " + Events.FileName);
            }

            // Second pass: indexes run from 0 to counter-1, and each is sent with the source path
            // as a key/value pair. An empty list, which the convert method also returns on any
            // error, stops the whole read.
            for (int i = 0; i < counter; i++)
            {
                List<String> photosListFile = EventsReadAndPersistFromBigFile_ConvertEvent2TextFile(new KeyValuePair<string, int>(sourceXmlFileFullName, i));
                if(photosListFile==null || photosListFile.Count==0)
                    throw new Exception("ConvertEvent2TextFile failed. check if NetHozalpServerService is ON");

                EventsReadAndPersistFromBigFile_AppendDistributedEvents(photosListFile);
            }
            GC.Collect();
            Events.Persist();

        }

        /// <summary>
        /// Each listed file is read whole into one event string and then deleted. On any failure,
        /// every listed file is deleted, including ones already processed, and the exception is
        /// rethrown.
        /// </summary>
        private void EventsReadAndPersistFromBigFile_AppendDistributedEvents(List<string> eventBigFiles)
        {
            try
            {
                foreach (String eventBigFile in eventBigFiles)
                {
                    using (StreamReader sr = new StreamReader(eventBigFile))
                    {
                        string phraseToAdd = sr.ReadToEnd();
                        Events.DistributedEvents.Add(phraseToAdd);
                        phraseToAdd = null;
                    }
                    FileIO.DeleteFileSafe(eventBigFile);
                }
            }
            catch (Exception x)
            {
                foreach (String eventBigFile in eventBigFiles)
                {
                    FileIO.DeleteFileSafe(eventBigFile);
                }
                throw x;
            }
        }
        /// <summary>
        /// Blocks on Result with a 30-minute timeout. A non-success status is thrown and then
        /// caught here, so every failure is logged and becomes an empty list.
        /// </summary>
        private List<string> EventsReadAndPersistFromBigFile_ConvertEvent2TextFile(KeyValuePair<String, Int32> fileAndIndex)
        {
            try
            {
                List<String> outPut = new List<string>();
                using (var client = new HttpClient())
                {
                    client.Timeout = new TimeSpan(0, 30, 0);
                    client.BaseAddress = new Uri( "http://localhost:9090");
                    HttpResponseMessage response = client.PostAsJsonAsync("api/BigFile", fileAndIndex).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        outPut = response.Content.ReadAsAsync<List<String>>().Result;
                    }
                    else
                    {
                        throw new Exception("server service responded error: " + response.ToString());
                    }
                }
                return outPut;
            }
            catch (Exception x)
            {
                    Logger.Error(x);
                return new List<string>();
            }
          }
        
        private bool GetIsBigFile(string fileName) {
            FileInfo f = new FileInfo(fileName);
            // The comparison is strict: 80,000,000 bytes takes the in-memory path and 80,000,001
            // takes the streaming path.
            if(f.Length>80000000)
                return true;
            return false;
        }
        

        public void SaveEventsInDb(bool sourceIsBigFile)
        {
            Int32 currentIndex = 0;
            Int32 entityCount = this.Events.DistributedEvents.Count;
            string fileName = Path.GetFileName(this.Events.FileName);
            string licenseNumber = Events.LicenseNumber;

            for (Int32 i = 0; i < entityCount; i++)
            {

                try
                {
                    string sevtContent = this.Events.DistributedEvents[i];
                    // When sourceIsBigFile is true, FixEventContent is skipped, so strings that
                    // came from the service are deserialized unchanged.
                    if (!sourceIsBigFile)
                    {
                        sevtContent = BasicEvent.FixEventContent(sevtContent);
                    }
                    BasicEvent be = Model.Transform.Desrialize<BasicEvent>(sevtContent);

                    if (be == null)
                    {
                        throw new Exception("BasicEvent be == null");
                    }

                        DateTime toDay = DateTime.Today;
                        int newEventRowID = be.PersistSafe(licenseNumber, this.Events.FileRowID, toDay);
                        // A return of 0 counts as failure, so only events that received a nonzero
                        // row id are recorded for rollback.
                        if (newEventRowID == 0)
                        {
                            throw new Exception("int newEventRowID == 0");
                        }
                        // The id is recorded before the entity data is saved, so if
                        // SaveEntityXmlList throws, RollBackReader still removes this event.
                        this.TraceEventsRowID.Add(newEventRowID);
                        EventEntityPersistor saver = new EventEntityPersistor(licenseNumber, be, newEventRowID, be.CaseDisplayIdentifier);
                        saver.SaveEntityXmlList(be.EventDataListContent, be.EventType, be.EventDate);
                        currentIndex++;
                        // The leading "\r" returns the cursor to the start of the line.
                        // FileProgress is shown as a percentage, so 0.25 prints "25.00%".
                        Console.WriteLine("\r" + fileName + "\tEvent " + currentIndex.ToString() + "/" + this.Events.DistributedEvents.Count.ToString() + "\t" + FileProgress.ToString("#0.00%"));
                    
                }
                catch (Exception e)
                { throw e; }
            }
        }

        /// <summary>
        /// Returns without action when Events is null or FileRowID is not positive. Errors are
        /// logged and swallowed, so callers never see a failed rollback.
        /// </summary>
        public void RollBackReader() {
            try
            {
                if (this.Events == null) return;
                if (this.Events.FileRowID <= 0) return;
                this.Events.Remove(this.Events.FileRowID);
                foreach (Int32 eventRowID in TraceEventsRowID)
                {
                    BasicEvent.Remove(eventRowID);
                }

            }
            catch (Exception e)
            {
                Helper.ErrLog(e);
            }

        }
    }



}
