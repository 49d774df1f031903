/*
 * Holds a list of decision records and an error code, and turns numeric codes on those records
 * into display text. Decision-number labels come from a fixed switch. Decision type, document type
 * and privilege names are each read by a single-value query against a lookup table, using the
 * shared StaticVariables.conStr connection string. Each lookup opens and closes its own
 * connection, so the methods need no call order and share no state beyond that string.
 */
namespace NetHameshpatDll.Responses
{
    using System;
    using System.Collections.Generic;
    using Stubs.OleDb;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class GetDecisionResponse
    {
        public string ErrorID;
        public List<decision> DecisionList;

        /// <summary>
        /// DecisionList starts empty rather than null, so decisions can be added at once; ErrorID
        /// starts null.
        /// </summary>
        public GetDecisionResponse()
        {
            this.DecisionList = new List<decision>();
            this.ErrorID = null;
        }

        /// <summary>
        /// Maps a decision number to a fixed Hebrew label for values 1 through 5; any other value,
        /// including 0 or a negative number, returns the empty string that text starts as.
        /// </summary>
        public string GetDecisionNotesByDecisionNumber(int decisionNumber)
        {
            string text = "";
            switch (decisionNumber)
            {
                case 1:
                    text = "החלטות על בקשות";
                    break;

                case 2:
                    text = "בקשות על החלטות";
                    break;

                case 3:
                    text = "הוראות (החלטה שבעקבותיה נוצרו פעילויות לצדדים(";
                    break;

                case 4:
                    text = "מסמכי תגובה/תשובה (מסמכים נכנסים הקשורים להוראה)";
                    break;

                case 5:
                    text = "צווים";
                    break;
            }
            return text;
        }

        /// <summary>
        /// Builds the query text from the integer, so decisionTypeID 7 queries rt_DecisionType with
        /// Key=7, and returns the Value1 result cast to string; a result that is not a string makes
        /// the cast throw.
        /// </summary>
        public string GetDecisionTypeByDecisionTypeID(int decisionTypeID)
        {
            string str;
            OleDbConnection connection = new OleDbConnection(StaticVariables.conStr);

            connection.Open();
            OleDbCommand command = new OleDbCommand("SELECT Value1 FROM rt_DecisionType WHERE Key=" + decisionTypeID.ToString(), connection);
            str = (string) command.ExecuteScalar();
            command.Dispose();
            connection.Close();
            connection.Dispose();
            connection = null;
            return str;
        }

        public string GetDocumentTypeByDocumentID(string documentID)
        {
            string str;
            OleDbConnection connection = new OleDbConnection(StaticVariables.conStr);

            connection.Open();
            // Because documentID is a string, the key goes in as a positional OleDb parameter
            // rather than being joined into the query text; a null documentID is sent as
            // DBNull.Value.
            OleDbCommand command = new OleDbCommand("SELECT Value1 FROM rt_DocumentType WHERE Key=?", connection);
            command.Parameters.AddWithValue("?", (object) documentID ?? DBNull.Value);
            str = (string) command.ExecuteScalar();
            command.Dispose();
            connection.Close();
            connection.Dispose();
            connection = null;
            return str;
        }

        /// <summary>
        /// Follows the same pattern as the decision-type lookup, but against rt_Privilege.
        /// </summary>
        public string GetPrivillageByPrivillageID(int privillageID)
        {
            string str;
            OleDbConnection connection = new OleDbConnection(StaticVariables.conStr);

            connection.Open();
            OleDbCommand command = new OleDbCommand("SELECT Value1 FROM rt_Privilege WHERE Key=" + privillageID.ToString(), connection);
            str = (string) command.ExecuteScalar();
            command.Dispose();
            connection.Close();
            connection.Dispose();
            connection = null;
            return str;
        }

        /// <summary>
        /// A plain field bag for one decision; DecisionNumber, DecisionTypeID, DocumentID and
        /// PrivillageID are the codes the lookups above translate.
        /// </summary>
        public class decision
        {
            public int DecisionId;
            public int DecisionNumber;
            public string DecisionName;
            public DateTime DecisionSignatureDate;
            public string DecisionSignatureUserID;
            public string DecisionSignatureUserName;
            public string DecisionDesc;
            public bool IsDecisionInProtocol;
            public int DecisionTypeID;
            public bool IsCanceledDecision;
            public int DecisionLinkID;
            public int DecisionLinkTypeID;
            public bool IsInstruction;
            public int DecisionAttributeID;
            public bool IsDecisionConverted;
            public int PrivillageID;
            public string DocumentID;
        }
    }
}
