using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;

namespace LegalNetCourt
{
    /// <summary>
    /// The other half of NetCourt: the hearings stage (6) and the document download, written like
    /// SyncPleas. Hearings go to the host through bNetCourt.AddSitting; documents the host still
    /// lacks (bNetCourt.GetDocIDsToDownload, "caseId;docId" items joined by '@') are downloaded and
    /// handed to bNetCourt.AddDocument.
    /// </summary>
    public partial class NetCourt
    {
        public bool SyncCaseSittings(ref object oJ)
        {
            NetHameshpatDll.Requests.ReportPorgress x = new NetHameshpatDll.Requests.ReportPorgress(this.UpdateBar);
            NetHameshpatDll.Requests.GetCaseSittingRequest req = new NetHameshpatDll.Requests.GetCaseSittingRequest();
            req.RunAsDemo = this._RunAsDemo;
            req.EventReportProgress = x;
            req.CaseNum = this._CaseNum;
            req.PreviousCaseTypeID = this._PreviousTypeID;
            req.PreviousCID = this._PreviousCID;
            req.NumeratorID = this._NumeratorID;
            this.PUpdateBar("בקשה למידע לדיונים בתיק הוכנה לשליחה לנט המשפט");
            NetHameshpatDll.NetMishpatDataAdaptor NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
            if (Conversions.ToBoolean(this.IsInTestModeForResponseFile))
            {
                NetCourtDataAdaptor.Fill(req, Conversions.ToString(this.TestModeForResponseFileName));
            }
            else
            {
                NetCourtDataAdaptor.Fill(req);
            }
            if (NetCourtDataAdaptor.LastError.Length > 0)
            {
                this.PUpdateBar(string.Format("Error {0}", NetCourtDataAdaptor.LastError));
                NetCourtDataAdaptor.LastError = "";
            }
            NetHameshpatDll.Responses.CaseSittingsResponse res = req.Res;
            if (res == null || res.ResponseData == null || res.ResponseData.Sittings == null)
            {
                if (res != null && !string.IsNullOrEmpty(res.ResponseHeader?.ErrorId))
                {
                    this.PUpdateBar("NetErrMsg: " + NetHameshpatDll.errHandler.getErrStrNetCourt(res.ResponseHeader.ErrorId));
                }
                else
                {
                    this.PUpdateBar("לא נמצא מידע לבקשה לדיונים שנשלחה");
                }
                req.Dispose();
                return false;
            }
            this.PUpdateBar("נמצאו " + res.ResponseData.Sittings.Count.ToString() + " תוצאות בתשובה לבקשה לדיונים בתיק");
            int iRow = 1;
            foreach (NetHameshpatDll.Responses.CaseSitting item in res.ResponseData.Sittings)
            {
                string SittingType = Describe(NetHameshpatDll.Responses.CaseSittingsResponseHelper.SittingType, item.SittingTypeID);
                string SittingStatus = Describe(NetHameshpatDll.Responses.CaseSittingsResponseHelper.SittingActivityStatus, item.SittingActivityStatusID);
                string RejectionReason = Describe(NetHameshpatDll.Responses.CaseSittingsResponseHelper.SittingRejectionReason, item.SittingRejectionReasonID);
                object RI = NewLateBinding.LateGet(oJ, null, "bNetCourt", new object[0], null, null, null);
                object[] arguments = new object[] { this._CaseID, "" + item.SittingID, item.SittingDate.ToString("dd/MM/yyyy"), ("" + item.SittingTime).Trim(), SittingType, "" + item.RemarkSittingType, "" + item.JudgeName, SittingStatus, RejectionReason, "" + item.CourtID, "" + item.CourtName };
                bool flag = Conversions.ToBoolean(NewLateBinding.LateGet(RI, null, "AddSitting", arguments, null, null, null));
                this.PUpdateBar(string.Format("{0}/{1} {2}", iRow.ToString(), res.ResponseData.Sittings.Count.ToString(), flag.ToString()));
                iRow++;
            }
            this.PUpdateBar("------------------------------------");
            x = null;
            req.Dispose();
            return true;
        }

        /// <summary>The text of a sitting code, or the code itself when the table does not list it.</summary>
        private static string Describe(System.Collections.Generic.Dictionary<int, string> table, string id)
        {
            int key;
            string text;
            if (int.TryParse(id, out key) && table.TryGetValue(key, out text))
            {
                return text;
            }
            return "" + id;
        }

        public bool SyncDocs(ref object oJ)
        {
            object RI = NewLateBinding.LateGet(oJ, null, "bNetCourt", new object[0], null, null, null);
            string sDocList = Conversions.ToString(NewLateBinding.LateGet(RI, null, "GetDocIDsToDownload", new object[] { this.FilterCaseNumCourtNum }, null, null, null));
            string[] docArray = sDocList.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
            string downloadPath = System.IO.Path.Combine(NetHameshpatDll.StaticVariables.GetLocalDataPath(), "Documents");
            System.IO.Directory.CreateDirectory(downloadPath);
            this.PUpdateBar(0.0, "מוריד " + docArray.Length.ToString() + " מסמכים מנט המשפט");
            int iRow = 0;
            foreach (string docItem in docArray)
            {
                if (this.StopFlag)
                {
                    break;
                }
                string[] parts = docItem.Split(';');
                int caseId = Conversions.ToInteger(parts[0]);
                NetHameshpatDll.Requests.DocumentRequest req = new NetHameshpatDll.Requests.DocumentRequest(Conversions.ToInteger(parts[1]));
                req.RunAsDemo = this._RunAsDemo;
                req.EventReportProgress = new NetHameshpatDll.Requests.ReportPorgress(this.UpdateBar);
                NetHameshpatDll.NetMishpatDataAdaptor NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
                if (!NetCourtDataAdaptor.Fill(req) || req.Res == null)
                {
                    this.PUpdateBar(string.Format("Error {0} {1}", parts[1], NetCourtDataAdaptor.LastError));
                }
                else if (!string.IsNullOrEmpty(req.Res.ErrorID))
                {
                    this.PUpdateBar("NetErrMsg: " + NetHameshpatDll.errHandler.getErrStrNetCourt(req.Res.ErrorID));
                }
                else
                {
                    foreach (NetHameshpatDll.Responses.Document_Envelope document in req.Res.DocumentList)
                    {
                        string file = req.Res.SaveAs(downloadPath, document);
                        object[] arguments = new object[] { caseId, parts[1], file, "" + req.Res.DocumentDesc };
                        bool flag = Conversions.ToBoolean(NewLateBinding.LateGet(RI, null, "AddDocument", arguments, null, null, null));
                        this.PUpdateBar(string.Format("{0} {1} {2}", parts[1], file, flag.ToString()));
                    }
                }
                iRow++;
                this.PUpdateBar((((double)iRow / (double)docArray.Length) * 100.0), "");
            }
            this.PUpdateBar("------------------------------------");
            return true;
        }
    }
}
