/*
 * Carries the entities of a case's processes and an error code. It offers two ways to name codes
 * found on each entity: document type names read from rt_DocumentType, and entity type labels
 * chosen by a fixed switch. The EntityData records hold the codes, and neither method reads the
 * list itself.
 */
namespace NetHameshpatDll.Responses
{
    using System;
    using System.Collections.Generic;
    using Stubs.OleDb;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class GetProcessListResponse
    {
        public List<EntityData> EntityDataList;
        public string ErrorID;
        public GetProcessListResponse()
        {
            this.EntityDataList = new List<EntityData>();
            this.ErrorID = null;
        }

        /// <summary>
        /// Queries rt_DocumentType on Key equal to the integer's text and returns Value1 cast to
        /// string, opening and closing its own connection.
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
        /// Returns a fixed Hebrew label for entity types 1 through 5, with 3 and 4 giving the same
        /// label; any other type returns an empty string.
        /// </summary>
        public string GetIntityTypeNameByEntityType(int entityType)
        {
            string str = "";
            switch (entityType)
            {
                case 1:
                    str = "סוג מסמך";
                    break;

                case 2:
                    str = "החלטה";
                    break;

                case 3:
                    str = "צו";
                    break;

                case 4:
                    str = "צו";
                    break;

                case 5:
                    str = "מסמך הוגש בעקבות פעילות לצדדים";
                    break;
            }
            return str;
        }

        /// <summary>
        /// One process entity; EntityType is the value the label switch above takes, and
        /// DocumentTypeID is the key for the name lookup.
        /// </summary>
        public class EntityData
        {
            public int ProcessGroupID;
            public int ProcessNumber;
            public int EntityID;
            public int EntityType;
            public string EntityDisplayName;
            public DateTime EntityDate;
            public bool IsProcessOpeningEntity;
            public int DocumentID;
            public int DocumentTypeID;
        }
    }
}
