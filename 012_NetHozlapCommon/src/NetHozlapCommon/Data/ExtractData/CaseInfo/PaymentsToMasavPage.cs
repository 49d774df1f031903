/*
 * Builds an HTML fragment listing Masav payment entities for one case. Rows for a license number
 * are read from the EntityDB table, deserialized from their JSON Entity column, and then narrowed
 * to payments holding at least one payment request whose CaseDisplayIdentifier equals the case
 * number. GetPaymentsToMasavPage joins three parts in order: regular payments (a monthly-total
 * table plus a detail table), returned payments (dropped entirely when no request matches), and,
 * when a united case exists, that united case's regular payments. Cell text comes from
 * PreviewGetDictionary property bags looked up by display label and is HTML-encoded; each database
 * read overwrites CaseInfoIndex.counterStatus.
 */
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    /// <summary>
    /// Holds no fields of its own; each call rebuilds everything from the database and writes only
    /// the shared CaseInfoIndex.counterStatus.
    /// </summary>
    public class PaymentsToMasavPage
    {
        /// <summary>
        /// One bucket of the monthly summary: PaymentMonth keeps the full PaymentDate of the first
        /// payment seen in that month and year, and TotalToMonth sums the matching request amounts.
        /// </summary>
        private class TotalSumToMohth
        {
            public DateTime PaymentMonth
            {
                get;
                set;
            }
            public double TotalToMonth
            {
                get;
                set;
            }
        }
        /// <summary>
        /// Regular payments come first, then returned payments, then the united-case part; each
        /// part is an independent HTML block, so a part with nothing to show adds an empty string
        /// or, for the regular part, tables holding only their header rows.
        /// </summary>
        public string GetPaymentsToMasavPage(string hozlapCaseNum, string licId)
        {
            string result = String.Empty;
            result = CreateHtmlByCaseNumber(hozlapCaseNum, licId, false) + CreateHtmlByCaseNumber(hozlapCaseNum, licId, true);
            result += CreateHtmlUnitedCase(hozlapCaseNum, licId);

            return result;
        }

        /// <summary>
        /// The query in GetAllEntityByCaseID depends only on licId and the flag; hozlapCaseNum is
        /// used only afterwards, by the renderer, to filter requests. The flag picks both which
        /// stored entity type is loaded and which renderer builds the HTML.
        /// </summary>
        private string CreateHtmlByCaseNumber(string hozlapCaseNum, string licId, bool isReturnMasav = false)
        {
            StringBuilder sb = new StringBuilder();
            List<PreviewGetDictionary.EntityDB> EntityForCaseNumber = new List<PreviewGetDictionary.EntityDB>();

            EntityForCaseNumber = GetAllEntityByCaseID(licId, isReturnMasav);

            if (!isReturnMasav)
                sb.Append((CreateHtmlString(EntityForCaseNumber, hozlapCaseNum)));
            else
                sb.Append((CreateHtmlStringReturnedMasav(EntityForCaseNumber, hozlapCaseNum)));

            return sb.ToString();
        }

        /// <summary>
        /// A null or empty answer from GetUnitedCase means no united case and yields an empty
        /// string. Otherwise a heading with the encoded united case number is followed by that
        /// case's regular payments only, using the same license number, so the same rows are loaded
        /// again and filtered by the united case number instead.
        /// </summary>
        private string CreateHtmlUnitedCase(string hozlapCaseNum, string licId)
        {
            string html = String.Empty;
            UnitedCase unitedCase = new UnitedCase();
            var unitCaseNum = unitedCase.GetUnitedCase(hozlapCaseNum, licId);
            if (!String.IsNullOrEmpty(unitCaseNum))
            {
                html = String.Format("<div style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;margin-top:3%\"><h2 style=\"text-align:right;color: cornflowerblue;\">תיק איחוד {0}</h2></div>", HtmlText(unitCaseNum));
                html += CreateHtmlByCaseNumber(unitCaseNum, licId, false);
            }

            return html;
        }

        /// <summary>
        /// Reads every EntityDB row of the chosen entity type for the license, converting each
        /// through PreviewGetDictionary.ReaderToEntityObject; rows are not filtered by case at this
        /// stage.
        /// </summary>
        private List<PreviewGetDictionary.EntityDB> GetAllEntityByCaseID(string licId, bool isReturnMasav = false)
        {
            using (DataAccess dataAccess = new DataAccess())
            {
                var srtprgd = new PreviewGetDictionary();
                var exProceeding = new List<PreviewGetDictionary.EntityDB>();
                // Single quotes are doubled so a quote inside the license number stays inside the
                // SQL literal, e.g. O'Neil becomes O''Neil. A null licId stays null, and
                // String.Format renders it as an empty string, matching rows with an empty
                // LicenseNumber.
                var safeLicId = licId == null ? null : licId.Replace("'", "''");
                // The type filter is a full type name that must equal the EntityType column
                // exactly; the same stored string is later handed to Type.GetType when
                // deserializing.
                var dbReader = dataAccess.ExecuteReader(String.Format(@"SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl FROM EntityDB WHERE EntityType='{0}' AND LicenseNumber ='{1}'",
                    isReturnMasav ? "NetHozlapCommon.Model.Events.Entity.ReturnedPaymentsToMasav" : "NetHozlapCommon.Model.Events.Entity.PaymentsToMasav", safeLicId), 0);
                while (dbReader.Read())
                {
                    exProceeding.Add(srtprgd.ReaderToEntityObject(dbReader, false));
                }

                // Overwritten on each load, so after GetPaymentsToMasavPage finishes it holds the
                // row count of whichever query ran last, not a sum over the sections.
                CaseInfoIndex.counterStatus = exProceeding.Count();
                dbReader.Dispose(); dbReader = null;
                srtprgd.Dispose();
                return exProceeding;
            }
        }

        /// <summary>
        /// Sums RequestSum per calendar month of the payment's PaymentDate, counting only requests
        /// for hozlapCaseNum. Example: a payment dated 3 Jan with requests of 100 and 50 for the
        /// case and 70 for another case, plus a payment dated 20 Jan with a 30 request for the
        /// case, give one bucket with PaymentMonth 3 Jan and TotalToMonth 180. Buckets are created
        /// in first-seen order; the caller sorts them.
        /// </summary>
        private List<TotalSumToMohth> CreateListTotalMonthSum(List<PaymentsToMasav> payments, string hozlapCaseNum)
        {
            List<TotalSumToMohth> totalSumToMohths = new List<TotalSumToMohth>();

            payments.ForEach(m =>
            {
                m.ReceiptsList.ForEach(r =>
                {
                    r.PaymentRequestInfoList.ForEach(p =>
                    {
                        if (p.CaseDisplayIdentifier == hozlapCaseNum)
                        {
                            // Month and year are compared separately so January of different years
                            // falls into different buckets.
                            var currTSM = totalSumToMohths.FirstOrDefault(mym => mym.PaymentMonth.Month == m.PaymentDate.Month && mym.PaymentMonth.Year == m.PaymentDate.Year);
                            if (currTSM != null)
                                currTSM.TotalToMonth += p.RequestSum;
                            else
                                totalSumToMohths.Add(new TotalSumToMohth() { PaymentMonth = m.PaymentDate, TotalToMonth = p.RequestSum });
                        }
                    });
                });
            });

            return totalSumToMohths;
        }

        /// <summary>
        /// Renders the returned-payments table: deserializes every row as ReturnedPaymentsToMasav,
        /// keeps those with a request for the case, and writes one row per matching request, newest
        /// PaymentDate first.
        /// </summary>
        private string CreateHtmlStringReturnedMasav(List<PreviewGetDictionary.EntityDB> exProceeding, string hozlapCaseNum)
        {
            StringBuilder sb = new StringBuilder();
            PreviewGetDictionary srtprgd = new PreviewGetDictionary();
            List<KeyValuePair<string, string>> ls = new List<KeyValuePair<string, string>>();
            List<ReturnedPaymentsToMasav> payments = new List<ReturnedPaymentsToMasav>();

            foreach (PreviewGetDictionary.EntityDB exe in exProceeding)
            {
                // Passing true makes Type.GetType throw rather than return null when the stored
                // type name cannot be resolved, and the cast below throws if the deserialized
                // object is of another type.
                var currObj = Helper.DesrializeJson(exe.Entity, Type.GetType(exe.EntityType, true));
                payments.Add((ReturnedPaymentsToMasav)currObj);
            }

            // A payment is kept once even when several of its requests match, by checking
            // PaymentIdentifier against those already kept; with requests A and B both for the
            // case, the payment is added on A and skipped on B.
            List<ReturnedPaymentsToMasav> paymentsByCaseNumber = new List<ReturnedPaymentsToMasav>();
            payments.ForEach(m =>
            {
                m.ReceiptsList.ForEach(r =>
                {
                    r.PaymentRequestInfoList.ForEach(x =>
                    {
                        if (x.CaseDisplayIdentifier == hozlapCaseNum)
                        {
                            if (paymentsByCaseNumber.FirstOrDefault(f => ((PaymentsToMasav)f).PaymentIdentifier == ((PaymentsToMasav)m).PaymentIdentifier) == null)
                                paymentsByCaseNumber.Add(m);
                        }
                    });
                });
            });

            // The section title is written before it is known whether any row matches; the
            // haveToContinue check at the end discards it together with the table.
            sb.Append(String.Format("<div dir=\"rtl\" style=\"width:98%;margin-right:35px;font-family:Arial;font-size:1em;float:right\"><h3 style=\"font-family:Arial; font-size:1.4em\">{0}</h3></div>"
                , "העברת מס\"ב מבוטלות מטעם הזוכה או בא כח זוכה"));

            sb.Append("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;margin-bottom:20px;float:right\">");
            sb.Append("<table style=\"border: 1px solid gray; border-collapse: collapse; width: 98%;margin-right:35px\">");
            sb.Append(GetStringHeaderForTableReturnMasav());
            // Set only when a request for the case is written; if it stays false the whole
            // section, title included, is replaced by an empty string.
            bool haveToContinue = false;

            foreach (ReturnedPaymentsToMasav payment in paymentsByCaseNumber.OrderByDescending(m => m.PaymentDate))
            {
                // ls holds the payment-level labels and is not replaced inside the loops below, so
                // the status and cancellation-reason cells read payment fields while number and
                // amount come from the request bag ls2.
                ls = srtprgd.GetPropertyBag(payment, false, false, false, false);
                StringBuilder date = new StringBuilder();
                // The date cells are built once, from the first receipt, and date is then reused
                // unchanged to start the row of every matching request across all receipts of this
                // payment.
                bool isFirtRow = true;
                foreach (PaymentsToMasav.MasavReceiptInfo r in ((PaymentsToMasav)payment).ReceiptsList)
                {
                    if (isFirtRow)
                    {
                        date.Append("<tr style=\"vertical-align: top;\">");
                        // FirstOrDefault over KeyValuePair items returns a default pair when the
                        // label is absent, whose Value is null; HtmlText passes that through and
                        // the cell renders empty instead of failing.
                        date.Append(String.Format("<td style=\"border: 1px solid gray; \">{0}</td>", HtmlText(ls.FirstOrDefault(m => m.Key == "תאריך ביטול מס\"ב").Value)));
                        date.Append(String.Format("<td style=\"border: 1px solid gray; \">{0}</td>", HtmlText(ls.FirstOrDefault(m => m.Key == "תאריך חיוב").Value)));
                    }

                    isFirtRow = false;
                    foreach (PaymentsToMasav.MasavReceiptInfo.PaymentRequestInfo p in r.PaymentRequestInfoList.Where(m => m.CaseDisplayIdentifier == hozlapCaseNum))
                    {
                        haveToContinue = true;
                        sb.Append(date.ToString());
                        var ls2 = srtprgd.GetPropertyBag(p, false, false, false, false);
                        sb.Append(String.Format("<td style=\"border: 1px solid gray; \">{0}</td>", HtmlText(ls2.FirstOrDefault(m => m.Key == "מספר שובר /דרישת תשלום").Value)));
                        sb.Append(String.Format("<td style=\"border: 1px solid gray; \">{0}</td>", HtmlText(ls2.FirstOrDefault(m => m.Key == "סכום שובר  /דרישת תשלום").Value)));
                        sb.Append(String.Format("<td style=\"border: 1px solid gray; \">{0}</td>", HtmlText(ls.FirstOrDefault(m => m.Key == "סטאטוס עדכני של הוראת התשלום").Value)));
                        sb.Append(String.Format("<td style=\"border: 1px solid gray; \">{0}</td>", HtmlText(ls.FirstOrDefault(m => m.Key == "סיבה לביטול מס\"ב").Value)));
                        sb.Append(String.Format("<td style=\"border: 1px solid gray; \">{0}</td>", HtmlText(payment.MasavReturnReasonDesc)));
                    }
                    sb.Append("</tr>");
                }
            }

            sb.Append("</table>");
            sb.Append("</div>");
            srtprgd.Dispose();

            if (!haveToContinue)
                return String.Empty;

            return sb.ToString();
        }

        /// <summary>
        /// Renders the regular payments: after the same deserialize-and-keep-once filtering as the
        /// returned renderer, it writes a narrow monthly-total table and then a detail table, both
        /// unconditionally, so a case with no matching payments still gets the two header rows.
        /// </summary>
        private string CreateHtmlString(List<PreviewGetDictionary.EntityDB> exProceeding, string hozlapCaseNum)
        {
            StringBuilder sb = new StringBuilder();
            PreviewGetDictionary srtprgd = new PreviewGetDictionary();
            List<KeyValuePair<string, string>> ls = new List<KeyValuePair<string, string>>();
            List<PaymentsToMasav> payments = new List<PaymentsToMasav>();

            foreach (PreviewGetDictionary.EntityDB exe in exProceeding)
            {
                var currObj = Helper.DesrializeJson(exe.Entity, Type.GetType(exe.EntityType, true));
                payments.Add((PaymentsToMasav)currObj);
            }

            List<PaymentsToMasav> paymentsByCaseNumber = new List<PaymentsToMasav>();
            payments.ForEach(m =>
            {
                m.ReceiptsList.ForEach(r =>
                {
                    r.PaymentRequestInfoList.ForEach(x =>
                    {
                        if (x.CaseDisplayIdentifier == hozlapCaseNum)
                        {
                            if (paymentsByCaseNumber.FirstOrDefault(f => f.PaymentIdentifier == m.PaymentIdentifier) == null)
                                paymentsByCaseNumber.Add(m);
                        }
                    });
                });
            });

            // Totals are computed from the kept payments, but only requests for this case are
            // summed, so amounts for other cases carried on a shared payment are left out.
            List<TotalSumToMohth> totalSumToMohths = CreateListTotalMonthSum(paymentsByCaseNumber, hozlapCaseNum);
            sb.Append("<div dir=\"rtl\" style=\"width:25%;font-family:Arial;font-size:1em;margin-bottom:20px;float:right\">");
            sb.Append("<table style=\"border: 1px solid gray; border-collapse: collapse; width: 98%;margin-right:35px\">");
            sb.Append(GetStringHeaderForTotalSumToMonth());
            // Sorting by each bucket's stored first date orders whole months newest first, since
            // all dates in one bucket share month and year.
            foreach (var ts in totalSumToMohths.OrderByDescending(m => m.PaymentMonth).ToList())
            {
                sb.Append("<tr style=\"vertical-align: top;\">");
                // The custom format gives month and four-digit year, e.g. 03/2021; the slash is
                // replaced by the current culture's date separator.
                sb.Append(String.Format("<td style=\"border: 1px solid gray; \">{0}</td>", ts.PaymentMonth.ToString("MM/yyyy")));
                // Grouped with two decimals, e.g. 1234.5 becomes 1,234.50 under a culture using
                // comma grouping and a period decimal point.
                sb.Append(String.Format("<td style=\"border: 1px solid gray; \">{0}</td>", ts.TotalToMonth.ToString("#,0.00")));
                sb.Append("</tr>");
            }
            sb.Append("</table>");
            sb.Append("</div>");

            sb.Append("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;margin-bottom:20px;float:right\">");
            sb.Append("<table style=\"border: 1px solid gray; border-collapse: collapse; width: 98%;margin-right:35px\">");
            sb.Append(GetStringHeaderForTable());
            foreach (PaymentsToMasav payment in paymentsByCaseNumber.OrderByDescending(m => m.PaymentDate))
            {
                // ls is reassigned below from payment to receipt to request to procedure bags, so
                // each lookup reads whichever object was bagged most recently.
                ls = srtprgd.GetPropertyBag(payment, false, false, false, false);
                StringBuilder date = new StringBuilder();
                // As in the returned renderer, the date and name cells come from the first receipt
                // only and are prefixed to every matching request row of this payment.
                bool isFirtRow = true;
                foreach (PaymentsToMasav.MasavReceiptInfo r in payment.ReceiptsList)
                {
                    if (isFirtRow)
                    {
                        date.Append("<tr style=\"vertical-align: top;\">");
                        // Every request row repeats these cells, so each cell spans one row.
                        date.Append(String.Format("<td style=\"border: 1px solid gray; \" rowspan=\"{1}\">{0}</td>", HtmlText(ls.FirstOrDefault(m => m.Key == "תאריך חיוב").Value), 1));
                        date.Append(String.Format("<td style=\"border: 1px solid gray; \" rowspan=\"{1}\">{0}</td>", HtmlText(ls.FirstOrDefault(m => m.Key == "שם פרטי של הזוכה").Value + " " + ls.FirstOrDefault(m => m.Key == "שם משפחה של הזוכה").Value), 1));
                    }

                    isFirtRow = false;
                    ls = srtprgd.GetPropertyBag(r, false, false, false, false);
                    // The charge-type cell is built once per receipt and repeated on each of that
                    // receipt's matching request rows.
                    string firstArr = String.Format("<td style=\"border: 1px solid gray; \" rowspan=\"{1}\">{0}</td>", HtmlText(ls.FirstOrDefault(m => m.Key == "סוג חיוב").Value), 1);
                    foreach (PaymentsToMasav.MasavReceiptInfo.PaymentRequestInfo p in r.PaymentRequestInfoList.Where(m => m.CaseDisplayIdentifier == hozlapCaseNum))
                    {
                        sb.Append(date.ToString());
                        sb.Append(firstArr);
                        ls = srtprgd.GetPropertyBag(p, false, false, false, false);
                        sb.Append(String.Format("<td style=\"border: 1px solid gray; \" rowspan=\"{1}\">{0}</td>", HtmlText(ls.FirstOrDefault(m => m.Key == "סוג שובר").Value), 1));
                        sb.Append(String.Format("<td style=\"border: 1px solid gray; \" rowspan=\"{1}\">{0}</td>", HtmlText(ls.FirstOrDefault(m => m.Key == "מספר תיק").Value), 1));
                        sb.Append(String.Format("<td style=\"border: 1px solid gray; \" rowspan=\"{1}\">{0}</td>", HtmlText(ls.FirstOrDefault(m => m.Key == "סכום שובר  /דרישת תשלום").Value), 1));
                        sb.Append(String.Format("<td style=\"border: 1px solid gray; \" rowspan=\"{1}\">{0}</td>", HtmlText(ls.FirstOrDefault(m => m.Key == "מספר שובר /דרישת תשלום").Value), 1));

                        // Link text is built as "kl:" + case identifier + "&&", and then each
                        // non-empty SourceCaseSequenceNum is appended for its own link only. For
                        // example, sequences 5 and 7 give "kl:X&&5" and then "kl:X&&7".
                        var currCsi = "kl:" + p.CaseDisplayIdentifier + "&&";
                        sb.Append("<td style=\"border:1px solid gray\"><table>");
                        foreach (PaymentsToMasav.MasavReceiptInfo.PaymentRequestInfo.InfoOrderOrExePro infoOOAExP in p.InfoOrderOrExeProList)
                        {
                            // Procedures without a SourceCaseSequenceNum get no link row; a
                            // request whose list holds none of them gets an empty inner table
                            // cell.
                            if (!String.IsNullOrEmpty(infoOOAExP.SourceCaseSequenceNum))
                            {
                                ls = srtprgd.GetPropertyBag(infoOOAExP, false, false, false, false);
                                var link = currCsi + infoOOAExP.SourceCaseSequenceNum;
                                sb.Append("<tr style=\"vertical-align: top;\"><td>");
                                // The href is HTML-encoded, so the "&&" reaches the markup as
                                // "&amp;&amp;".
                                sb.Append(String.Format("<a href=\"{1}\">{0}</a>", HtmlText(ls.FirstOrDefault(m => m.Key == "מספר הליך").Value), HtmlText(link)));
                                sb.Append("</td></tr>");
                            }
                        }

                        sb.Append("</table></td>");
                    }
                    sb.Append("</tr>");
                }

            }

            sb.Append("</table>");
            sb.Append("</div>");
            srtprgd.Dispose();
            return sb.ToString();
        }

        /// <summary>
        /// Header for the monthly summary; its two columns match the month and total cells written
        /// for each bucket.
        /// </summary>
        private string GetStringHeaderForTotalSumToMonth()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<tr style=\"background-color:#07c;color:white;vertical-align: top\">");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">חודש</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">סכום</th>");
            sb.Append("</tr>");
            return sb.ToString();
        }

        /// <summary>
        /// These eight columns must stay in step with the eight cells CreateHtmlString writes per
        /// request row: two from date, one charge type, four from the request bag, then the
        /// procedure-link cell.
        /// </summary>
        private string GetStringHeaderForTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<tr style=\"background-color:#07c;color:white;vertical-align: top\">");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">תאריך</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">זוכה</th>");
            sb.Append("<th style=\"border: 1px solid gray;text-align:right;padding-bottom:5px\">סוג חיוב</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">סוג שובר</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">מספר תיק</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">סכום</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">מספר שובר  </th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">מספר הליך </th>");
            sb.Append("</tr>");
            return sb.ToString();
        }

        /// <summary>
        /// These seven columns must stay in step with the seven cells CreateHtmlStringReturnedMasav
        /// writes per request row: two date cells followed by five request and payment cells.
        /// </summary>
        private string GetStringHeaderForTableReturnMasav()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<tr style=\"background-color:#07c;color:white;vertical-align: top\">");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">תאריך ביטול</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">תאריך</th>");
            sb.Append("<th style=\"border: 1px solid gray;text-align:right;padding-bottom:5px\">מספר שובר</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">סכום</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">סטאטוס</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">סיבה לביטול מס\"ב</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px\">תאור</th>");
            sb.Append("</tr>");
            return sb.ToString();
        }

        /// <summary>
        /// WebUtility.HtmlEncode escapes characters such as &lt;, &gt;, &amp; and quotes; null or
        /// empty input comes back unchanged, and String.Format prints a null argument as an empty
        /// string.
        /// </summary>
        private static string HtmlText(string value)
        {
            return WebUtility.HtmlEncode(value);
        }
    }
}
