/*
 * Builds sample OpenCase requests and writes them as XML files for inspection. Test creates a
 * request with fixed header and common case values. Each Test* method calls it with a type name,
 * attaches the matching type-specific detail to the message, fills a few fields, and passes the
 * result to WriteXML, which serializes it, writes the file and opens it. The constructor must
 * create RequestHeader and Message, because Test sets their members through nested initializers
 * rather than assigning new objects.
 */
namespace NetHozlapCommon.Model.OpenCase
{
    using System.IO;
    using System.Xml.Serialization;
    using NetHozlapCommon.Shared;

    [XmlType("OpenCase")]
    public class BaseOpenCase
    {
        public BaseRequestHeader RequestHeader { get; set; }
        public BaseMessage Message { get; set; }

        public BaseOpenCase()
        {
            RequestHeader = new BaseRequestHeader();
            Message = new BaseMessage();
        }

        public static void TestTollRodeCaseDetail()
        {
            var open1 = Test("TollRodeCaseDetail");
            open1.Message.TollRodeCaseDetail = new BaseTollRodeCaseDetail();
            open1.Message.TollRodeCaseDetail.DebitAnnouncementMode = "8787";
            // ConclusiveDate is set to an empty string rather than left null, so it is written as
            // an empty element instead of being omitted.
            open1.Message.TollRodeCaseDetail.ConclusiveDate = "";
            WriteXML(open1, "TollRodeCaseDetail");
        }

        public static void TestVerdictCaseDetail()
        {
            var open1 = Test("VerdictCaseDetail");
            open1.Message.VerdictCaseDetail = new BaseVerdictCaseDetail();
            // NewCourtIdentification and the other nodes are dereferenced right after
            // construction, so this relies on the BaseVerdictCaseDetail constructor creating them.
            open1.Message.VerdictCaseDetail.NewCourtIdentification.NewCourtCaseTypeId = "14";
            open1.Message.VerdictCaseDetail.NewCourtIdentification.NewCourtCaseNumber = "12";
            open1.Message.VerdictCaseDetail.NewCourtIdentification.NewCourtCaseMonth = "12";
            open1.Message.VerdictCaseDetail.NewCourtIdentification.NewCourtCaseYear = "1990";
            // Empty strings, unlike nulls, still produce elements, so the old and external
            // identifiers appear in the output with no content.
            open1.Message.VerdictCaseDetail.OldCourtIdentification.OldCourtCaseCourtId = "";
            open1.Message.VerdictCaseDetail.OldCourtIdentification.OldCourtCaseTypeId = "";
            open1.Message.VerdictCaseDetail.OldCourtIdentification.OldCourtCaseYear = "";
            open1.Message.VerdictCaseDetail.OldCourtIdentification.OldCourtCaseNumber = "";
            open1.Message.VerdictCaseDetail.ExternalCourtIdentification.ExternalCaseTypeID = "";
            open1.Message.VerdictCaseDetail.ExternalCourtIdentification.ExternalCaseNumber = "";
            open1.Message.VerdictCaseDetail.DecisionDate = "2013-12-15";
            open1.Message.VerdictCaseDetail.NotificationDate = "2013-12-16";
            open1.Message.VerdictCaseDetail.IsFeeExemptionGranted = "1";
            open1.Message.VerdictCaseDetail.IsVerdictPredefineAnnouncement = "1";
            open1.Message.VerdictCaseDetail.IsCourtTempSeizure = "1";
            open1.Message.VerdictCaseDetail.VerdictDetails = "";
            WriteXML(open1, "VerdictCaseDetail");
        }

        public static void TestCheckCaseDetail()
        {
            var open1 = Test("CheckCaseDetail");
            open1.Message.CheckCaseDetail = new BaseCheckCaseDetail();
            open1.Message.CheckCaseDetail.AuthorizedCourtId = "30";
            open1.Message.CheckCaseDetail.ObjectionExplanation = "";
            WriteXML(open1,"CheckCaseDetail");
        }

        public static void TestLimitedAmountCaseDetail()
        {
            var open1 = Test("LimitedAmountCaseDetail");
            open1.Message.LimitedAmountCaseDetail = new BaseLimitedAmountCaseDetail();
            open1.Message.LimitedAmountCaseDetail.ProsecutionIssue = "rr";
            open1.Message.LimitedAmountCaseDetail.WarningDeliveryDate = "2013-11-15";
            open1.Message.LimitedAmountCaseDetail.ProsecutionStatementDesc = "rr";
            WriteXML(open1, "LimitedAmountCaseDetail");
        }

        /// <summary>
        /// Returns a request whose Message.Type is typeName and whose CaseDetail holds fixed sample
        /// values; the caller attaches the matching detail. No file is written here.
        /// </summary>
        public static BaseOpenCase Test(string typeName)
        {
            // Initializers of the form X = { ... } set properties on objects the constructors
            // already made and add to their existing lists. If BaseOpenCase, BaseMessage,
            // BaseCaseDetail or LawyerDetailsNode stopped creating RequestHeader, Message,
            // CaseDetail, Documents, LawyerDetails or the bank nodes, this would throw a
            // NullReferenceException. Documents get only a type ID; their DocumentEnvelope stays
            // null and is not serialized.
            var b = new BaseOpenCase
            {
                RequestHeader = { RequestId = 0, UserType = "תז", UserId = "000000018" },
                Message =
                {
                    Type = typeName,
                    CaseDetail =
                    {
                        Lawyer_License_ID = "09999",
                        SourceCaseNumber = "19013",
                        UnitID = "17",
                        CaseTypeID = "7",
                        CreationDate = "2013-03-17T21:07:33.10",
                        PrivilegeID = "2",
                        Remarks = "string",
                        IsFeeExempt = 0,
                        IsShortPath = 0,
                        Documents =
                        {
                            new BaseCaseDetail.Document {DocumentTypeID = 266},
                            new BaseCaseDetail.Document {DocumentTypeID = 60},
                            new BaseCaseDetail.Document {DocumentTypeID = 268},
                            new BaseCaseDetail.Document {DocumentTypeID = 269},
                        },
                        LawyerDetails =
                        {
                                LicenseNumber = "09999",
                                StreetName = "רחוב הדוגמה 1",
                                CityID =  "5000",
                                ZipCode = "12345",
                                MailBox = "451",
                                Recipient = "recip",
                                PowerOfAttorneyIsAttached = 0,
                                PowerOfAttorneyIsDeposited = 1,
                                Telephone = "035550100",
                                WinnerBankDetail =
                                {
                                    BankID = "10",
                                    BankBranchID = "757",
                                    AccountNumber = "0001234567"
                                },
                                BillingBankAccountDetails =
                                {
                                    BankID = "12",
                                    BankBranchID = "574",
                                    AccountNumber = "54375"
                                }
                        }
                    }
                }
            };

            return b;
        }

        /// <summary>
        /// Serializes through Helper.Serialze, writes the text to Name plus .xml in a fixed folder,
        /// then hands the path to Process.Start. StreamWriter creates or overwrites the file and
        /// throws if the folder does not exist.
        /// </summary>
        static void WriteXML(BaseOpenCase obj,string Name)
        {
            string DataToXML = Helper.Serialze(obj);

            string FileName = Path.Combine(@"C:/Users/Owner/Desktop/OpenCase", Name + ".xml");

            StreamWriter writer1 = new StreamWriter(FileName);
            writer1.Write(DataToXML);
            writer1.Close();
            writer1.Dispose();

            System.Diagnostics.Process.Start(FileName);
        }
    }
}
