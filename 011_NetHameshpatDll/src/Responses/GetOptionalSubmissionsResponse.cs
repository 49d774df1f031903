/*
 * Carries a case's current and previous identification numbers, a list of document types that may
 * be submitted, and an error code. It can also resolve a document type ID to its name through
 * rt_DocumentType.
 */
namespace NetHameshpatDll.Responses
{
    using System.Collections.Generic;
    using Stubs.OleDb;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class GetOptionalSubmissionsResponse
    {
        public int CaseID;
        public int NumeratorGroupID;
        public int CaseNumber;
        public int CaseMonth;
        public int CaseYear;
        public int PreviousCourtID;
        public int PreviousCaseTypeID;
        public int PreviousCaseYear;
        public int PreviousCaseNumber;
        public List<DocumentTypesToBeSubmitted> DocumentTypesToBeSubmittedList;
        public int DocumentTypeID;
        public string ErrorID;
        public GetOptionalSubmissionsResponse()
        {
            // The list starts empty rather than null; ErrorID starts null.
            this.DocumentTypesToBeSubmittedList = new List<DocumentTypesToBeSubmitted>();
            this.ErrorID = null;
        }

        /// <summary>
        /// Opens its own connection from StaticVariables.conStr, so documentTypeID 12 runs a query
        /// with Key=12, and the Value1 result is cast to string.
        /// </summary>
        public string GetDocumentTypeByID(int documentTypeID)
        {
            string str;
            OleDbConnection connection = new OleDbConnection(StaticVariables.conStr);

            connection.Open();
            OleDbCommand command = new OleDbCommand("SELECT Value1 FROM rt_DocumentType WHERE Key=" + documentTypeID.ToString(), connection);
            str = (string) command.ExecuteScalar();
            command.Dispose();
            connection.Close();
            connection.Dispose();
            connection = null;
            return str;
        }

        /// <summary>
        /// Each entry holds only an InitialDocumentID.
        /// </summary>
        public class DocumentTypesToBeSubmitted
        {
            public int InitialDocumentID;
        }
    }
}
