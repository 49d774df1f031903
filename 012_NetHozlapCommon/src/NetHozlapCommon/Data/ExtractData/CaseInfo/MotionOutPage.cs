/*
 * Renders a Hebrew right-to-left HTML status page of the MotionOut requests sent for one license
 * in the last 30 days. GetMotionOutStatusList loads the rows through GetMotioOut and passes them
 * to GetHtmlStringByObject. The renderer colors each row by ResponseFlagType and looks up the
 * motion type name in SysTable. Error texts of rejected requests go through ConvertErrorMessage,
 * which tests a fixed sequence of patterns and rewrites the message into guidance for the user,
 * drawing on errorMessageDic, elementEngToHebrew and the City lookup. A failure while loading
 * falls back to an empty list, and a failure while converting falls back to the original message.
 */
namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;
    using NetHozlapCommon.Data.SysTable;
    using NetHozlapCommon.Model.DbModel;
    using NetHozlapCommon.Shared;

    public class MotionOutPage
    {
        /// <summary>
        /// Loads the requests of the last 30 days and renders them. When there are none, the page
        /// holds only the license heading.
        /// </summary>
        public string GetMotionOutStatusList(string licId)
        {
            var sb = new StringBuilder();

            List<MotionOutModel> tX = GetMotioOut(licId);

            return this.GetHtmlStringByObject(licId, tX);
        }

        private string GetHtmlStringByObject(string licId, List<MotionOutModel> files)
        {
            var sb = new StringBuilder();

            sb.Append("<!DOCTYPE html>");
            sb.Append("<html>");
            sb.Append("<head>");
            sb.Append("<meta charset=\"utf-8\">");
            sb.Append("</head>");
            sb.Append("<body>");

            sb.Append("<div dir=\"rtl\" style=\"width:98%;  font-family:Arial;font-size:1em;margin-bottom:10px\">");
            sb.Append(string.Format("<h3>רשיון {0}</h3>", licId));
            sb.Append("</div>");
            if (files.Count == 0)
            {
                return sb.ToString();
            }
            sb.Append("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;margin-bottom:20px;float:right\">");

            sb.Append("<div style=\"width:80%;float:right\">");
            sb.Append("<table style=\"border: 1px solid gray; border-collapse: collapse; width: 100%;\">");

            //Headers
            sb.Append(this.GetStringHeaderForTable());

            // Rows are grouped by CaseHozlap, and within a case the newest request comes first.
            foreach (
                MotionOutModel item in
                    files.OrderBy(m => m.CaseHozlap).ThenByDescending(m => m.DateCreated))
            {
                // ResponseFlagType -1 gives a pink row and 1 a green row. Any other value leaves
                // the background transparent.
                sb.Append(
                    $"<tr style=\"vertical-align: top;background-color:{(item.ResponseFlagType == -1 ? "#FFC2D6" : item.ResponseFlagType == 1 ? "#CCFFCC" : "transparent")}\">");
                sb.Append(string.Format("<td style=\"border: 1px solid gray; \">{0}</td>", item.CaseHozlap));
                sb.Append(
                    $"<td style=\"border: 1px solid gray; \">{item.DateCreated.ToString("dd/MM/yyyy")}</td>");

                // Motion type 0 leaves the cell empty. Any other ID is looked up by key in
                // SysTable.MotionType.motionType.
                sb.Append(string.Format("<td style=\"border: 1px solid gray; \">{0}</td>",
                    item.MotionTypeID == 0
                        ? ""
                        : SysTable.MotionType.motionType.FirstOrDefault(m => m.Key == item.MotionTypeID).Value));

                // -1 shows the converted error text, 1 a fixed success text, and any other value a
                // fixed text saying the request was sent and awaits an answer.
                sb.Append(
                    string.Format(
                        "<td style=\"border: 1px solid gray; \">{0}</td>",
                        item.ResponseFlagType == -1
                            ? ConvertErrorMessage(item.ErrorMessage, item.MotionTypeID)
                            : item.ResponseFlagType == 1
                                ? "בקשה נקלטה בהצלחה"
                                : "הבקשה נשלחה ,ממתינה לתשובה"));
                sb.Append("</tr>");
            }

            sb.Append("</table>");
            sb.Append("</div>");
            sb.Append("</div>");
            sb.Append("</body>");
            sb.Append("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// The window runs from midnight thirty days before today to midnight today, with each
        /// bound formatted by Helper.ToMsSqlDate.
        /// </summary>
        private List<MotionOutModel> GetMotioOut(string licId)
        {
            var toDate = DateTime.Now.Date;
            var fromDate = toDate.AddDays(-30);
            var toRet = new List<MotionOutModel>();

            // Any failure, including one in the query, is logged and returns a new empty list,
            // discarding the rows read so far.
            try
            {
                using (var dal = new DataAccess())
                {
                    // Single quotes are doubled so the license value stays inside its quoted SQL
                    // literal.
                    string safeLicId = licId?.Replace("'", "''");
                    SqlDataReader dr = dal.ExecuteReader(
                        $@"SELECT ResponseFlagType,ErrorMessage,MotionTypeID,CaseHozlap,DateCreated FROM MotionOut WHERE  
                                                                                LicenseNumber='{safeLicId}' AND  DateCreated BETWEEN '{Helper.ToMsSqlDate(fromDate)}' AND '{
                                Helper.ToMsSqlDate(toDate)
                            }'");
                    while (dr.Read())
                    {
                        toRet.Add(new MotionOutModel
                        {
                            ResponseFlagType = Helper.nzInt(dr["ResponseFlagType"]),
                            ErrorMessage = Helper.nzStr(dr["ErrorMessage"]),
                            DateCreated = Helper.nzDateTime(dr["DateCreated"]),
                            MotionTypeID = Helper.nzInt(dr["MotionTypeID"]),
                            CaseHozlap = Helper.nzStr(dr["CaseHozlap"])
                        });
                    }

                    dr.Dispose();
                    dr = null;
                }

                return toRet;
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                return new List<MotionOutModel>();
            }
        }

        private string GetStringHeaderForTable()
        {
            var sb = new StringBuilder();

            sb.Append("<tr style=\"background-color:#07c;color:white;vertical-align: top\">");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px;width:10%\">מספר תיק</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px;width:10%\">תאריך</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px;width:20%\">שם הבקשה</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px;width:60%\">הודעה</th>");
            sb.Append("</tr>");


            return sb.ToString();
        }

        /// <summary>
        /// Exact-match table from the space-trimmed incoming error text to the guidance shown in
        /// its place. ConvertErrorMessage consults it only after every pattern check has failed.
        /// </summary>
        private Dictionary<string, string> errorMessageDic = new Dictionary<string, string>
        {
            {"לא הועבר שדה חובה : Message/MotionCreditorMoneySeizure/SeizureSum", "לא הוקלד שדה חובה: סכום לעיקול"},
            {
                "לא הועבר שדה חובה : Message/MotionThirdPartySeizure/HolderAddress/ZipCode",
                "לא הוקלד שדה חובה: מיקוד"
            },
            {
                "בעיקול משכורת חובה להזין סכום בשדה MonthlyPayment",
                "בעיקול משכורת חובה להזין סכום בשדה: סכום חודשי"
            },
            {
                "לא הועבר שדה חובה : Message/MotionHabeasCorpus/Address//CityID",
                "לא הוקלד שדה חובה: יישוב"
            },
            {
                "לא הועבר שדה חובה : Message/LimitationTypes/LimitationTypeId",
                "לא הוקלד שדה חובה: סמן הגבלה אחת או יותר"
            },
            {"לא הועבר שדה חובה : CaseDebtor/ZipCode", "בפרטי החייב לא הועבר שדה חובה : מיקוד"},
            {
                "על נתוני החשבון לחיוב שהוזנו להיות מוגדרים במאגר באי כוח, לב\"כ אשר הוגדר כמבקש הבקשה",
                "שים לב! הקלדת בתוכנת ליגל חשבון בנק שונה מזה שדווחת בכילים שלובים. המידע חייב להיות זהה על מנת להגיש בקשות בתקשורת."
            },
            {
                "לא הועבר שדה חובה : WinCases/StreetName",
                "בנתונים של הזוכה לא הועבר שדה חובה : שם של הכתובת"
            },
            {
                "לא ניתן להזין שם פרטי לחברה",
                "ניסית לפתוח תיק כאשר שם החברה מוקלד בשדה השגוי בתוכנת ליגל. נא הקלד את שם החברה בשדה 'שם משפחה' והגש שוב."
            },
            {"Notification Date Value Not Exist", "לא הוקלד שדה חובה: תאריך המצאה לחייב"},
            {"לא הועבר שדה חובה : WinCases/ZipCode", "בנתונים של הזוכה לא הוקלד שדה חובה: מיקוד"},
            {
                "PromissoryNoteCheckNumber ערך לא חוקי בשדה ",
                "שים לב! הקלדת מספר שיק או שטר שאינם חוקיים. בדוק ותקן והגש שוב"
            },
            {"לא ניתן להזין תאריך עתידי בשדה FundsCase/FromDate", "לא ניתן להזין תאריך עתידי בשדה: מתאריך"},
            {
                "לא הועבר שדה חובה : Message/LimitedAmountCaseDetail/WarningTransmissionDate",
                "לא הוקלד שדה חובה: מועד משלוח ההתראה"
            },
            {
                "לא ניתן להזין תאריך עתידי בשדה CalculationRules/FromDate",
                "שים לב: הקלדת תאריך עתידי לקרן החוב (שטר שיק וכו'). בדוק ותקן והגש שוב"
            }
        };

        /// <summary>
        /// Maps element and data type names taken from validation errors to Hebrew labels.
        /// GetErrorElement shows names not listed here unchanged.
        /// </summary>
        private Dictionary<string, string> elementEngToHebrew = new Dictionary<string, string>
        {
            {"ZipCode", "מיקוד"},
            {"OrderCancellationSum", "סכום למאסר"},
            {"AccountNumber", "מספר חשבון בנק"},
            {"CaseNumber", "מספר תיק"},
            {"DecreaseSum", "סכום להקטנה"},
            {"IdentificationFromSystem", "מספר זיהוי מהמערכת"},
            {"OriginalSittingDate", "מועד הדיון שעה"},
            {"XsdDateTime", "תאריך"},
            {"Decimal", "מספר עשרוני"},
            {"Int32", "מספר שלם"}
        };

        /// <summary>
        /// Checks run in a fixed order and the first match decides the result, so a message
        /// matching several patterns gets the earliest handling. Null or empty input is returned
        /// unchanged. Any exception, such as a split that yields too few parts, returns the
        /// original message.
        /// </summary>
        public string ConvertErrorMessage(string errorMessage, int motionTypeID = 0)
        {
            try
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    return errorMessage;
                }

                // For the missing mandatory documents message, the document types linked to this
                // motion type are looked up. Their descriptions are appended in parentheses,
                // separated by commas. With no linked types the message is returned as it is.
                if (errorMessage.Trim(' ') == "לא צורפו כל מסמכי החובה לסוג הבקשה")
                {
                    // Several pairs may share the motion type key, so all matching pairs are kept.
                    // Their values are then matched against the keys of
                    // SysTable.DocumentType.documentType.
                    var docIDs = SysTable.MotionDocType.motionDocType.Where(m => m.Key == motionTypeID).ToList();

                    if (docIDs.Count() > 0)
                    {
                        var docDesc = SysTable.DocumentType.documentType
                            .Where(m => docIDs.Select(d => d.Value).ToList().Contains(m.Key)).ToList();
                        return errorMessage + " ( " +
                                string.Join(",",
                                    docDesc.Select(m => m.Value).ToArray()) + " )";
                    }

                    return errorMessage;
                }

                // A validation error is expected in three parts separated by '-'. For a first part
                // such as "The 'ZipCode' element is invalid", the text between the first pair of
                // apostrophes, ZipCode, becomes the field name. The second part gives the entered
                // value the same way. The third part is split on spaces, and its second-to-last
                // word, such as Int32 in "not a valid Int32 value.", is the expected type. Known
                // names are translated through elementEngToHebrew.
                if (errorMessage.IndexOf("element is invalid") != -1)
                {
                    var splitSentences =
                        errorMessage.Split('-').ToList();


                    string element = this.GetErrorElement(splitSentences[0].Trim(' '), 1, '\'');
                    string currentElement = this.GetErrorElement(splitSentences[1].Trim(' '), 1, '\'');
                    string shouldBeError = this.GetErrorElement(
                        splitSentences[2].Trim(' '),
                        2,
                        ' ',
                        true);

                    return
                        "שים לב!! טעית במילוי פרטי הבקשה." +
                        $" הערך '{currentElement}'" + $" שהזנת בשדה '{element}' לא חוקי," +
                        $" הערך אמור להיות '{shouldBeError}'";
                }

                // Messages saying something already exists in the system are told apart by whether
                // they mention a case number or a request ID. Each keeps the original text and
                // appends advice.
                if (errorMessage.IndexOf("קיים במערכת") != -1 && errorMessage.IndexOf("מספר תיק") != -1)
                {
                    return errorMessage +
                            " ניסית לפתוח תיק בפעם השנייה, לאחר סגירה טכנית או סגירה על ידי רשם." +
                            " מערכת כלים שלובים מחייבת אותך לפתוח תיק חדש בתוכנת ליגל, על מנת להגיש את פתיחת התיק" +
                            " עם פרטים שכבר נסגרו בעבר. נא פתח תיק חדש ומלא מידע והגש מחדש";
                }

                if (errorMessage.IndexOf("קיים במערכת") != -1 && errorMessage.IndexOf("מזהה בקשה") != -1)
                {
                    return errorMessage + " נא לפנות לתמיכת תכני ליגל לבירור.";
                }

                // A mention of the rt_City or dt_OrganizationUnit list replaces the whole message
                // with a fixed text saying nothing was chosen from that list.
                if (errorMessage.IndexOf("rt_City") != -1)
                {
                    return "לא נבחר יישוב מהרשימה של הבקשה";
                }

                if (errorMessage.IndexOf("dt_OrganizationUnit") != -1)
                {
                    return "לא נבחר לשכת הוצל\"פ מהרשימה של הבקשה";
                }

                // For a city mismatch, the last space-separated word is taken as a city ID and
                // looked up through City. Every occurrence of that word in the message is then
                // replaced by the lookup result.
                if (errorMessage.IndexOf("אינו תואם ליישוב") != -1)
                {
                    string[] _sArrayTemp = errorMessage.Split(' ');
                    using (var cityDal = new City(true))
                    {
                        string _wrongCity = _sArrayTemp[_sArrayTemp.Count() - 1].Trim(' ');
                        string _rightCity = cityDal.GetCityByID(_wrongCity);
                        return errorMessage.Replace(_wrongCity, _rightCity);
                    }
                }


                // Only an exact match on the space-trimmed text counts. A miss returns a default
                // pair whose Key is null, which is how it is detected.
                var resultErrorMessage = this.errorMessageDic.FirstOrDefault(m => m.Key == errorMessage.Trim(' '));

                if (resultErrorMessage.Key != null)
                {
                    return resultErrorMessage.Value;
                }

                return errorMessage;
            }
            catch (Exception)
            {
                return errorMessage;
            }
        }

        /// <summary>
        /// Splits str on splitChar and takes the piece at index id, or the id-th piece from the end
        /// when isBeforeLastID is set; with id 2 that is the second-to-last piece. Splitting "The
        /// 'ZipCode' element" on apostrophes gives three pieces, and index 1 is ZipCode, returned
        /// as its Hebrew label. An index outside the pieces throws, and ConvertErrorMessage catches
        /// it.
        /// </summary>
        private string GetErrorElement(string str, int id, char splitChar, bool isBeforeLastID = false)
        {
            var errorSentences =
                str.Split(splitChar).ToList();
            string elementKey = isBeforeLastID
                ? errorSentences[errorSentences.Count() - id]
                : errorSentences[id];
            var resultElement = this.elementEngToHebrew.FirstOrDefault(
                m => m.Key == elementKey);

            // A name missing from elementEngToHebrew gives a default pair with a null Key, so the
            // raw piece is returned.
            if (string.IsNullOrEmpty(resultElement.Key))
            {
                return elementKey;
            }

            return resultElement.Value;
        }
    }
}
