/*
 * Carries the pleas found for a case and an error code. Each plea is a document with its type,
 * description, inclusion date and case party, and a document type ID can be resolved to its name
 * in rt_DocumentType.
 */
namespace NetHameshpatDll.Responses
{
    using System;
    using System.Collections.Generic;
    using Stubs.OleDb;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class GetPleasListByCaseResponse
    {
        public List<Plea> PleasList;
        public string ErrorID;

        public GetPleasListByCaseResponse()
        {
            this.PleasList = new List<Plea>();
            this.ErrorID = null;
        }

        /// <summary>
        /// Uses the same per-call connection and Value1 lookup as the other response classes, with
        /// the query built from the integer's text.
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

        public class Plea
        {
            public int DocumentID;
            public int DocumentTypeID;
            public string DocumentDesc;
            public DateTime DocumentIncludedDate;
            public int CasePartyID;
        }
    }
}
