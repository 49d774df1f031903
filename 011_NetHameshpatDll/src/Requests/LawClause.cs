/*
 * Looks up the clauses of one law through the SystemTables web service and returns them as a list
 * of Law records. GetLawClauseByID builds a SystemTableRequest XML file, sends its text to the
 * service and saves the reply. It then reads the reply with one reader: first up to the messageid,
 * then row by row through the dt_data elements. Results go into the LawList field, which persists
 * across calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using NetHameshpatDll.WSSystemTableRequest;

namespace NetHameshpatDll.Requests
{
    public class LawClause
    {

        /// <summary>
        /// Shared by every call on this instance. GetLawClauseByID appends to it and returns this
        /// same list, so a second call returns the first call's rows followed by the new ones.
        /// </summary>
        public List<Law> LawList = new List<Law>();


        public List<Law> GetLawClauseByID(int ID)
        {
            // Both file names carry a timestamp to the second, so two calls within the same second
            // reuse the same request and response files and overwrite them.
            string PathReq = StaticVariables.RequestPath + "\\LawClause" + System.DateTime.Now.ToString("ddMMyyyy HHmmss") + ".XML";
            string PathRes = StaticVariables.ResponsePath + "\\LawClause" + System.DateTime.Now.ToString("ddMMyyyy HHmmss") + ".XML";

            string Path = PathReq;
            XmlDocument xmlDoc = new XmlDocument();
            XmlTextWriter xmlWriter = new XmlTextWriter(Path, System.Text.Encoding.UTF8);
            xmlWriter.Formatting = Formatting.Indented;
            // Writes the XML declaration and an empty root. The children are added after the file
            // is reloaded into xmlDoc.
            xmlWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
            xmlWriter.WriteStartElement("SystemTableRequest");
            xmlWriter.Close();
            xmlDoc.Load(Path);
            XmlNode root = xmlDoc.DocumentElement;
            XmlElement el_header = xmlDoc.CreateElement("RequestHeader");
            root.AppendChild(el_header);
            XmlElement el_requestid = xmlDoc.CreateElement("RequestId");
            el_header.AppendChild(el_requestid);
            XmlText T_1 = xmlDoc.CreateTextNode("1");
            el_requestid.AppendChild(T_1);
            XmlElement el_usertype = xmlDoc.CreateElement("UserType");
            el_header.AppendChild(el_usertype);
            T_1 = xmlDoc.CreateTextNode("תז");
            el_usertype.AppendChild(T_1);
            XmlElement el_userid = xmlDoc.CreateElement("UserId");
            el_header.AppendChild(el_userid);
            T_1 = xmlDoc.CreateTextNode(Properties.Settings.Default.UserID);
            el_userid.AppendChild(T_1);

            XmlElement el_data = xmlDoc.CreateElement("RequestData");
            root.AppendChild(el_data);
            XmlElement el_tablename = xmlDoc.CreateElement("TableName");
            el_data.AppendChild(el_tablename);
            // The table name and the LawID criterion select which rows the service returns.
            T_1 = xmlDoc.CreateTextNode("rt_LawClause");
            el_tablename.AppendChild(T_1);
            XmlElement el_criteria = xmlDoc.CreateElement("LawID");
            el_data.AppendChild(el_criteria);
            T_1 = xmlDoc.CreateTextNode(ID.ToString());
            el_criteria.AppendChild(T_1);
            xmlDoc.Save(Path);
            //-----------------------
            string RequestFilePath = Path;
            FileInfo fileInfor = new FileInfo(RequestFilePath);
            long Length = fileInfor.Length;

            FileStream fileStream = new FileStream(RequestFilePath, FileMode.Open, FileAccess.Read);
            StreamReader R = new StreamReader(fileStream);
            string Data = R.ReadToEnd();
            fileStream.Close();
            fileStream.Dispose();

            


            SystemTables st = new SystemTables();

            // The configured SystemTables service, with no client certificate.
            st.Url = Properties.Settings.Default.NetHameshpatDll_WSSystemTableRequest_SystemTables;

            // Throws on any service or network failure. Nothing here catches it, so the request
            // file remains and no response file is written.
            string Ret = st.GetSystemTable(Data);

            

            string FileName = System.IO.Path.GetFileName(PathRes);
            FileStream fileStream1 = new FileStream(PathRes, FileMode.Create);
            StreamWriter Writer = new StreamWriter(fileStream1);

            Writer.Write(Ret);

            Writer.Close();
            fileStream1.Close();
            fileStream1.Dispose();

            //---------------------
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            XmlReader r = XmlReader.Create(PathRes, settings);


            int ErrorId = 1;

            bool bFoundErrorID = false;

		    // Stops at the first messageid element. If the reply has none, ErrorId stays 1 and no
		    // rows are read. The value must be integer text: an empty or non-numeric messageid
		    // makes int.Parse throw FormatException.
		    while ((bFoundErrorID == false)&& (r.Read()))
		    {
                if (r.NodeType == XmlNodeType.Element)
                    if (r.Name.ToLower() == "messageid")
                    {
                        r.Read();
                        ErrorId = int.Parse(r.Value);
                        bFoundErrorID = true;
                    }

            }
		 
            string LawClauseNumber = "";
            string LawClauseDesc = "";
            string LawSubClause ="";
            string LawClauseStartDate = "";
            string LawClauseExpireDate ="";

            // Only ErrorId 0 reads rows; any other code returns LawList without new entries.
            if (ErrorId == 0)
            {
                while (r.Read())
                {
                    if (r.Name.ToLower() == "dt_data")
                    {
                        // Reads one row up to its dt_data end tag, and each known child element
                        // fills one local.
                        while (r.Read() && r.Name.ToLower() != "dt_data")
                        {

                            if (r.NodeType == XmlNodeType.Element && !r.IsEmptyElement)
                            {
                                switch (r.Name.ToLower())
                                {
                                    // lawid and lawclauseid are parsed and the numbers discarded.
                                    // Non-integer text there throws FormatException, but a valid
                                    // value has no effect on the result.
                                    case "lawid":
                                        r.Read();
                                        if (r.NodeType == XmlNodeType.Text)
                                            int.Parse(r.Value);
                                        break;
                                    case "lawclauseid":
                                        r.Read();
                                        if (r.NodeType == XmlNodeType.Text)
                                            int.Parse(r.Value);
                                        break;
                                    case "lawclausenumber":
                                        r.Read();
                                        if (r.NodeType == XmlNodeType.Text)
                                            LawClauseNumber = r.Value;
                                        break;
                                    case "lawclausedesc":
                                        r.Read();
                                        if (r.NodeType == XmlNodeType.Text)
                                            LawClauseDesc = r.Value;
                                        break;
                                    case "lawsubclause":
                                        r.Read();
                                        if (r.NodeType == XmlNodeType.Text)
                                            LawSubClause = r.Value;
                                        break;
                                    case "lawclausestartdate":
                                        r.Read();
                                        if (r.NodeType == XmlNodeType.Text)
                                            LawClauseStartDate = r.Value;
                                        break;
                                    case "lawclauseexpiredate":
                                        r.Read();
                                        if (r.NodeType == XmlNodeType.Text)
                                            LawClauseExpireDate = r.Value;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        // The locals are reset after each row, so a field missing from one row
                        // stays empty.
                        Law law = new Law();
                        law.LawClauseNumber = LawClauseNumber.ToString();
                        law.LawClauseDesc = LawClauseDesc;
                        law.LawSubClause = LawSubClause;
                        law.LawClauseStartDate = LawClauseStartDate;
                        law.LawClauseExpireDate = LawClauseExpireDate;
                        LawList.Add(law);
                        LawClauseNumber = "";
                        LawClauseDesc = "";
                        LawSubClause = "";
                        LawClauseStartDate = "";
                        LawClauseExpireDate = "";
                    }
                }
            }
            return LawList;
        }

        /// <summary>
        /// One clause row as received. All fields, including the dates, stay as the service's text,
        /// and a field is empty when the row lacked it.
        /// </summary>
        public  class Law
        {
            public string LawClauseNumber;
            public string LawClauseDesc;
            public string LawSubClause;
            public string LawClauseStartDate;
            public string LawClauseExpireDate;
        }
    }
}
