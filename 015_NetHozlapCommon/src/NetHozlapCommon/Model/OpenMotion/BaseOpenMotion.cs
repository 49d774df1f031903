/*
 * Top-level request object that wraps a request header and a message, plus helpers that build
 * sample requests of it. The constructor creates the header and message up front so callers can
 * assign their fields directly. Test fills a sample with a parent case, lawyer account, one
 * applicant, subject details and a third-party seizure section, serializes it, writes it to
 * testXML.xml in the user's Personal folder and opens the file. BaseTest1 does the same for a
 * header alone, and TestNew builds the same sample as Test but returns it instead of writing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// The XML type name OpenMotion is used in place of the class name when this object is
    /// serialized.
    /// </summary>
    [XmlType("OpenMotion")]
    public class BaseOpenMotion
    {
        public BaseRequestHeader RequestHeader { get; set; }
        public BaseMessage Message { get; set; }
        public String xmlns { get; set; }

        /// <summary>
        /// Both members are created here because Test and TestNew write into RequestHeader and
        /// Message right after construction; without this those assignments would throw.
        /// </summary>
        public BaseOpenMotion()
        {
            this.RequestHeader = new BaseRequestHeader();
            this.Message = new BaseMessage();
        }
        #region
        public static void Test()
        {
            BaseOpenMotion BaseOpenMotion1 = new BaseOpenMotion();
            // RequestId 0 equals the int default, so this assignment leaves the value as it
            // already was.
            BaseOpenMotion1.RequestHeader.RequestId = 0;
            BaseOpenMotion1.RequestHeader.UserType = "תז";
            BaseOpenMotion1.RequestHeader.UserId = "000000018";

            // Message.MotionData is read but not created here, so this step needs it to be
            // non-null already; ParentCase and then InternalIdentification are created before
            // CaseID is set.
            BaseOpenMotion1.Message.MotionData.ParentCase = new BaseMotionData.ParentCaseNode();
            BaseOpenMotion1.Message.MotionData.ParentCase.InternalIdentification = new BaseMotionData.ParentCaseNode.InternalIdentificationNode();
            BaseOpenMotion1.Message.MotionData.ParentCase.InternalIdentification.CaseID = "128341";
            BaseOpenMotion1.Message.MotionData.IdentificationFromSystem = "42";
            BaseOpenMotion1.Message.MotionData.ProcessNumber = 0;
            BaseOpenMotion1.Message.MotionData.MotionTypeID = 3;
            BaseOpenMotion1.Message.MotionData.MotionName = "MotionNamr_0";
            BaseOpenMotion1.Message.MotionData.UnitProcessIn = 24;
            BaseOpenMotion1.Message.MotionData.Explanation = "Explanation_0";

            // LawyerDetails mixes types: BankID and BankBranchID are integers while the account
            // number is a string, which keeps its leading zeros.
            BaseOpenMotion1.Message.MotionData.LawyerDetails = new BaseMotionData.LawyerDetailsNode();
            BaseOpenMotion1.Message.MotionData.LawyerDetails.LawyerLegalEntityNumber = "10000";
            BaseOpenMotion1.Message.MotionData.LawyerDetails.BankID = 10;
            BaseOpenMotion1.Message.MotionData.LawyerDetails.BankBranchID = 869;
            BaseOpenMotion1.Message.MotionData.LawyerDetails.AccountNumber = "000123456";
            BaseOpenMotion1.Message.MotionData.LawyerDetails.AccountTypeID = 1;


            // Builds the chain Applicants, Applicant, CaseParty in that order, with one applicant
            // only; skipping any level makes the next line throw on a null link.
            BaseOpenMotion1.Message.MotionData.Applicants = new BaseMotionData.ApplicantsNode();
            BaseOpenMotion1.Message.MotionData.Applicants.Applicant = new BaseMotionData.ApplicantsNode.ApplicantNode();
            BaseOpenMotion1.Message.MotionData.Applicants.Applicant.CaseParty = new BaseMotionData.ApplicantsNode.ApplicantNode.CasePartyNode();
            BaseOpenMotion1.Message.MotionData.Applicants.Applicant.CaseParty.MotionPartyTypeID = 1;
            BaseOpenMotion1.Message.MotionData.Applicants.Applicant.CaseParty.MotionPartyID = 1;
            BaseOpenMotion1.Message.MotionData.Applicants.Applicant.CaseParty.MotionOrdinalNumber = 1;
           

            // The subject fields are all strings, even those holding numbers such as the
            // authentication type.
            BaseOpenMotion1.Message.MotionData.SubjetCaseLegalEntityID = "410573";
            BaseOpenMotion1.Message.MotionData.SubjectAuthenticationTypeID = "4";
            BaseOpenMotion1.Message.MotionData.SubjectLegalEntityNumber = "4";
            BaseOpenMotion1.Message.MotionData.IsUnpayExpenses = 0;

            // The seizure section is replaced with a new one; only four of its fields are set, so
            // HolderAddress keeps the empty node its constructor made.
            BaseOpenMotion1.Message.MotionThirdPartySeizure = new BaseMotionThirdPartySeizure();
            BaseOpenMotion1.Message.MotionThirdPartySeizure.HolderCasePartyID = "6002";
            BaseOpenMotion1.Message.MotionThirdPartySeizure.SeizureEffectID = 1;
            BaseOpenMotion1.Message.MotionThirdPartySeizure.AssetTypeID = "3";
            BaseOpenMotion1.Message.MotionThirdPartySeizure.AssetDesc = "AssetDesc_0";

            // Passes the object with one prefix-namespace pair binding xsi to the XML Schema
            // instance namespace.
            string kuku = NetHozlapCommon.Shared.Helper.Serialze(BaseOpenMotion1, new KeyValuePair<string, string>("xsi", "http://www.w3.org/2001/XMLSchema-instance"));
            // The file lands in the user's Personal folder as testXML.xml, and StreamWriter
            // overwrites the file left by an earlier run.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "testXML.xml");
            StreamWriter d = new StreamWriter(path);
            d.Write(kuku);
            d.Close();
            d.Dispose();

            // Hands the path to Process.Start so the written file is opened once it has been
            // closed.
            System.Diagnostics.Process.Start(path);
        }
        #region

        /// <summary>
        /// דוגמה
        /// </summary>
        public static void BaseTest1()
        {
            // Serializes only a header built with an object initializer, without the xsi namespace
            // pair that Test passes.
            string kuku = NetHozlapCommon.Shared.Helper.Serialze(new BaseRequestHeader() {RequestId=5,UserType="תז",UserId="000000018" });
            // Uses test.xml, a different name from Test, so the two methods don't overwrite each
            // other's output.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "test.xml");
            StreamWriter d = new StreamWriter(path);
            d.Write(kuku);
            d.Close();
            d.Dispose();
            System.Diagnostics.Process.Start(path);
        }
        #endregion
        /// <summary>
        /// דוגמה 
        /// </summary>
        /// <returns></returns>
        #region
        public object TestNew()
        {
            // Instance method that ignores the current object and builds a fresh one with the same
            // values as Test.
            BaseOpenMotion BaseOpenMotion1 = new BaseOpenMotion();
            BaseOpenMotion1.RequestHeader.RequestId = 0;
            BaseOpenMotion1.RequestHeader.UserType = "תז";
            BaseOpenMotion1.RequestHeader.UserId = "000000018";

            BaseOpenMotion1.Message.MotionData.ParentCase = new BaseMotionData.ParentCaseNode();
            BaseOpenMotion1.Message.MotionData.ParentCase.InternalIdentification = new BaseMotionData.ParentCaseNode.InternalIdentificationNode();
            BaseOpenMotion1.Message.MotionData.ParentCase.InternalIdentification.CaseID = "128341";
            BaseOpenMotion1.Message.MotionData.IdentificationFromSystem = "42";
            BaseOpenMotion1.Message.MotionData.ProcessNumber = 0;
            BaseOpenMotion1.Message.MotionData.MotionTypeID = 3;
            BaseOpenMotion1.Message.MotionData.MotionName = "MotionNamr_0";
            BaseOpenMotion1.Message.MotionData.UnitProcessIn = 24;
            BaseOpenMotion1.Message.MotionData.Explanation = "Explanation_0";

            BaseOpenMotion1.Message.MotionData.LawyerDetails = new BaseMotionData.LawyerDetailsNode();
            BaseOpenMotion1.Message.MotionData.LawyerDetails.LawyerLegalEntityNumber = "10000";
            BaseOpenMotion1.Message.MotionData.LawyerDetails.BankID = 10;
            BaseOpenMotion1.Message.MotionData.LawyerDetails.BankBranchID = 869;
            BaseOpenMotion1.Message.MotionData.LawyerDetails.AccountNumber = "000123456";
            BaseOpenMotion1.Message.MotionData.LawyerDetails.AccountTypeID = 1;


            BaseOpenMotion1.Message.MotionData.Applicants = new BaseMotionData.ApplicantsNode();
            BaseOpenMotion1.Message.MotionData.Applicants.Applicant = new BaseMotionData.ApplicantsNode.ApplicantNode();
            BaseOpenMotion1.Message.MotionData.Applicants.Applicant.CaseParty = new BaseMotionData.ApplicantsNode.ApplicantNode.CasePartyNode();
            BaseOpenMotion1.Message.MotionData.Applicants.Applicant.CaseParty.MotionPartyTypeID = 1;
            BaseOpenMotion1.Message.MotionData.Applicants.Applicant.CaseParty.MotionPartyID = 1;
            BaseOpenMotion1.Message.MotionData.Applicants.Applicant.CaseParty.MotionOrdinalNumber = 1;

            BaseOpenMotion1.Message.MotionData.SubjetCaseLegalEntityID = "410573";
            BaseOpenMotion1.Message.MotionData.SubjectAuthenticationTypeID = "4";
            BaseOpenMotion1.Message.MotionData.SubjectLegalEntityNumber = "4";
            BaseOpenMotion1.Message.MotionData.IsUnpayExpenses = 0;

            BaseOpenMotion1.Message.MotionThirdPartySeizure = new BaseMotionThirdPartySeizure();
            BaseOpenMotion1.Message.MotionThirdPartySeizure.HolderCasePartyID = "6002";
            BaseOpenMotion1.Message.MotionThirdPartySeizure.SeizureEffectID = 1;
            BaseOpenMotion1.Message.MotionThirdPartySeizure.AssetTypeID = "3";
            BaseOpenMotion1.Message.MotionThirdPartySeizure.AssetDesc = "AssetDesc_0";
            // Returned as object, so callers need a cast to BaseOpenMotion; nothing is serialized
            // or written here.
            return BaseOpenMotion1;

        }
        #endregion
        #endregion
    }
}
