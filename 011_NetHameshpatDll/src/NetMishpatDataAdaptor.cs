/*
 * Runs request/response XML exchanges for a set of request types. Each Fill overload picks a file
 * name from the runtime type of the request and stamps it with the current time. It then asks the
 * request object to write its request file and build the matching response file; for
 * RequestHeader2 types it also reads that file back. RequestPath and ResponsePath are shared
 * instance state: ResponsePath starts as a base directory and each Fill replaces it with a full
 * file path, so ResetResponsePath runs first to restore the base. The other two methods query
 * OleDb lookup tables, and TestXmlDocumentResponse also writes base64 documents from a saved
 * response to disk.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Data.SqlClient;
using NetHameshpatDll.Responses;
using NetHameshpatDll.Requests;
using Stubs.OleDb;
using System.Diagnostics;
using System.Windows.Forms;

namespace NetHameshpatDll
{
    public class NetMishpatDataAdaptor
    {
        public string XmlFileName;
        /// <summary>
        /// Full path of the request XML built by the most recent Fill, always under
        /// StaticVariables.RequestPath.
        /// </summary>
        public string RequestPath;
        /// <summary>
        /// Before Fill this is a base directory, or null or empty to fall back to
        /// StaticVariables.ResponsePath; after Fill it is the full response file path.
        /// </summary>
        public string ResponsePath;
        /// <summary>
        /// Written by the Fill overloads and never cleared by them, so a message can outlive the
        /// call that produced it.
        /// </summary>
        public string LastError = "";
        /// <summary>
        /// Directory that ResponsePath is put back to at the start of every Fill.
        /// </summary>
        private string responseBase;
        /// <summary>
        /// Last full path Fill stored in ResponsePath; a mismatch means the caller assigned
        /// ResponsePath since then.
        /// </summary>
        private string builtResponsePath;

        /// <summary>
        /// Example: after constructing with "C:\out", ResponsePath differs from the null
        /// builtResponsePath, so "C:\out" becomes the base. After a Fill, ResponsePath equals
        /// builtResponsePath, so the next call restores "C:\out". If the caller later sets "D:\x",
        /// the mismatch makes "D:\x" the new base. With the default constructor both are null, so
        /// the base stays null.
        /// </summary>
        private void ResetResponsePath()
        {
            if (this.ResponsePath != this.builtResponsePath)
            {
                this.responseBase = this.ResponsePath;
            }
            this.ResponsePath = this.responseBase;
        }

        public NetMishpatDataAdaptor()
        {
        }

        /// <summary>
        /// Initialize NetMishpatDataAdapter with a defined path 
        /// </summary>
        /// <param name="responsePath"> xml response file path</param>
        public NetMishpatDataAdaptor(string responsePath)
        {
            // The first Fill adopts this value as the base directory, because builtResponsePath is
            // still null and differs from it.
            this.ResponsePath = responsePath;
        }

        /// <summary>
        /// Only reads an existing response file into Req; no request file is written and no path or
        /// LastError field changes.
        /// </summary>
        public void Fill(NetHameshpatDll.Requests.RequestHeader2 Req, string pathToResponseFileToReads)
        {
            Req.ReadFromResponceFile(pathToResponseFileToReads);
        }

        /// <summary>
        /// The type checks are separate ifs, not else-ifs. If ReqHeader matches none of them, Req
        /// stays the empty placeholder and RequestPath keeps whatever value it held.
        /// </summary>
        public void Fill(NetHameshpatDll.Requests.RequestHeader2 ReqHeader)
        {
            // Placeholder so the catch block always has an object whose LastError it can read.
            RequestHeader2 Req = new RequestHeader2 { };
            try
            {
                // Day, month, four-digit year, a space, then hours, minutes, seconds and
                // milliseconds, so calls within the same second still get distinct names.
                string dt = System.DateTime.Now.ToString("ddMMyyyy HHmmssfff");
                // Must run before any branch below appends a file name, otherwise the name would
                // be appended to the previous call's full file path.
                ResetResponsePath();

                if (ReqHeader is NetHameshpatDll.Requests.GetPleasListByCase)
                {
                    #region GetPleasListByCase

                    Req = ReqHeader as GetPleasListByCase;

                    this.RequestPath = StaticVariables.RequestPath + "\\GetPleasListByCaseForm" + dt + ".XML";
                    // ResponsePath is treated as a base directory and has the file name appended
                    // to it. Calling Fill again on the same instance starts again from that base
                    // directory.
                    if (this.ResponsePath != null && this.ResponsePath != "")
                    {
                        this.ResponsePath = this.ResponsePath + "\\GetPleasListByCaseForm" + dt + ".XML";
                    }
                    else
                    {
                        this.ResponsePath = StaticVariables.ResponsePath + "\\GetPleasListByCaseForm" + dt + ".XML";
                    }

                    #endregion
                }
                if (ReqHeader is NetHameshpatDll.Requests.GetOptionalSubmissions)
                {
                    #region GetOptionalSubmissions

                    Req = ReqHeader as GetOptionalSubmissions;

                    this.RequestPath = StaticVariables.RequestPath + "\\GetOptionalSubmissionsForm" + dt + ".XML";
                    if (this.ResponsePath != null && this.ResponsePath != "")
                    {
                        this.ResponsePath = this.ResponsePath + "\\GetOptionalSubmissionsForm" + dt + ".XML";
                    }
                    else
                    {
                        this.ResponsePath = StaticVariables.ResponsePath + "\\GetOptionalSubmissionsForm" + dt + ".XML";
                    }

                    #endregion
                }
                if (ReqHeader is NetHameshpatDll.Requests.GetDecisionRequest)
                {
                    #region GetDecisionRequest

                    Req = ReqHeader as GetDecisionRequest;

                    this.RequestPath = StaticVariables.RequestPath + "\\GetDecisionForm" + dt + ".XML";
                    if (this.ResponsePath != null && this.ResponsePath != "")
                    {
                        this.ResponsePath = this.ResponsePath + "\\GetDecisionForm" + dt + ".XML";
                    }
                    else
                    {
                        this.ResponsePath = StaticVariables.ResponsePath + "\\GetDecisionForm" + dt + ".XML";
                    }

                    #endregion
                }
                if (ReqHeader is NetHameshpatDll.Requests.GetProcessListRequest)
                {
                    #region GetProcessListRequest

                    Req = ReqHeader as GetProcessListRequest;

                    this.RequestPath = StaticVariables.RequestPath + "\\GetProcessListForm" + dt + ".XML";
                    if (this.ResponsePath != null && this.ResponsePath != "")
                    {
                        this.ResponsePath = this.ResponsePath + "\\GetProcessListForm" + dt + ".XML";
                    }
                    else
                    {
                        this.ResponsePath = StaticVariables.ResponsePath + "\\GetProcessListForm" + dt + ".XML";
                    }

                    #endregion
                }
                if (ReqHeader is NetHameshpatDll.Requests.GetCasePartiesRequest)
                {
                    #region GetCasePartiesRequest

                    Req = ReqHeader as GetCasePartiesRequest;

                    this.RequestPath = StaticVariables.RequestPath + "\\GetCasePartiesRequest" + dt + ".XML";
                    if (this.ResponsePath != null && this.ResponsePath != "")
                    {
                        this.ResponsePath = this.ResponsePath + "\\GetCasePartiesRequest" + dt + ".XML";
                    }
                    else
                    {
                        this.ResponsePath = StaticVariables.ResponsePath + "\\GetCasePartiesRequest" + dt + ".XML";
                    }

                    #endregion
                }
                if (ReqHeader is NetHameshpatDll.Requests.GetCaseSubmissionRequest)
                {
                    #region GetCaseSubmissionRequest

                    Req = ReqHeader as GetCaseSubmissionRequest;

                    this.RequestPath = StaticVariables.RequestPath + "\\GetCaseSubmissionRequest" + dt + ".XML";
                    if (this.ResponsePath != null && this.ResponsePath != "")
                    {
                        this.ResponsePath = this.ResponsePath + "\\GetCaseSubmissionRequest" + dt + ".XML";
                    }
                    else
                    {
                        this.ResponsePath = StaticVariables.ResponsePath + "\\GetCaseSubmissionRequest" + dt + ".XML";
                    }

                    #endregion
                }

                if (ReqHeader is NetHameshpatDll.Requests.GetCaseSittingRequest)
                {
                    #region GetCaseSittingRequest

                    Req = ReqHeader as GetCaseSittingRequest;

                    this.RequestPath = StaticVariables.RequestPath + "\\GetCaseSittingRequest" + dt + ".XML";
                    if (this.ResponsePath != null && this.ResponsePath != "")
                    {
                        this.ResponsePath = this.ResponsePath + "\\GetCaseSittingRequest" + dt + ".XML";
                    }
                    else
                    {
                        this.ResponsePath = StaticVariables.ResponsePath + "\\GetCaseSittingRequest" + dt + ".XML";
                    }

                    #endregion
                }

                // Recorded before any file work so that, if a later step throws, the next
                // ResetResponsePath still recognises this value as built and returns to the base.
                this.builtResponsePath = this.ResponsePath;
                // Both target directories are created before any file is written, because the
                // request object writes directly to these paths.
                DirectoryInfo directoryInfo = new DirectoryInfo(Path.GetDirectoryName(RequestPath));
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
                directoryInfo = new DirectoryInfo(Path.GetDirectoryName(ResponsePath));
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }

                // The request file must exist first, since the response is built from RequestPath.
                Req.BuildXMLRequestFile(RequestPath);
                // ResponsePath is passed by ref, so the request object may replace it with the
                // path it actually wrote.
                Req.BuildXMLResponceFile(RequestPath,ref ResponsePath);
                // Recorded again in case BuildXMLResponceFile changed ResponsePath, keeping the
                // next reset able to detect it.
                this.builtResponsePath = this.ResponsePath;
                // Reads from the possibly updated path, loading the parsed response into the
                // request object.
                Req.ReadFromResponceFile(ResponsePath);
            }
            catch (Exception exp)
            {
                // The request's own LastError, if any, comes first, followed by the exception
                // message tagged with the method; the result replaces LastError.
                StringBuilder strError = new StringBuilder();
                if (Req.LastError.Length > 0)
                {
                    strError.AppendLine(Req.LastError);
                }
                strError.AppendLine("{RequestHeader2.Fill} " + exp.Message);
                LastError = strError.ToString();
            }
        }

        /// <summary>
        /// Returns true only when a response file exists at ResponsePath after the build. Any
        /// exception yields false with LastError set. The timestamp has second resolution here.
        /// </summary>
        public bool Fill(NetHameshpatDll.Requests.RequestHeader ReqHeader)
        {
            RequestHeader Req = new RequestHeader {};
            try
            {
                string dt = System.DateTime.Now.ToString("ddMMyyyy HHmmss");
                ResetResponsePath();

                if (ReqHeader is NetHameshpatDll.Requests.CaseFeeCalculateRequest)
                {
                    #region [CaseFeeCalculateRequest]

                    Req = ReqHeader as CaseFeeCalculateRequest;

                    this.RequestPath = StaticVariables.RequestPath + @"\CaseFeeCalculate" + dt + ".XML";
                    if (this.ResponsePath != null && this.ResponsePath != "")
                    {
                        this.ResponsePath = this.ResponsePath + @"\CaseFeeCalculate" + dt + ".XML";
                    }
                    else
                    {
                        this.ResponsePath = StaticVariables.ResponsePath + @"\CaseFeeCalculate" + dt + ".XML";
                    }

                    #endregion
                }
                // Unlike the other branches, this one always uses StaticVariables.ResponsePath and
                // ignores the base directory in ResponsePath. It also puts DocumentID into both
                // file names.
                if (ReqHeader is NetHameshpatDll.Requests.DocumentRequest)
                {
                    #region [DocumentRequest]

                    Req = ReqHeader as DocumentRequest;

                    DocumentRequest dr = Req as DocumentRequest;

                    this.RequestPath = StaticVariables.RequestPath + @"\DocumentRequestForm_" + dr.DocumentID.ToString() + "_" + dt + ".XML";
                    this.ResponsePath = StaticVariables.ResponsePath + @"\DocumentRequestForm_" + dr.DocumentID.ToString() + "_" + dt + ".XML";

                    #endregion
                }
                if (ReqHeader is NetHameshpatDll.Requests.MotionFeeCalculateRequest)
                {
                    #region [MotionFeeCalculateRequest]

                    Req = ReqHeader as MotionFeeCalculateRequest;

                    this.RequestPath = StaticVariables.RequestPath + @"\MotionFeeCalculate" + dt + ".XML";
                    if (ResponsePath != null && ResponsePath != "")
                    {
                        this.ResponsePath = this.ResponsePath + @"\MotionFeeCalculate" + dt + ".XML";
                    }
                    else
                    {
                        this.ResponsePath = StaticVariables.ResponsePath + @"\MotionFeeCalculate" + dt + ".XML";
                    }

                    #endregion
                }

                // Stored before building, since this overload passes ResponsePath by value and it
                // cannot change afterwards.
                this.builtResponsePath = this.ResponsePath;
                Req.BuildXMLRequestFile(RequestPath);
                Req.BuildXMLResponceFile(RequestPath, ResponsePath);
                // Copied even when the call then returns true, so LastError can carry a message on
                // success.
                if (!String.IsNullOrEmpty(Req.RefToLastError))
                {
                    LastError = Req.RefToLastError;
                }
                // The outcome is judged by the response file's presence on disk, not by any value
                // returned from the build calls.
                if (!System.IO.File.Exists(ResponsePath))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exp)
            {
                // Same error format as the RequestHeader2 overload, with its own method tag.
                StringBuilder strError = new StringBuilder();
                if (Req.LastError.Length > 0)
                {
                    strError.AppendLine(Req.LastError);
                }
                strError.AppendLine("{RequestHeader.Fill} " + exp.Message);
                LastError = strError.ToString();
                return false;
            }
        }

        /// <summary>
        /// Looks up an error text by key in rt_ErrorMessage. The default is a fixed Hebrew message
        /// with ErrorID in square brackets, returned when no row matches.
        /// </summary>
        public string GetErrorDescByErrorID(string ErrorID)
        {
            OleDbConnection oConnection = new OleDbConnection(StaticVariables.conStr);
            oConnection.Open();
            // OleDb binds parameters by position to the ? placeholder, so the name given below is
            // not used for matching.
            OleDbCommand oCommand = new OleDbCommand("SELECT Value1 FROM rt_ErrorMessage WHERE Key=?", oConnection);
            // A null ErrorID is sent as DBNull.
            oCommand.Parameters.AddWithValue("@Key", (object)ErrorID ?? DBNull.Value);
            object result = oCommand.ExecuteScalar();
            string res = "[" + ErrorID.ToString() + "] הודעת שגיאה כללית. ההודעה לא נמצאת בטבלת מערכת RT_ERRORMESSAGE";
            if (result != null)
            {
                // When a row exists, the query is run a second time and its value is cast to
                // string.
                res = (string)oCommand.ExecuteScalar();
            }

            // The command and connection are released before returning; an exception above skips
            // this cleanup.
            oCommand.Dispose();
            oCommand = null;
            oConnection.Close();
            oConnection.Dispose();
            oConnection = null;

            return res;
        }

        /// <summary>
        /// טעינה ספציפית לקובץ יחיד 
        /// </summary>
        /// <param name="xmlFileName"></param>
        public void TestXmlDocumentResponse(string xmlFileName)
        {

            // Returns silently when the file is missing. Otherwise it loads the response into a
            // DocumentRequest, writes each listed document to the PdfResponse folder and opens
            // that folder.
            if (!File.Exists(xmlFileName))
                return;
            NetHameshpatDll.Requests.DocumentRequest responseFromXML = new DocumentRequest();
            responseFromXML.ReadFromResponceFile(xmlFileName);

            NetHameshpatDll.Responses.DocumentResponse response = responseFromXML.Res;

            //  Fill Document type object 
            string documentType = response.DocumentType.ToString();
            string documentTypeDesc = response.DocumentDesc;
            string refCaseNumber = string.Empty;
            string refCaseYear = string.Empty;
            string refCaseStatus = string.Empty;
            string refCaseSubject = string.Empty;
            string incudedDate = string.Empty;
            string applicantName = string.Empty;
            string fileUrl = string.Empty;
            string documentId = null;
            string isAttachment = null;

            OleDbConnection oConnection = new OleDbConnection(StaticVariables.conStr);
            oConnection.Open();
            // The scalar read here stays in a local inside the if block, so the lookup does not
            // change anything the method produces.
            OleDbCommand oCommand = new OleDbCommand("SELECT Value1 FROM rt_DocumentType WHERE Key=?", oConnection);
            oCommand.Parameters.AddWithValue("@Key", (object)response.DocumentType ?? DBNull.Value);
            if (oCommand.ExecuteScalar() != null)
            {
                string result = (string)oCommand.ExecuteScalar();
            }
            oCommand.Dispose();
            oCommand = null;
            oConnection.Close();
            oConnection.Dispose();
            oConnection = null;

            incudedDate=response.IncludedDate.ToString();
            applicantName=response.ApplicantName;
            fileUrl = response.FileURL;
            documentId = response.DocumentID.ToString();
            // Compares the text form case-insensitively, giving "1" for true and "0" otherwise.
            isAttachment = (response.isAttachment.ToString().ToLower() == "true") ? "1" : "0";

            // All documents go to one fixed folder under the local data path, created on first use
            // inside the loop.
            string pdf_file_path = StaticVariables.GetLocalDataPath() + @"\XML Files\PdfResponse";
            for (int i = 0; i < response.DocumentList.Count; i++)
            {
                string base64_encoded = response.DocumentList[i].DocumentContent;

                // The name has second resolution and depends on documentId and the document's
                // index in the response, so documents saved within the same second stay distinct.
                string pdf_file_name = documentId + "_" + i + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".pdf";

                if (!System.IO.Directory.Exists(pdf_file_path))
                {
                    System.IO.Directory.CreateDirectory(pdf_file_path);
                }
                string file = pdf_file_path + @"\" + pdf_file_name;
                // Non-empty content is decoded from base64 and written as raw bytes.
                // Convert.FromBase64String throws FormatException on malformed text, and nothing
                // here catches it.
                if (!string.IsNullOrEmpty(base64_encoded))
                {
                    byte[] encode = Convert.FromBase64String(base64_encoded);
                    FileStream stream = File.Create(file);
                    stream.Write(encode, 0, encode.Length);
                    stream.Close();
                }
                else
                {
                    // Empty content produces a .txt file with the same base name holding a Hebrew
                    // notice instead of a PDF; write failures are ignored.
                    file = file.Replace(".pdf", ".txt");
                    try
                    {
                        File.WriteAllText(file, "שים לב! בקשת המסמך החזירה קובץ אקס.מל.אל ללא מסמכים מצורפים. זוהי תקלה של אתר נט המשפט");
                    }
                    catch (Exception)
                    {
                    }
                }


            }

            // With an empty DocumentList and no existing folder, nothing is created and no window
            // opens.
            if (Directory.Exists(pdf_file_path))
            {
                // On Unix the folder is opened with xdg-open, with backslashes turned into slashes
                // and the path quoted. Otherwise explorer is started with /select on the folder
                // path.
                Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + pdf_file_path.Replace('\\', '/') + "\"") : new ProcessStartInfo("explorer", @"/select," + pdf_file_path));
            }


        }

    }
}
