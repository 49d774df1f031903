/*
 * Builds SQL statement text for SELECT, UPDATE and INSERT by string concatenation from item lists
 * that the caller fills in. Each command's ToString walks its items and asks each one, through the
 * BaseCommandItem helpers, for its field and value text. It then joins the pieces with commas, and
 * SelectCommand also appends join clauses built by SelectJoinTable. UpdateCommand and
 * InsertCommand convert into each other, carrying over the table name, the where text and each
 * item's field, value and data type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NetHozlapCommon.Data
{
    public class SelectCommand
    {
        public string TableName = "";
        public List<SelectItem> fields = new List<SelectItem>();
        public List<SelectJoinTable> JoinTables = new List<SelectJoinTable>();
        /// <summary>
        /// Appended as is after a newline, so it must carry its own WHERE keyword, unlike
        /// UpdateCommand and InsertCommand, which prefix WHERE themselves.
        /// </summary>
        public string WhereStatement = "";

        public override string ToString()
        {
            List<string> result = new List<string>();
            string SelectPart = "SELECT ";

            foreach (SelectItem tmpSelectItem in fields)
            {
                string tmpIt = tmpSelectItem.Field;
                if (!string.IsNullOrEmpty(tmpSelectItem.Value))
                    tmpIt = tmpIt + " AS '" + tmpSelectItem.Value.Replace("'", "''") + "'";
                result.Add(tmpIt);
            }

            // Select-list order follows the order of the fields list. With no fields the text
            // reads "SELECT  " followed directly by the FROM line.
            string tmpField = string.Join(",", result.ToArray());
            SelectPart = SelectPart +  " " + tmpField;

            //join
            //\n \t There for to show in query analizer
            
            string joinTablePart = ("\nFROM " + this.TableName);
            // Joins are appended in list order on the FROM line, so a join may refer only to
            // tables named before it.
            foreach(SelectJoinTable joinItem in JoinTables)
            {
                joinTablePart = joinTablePart + " " + joinItem.JoinTableItem;
            }

            if (!string.IsNullOrEmpty(WhereStatement))
                WhereStatement = "\n" + WhereStatement;

            return (SelectPart + joinTablePart + WhereStatement);
        }

    }

    public class UpdateCommand
    {
        public List<UpdateItem> Items = null;
        public string TableName = "";
        public string WhereStatement = "";

        public UpdateCommand(string _TableName)
        {
            Items = new List<UpdateItem>();
            TableName = _TableName;
        }

        /// <summary>
        /// Builds new item objects with the same Field, Value and DataType, so later changes to one
        /// command's items do not affect the other.
        /// </summary>
        public InsertCommand ConvertToInsert()
        {
            InsertCommand result = new InsertCommand(this.TableName);
            result.WhereStatement = this.WhereStatement;

            foreach (UpdateItem tmpItem in this.Items)
            {
                InsertItem newInsertItem = new InsertItem();
                newInsertItem.DataType = tmpItem.DataType;
                newInsertItem.Field = tmpItem.Field;
                newInsertItem.Value = tmpItem.Value;
                result.Items.Add(newInsertItem);
            }
            return result;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            System.Collections.ArrayList marray = new System.Collections.ArrayList();
            sb.AppendFormat("UPDATE {0}", this.TableName);
            foreach (UpdateItem tmpItem in this.Items)
            {
                // Items whose field part is empty are left out entirely. With no remaining items
                // the text ends in "SET " with nothing after it.
                if (tmpItem.GetFieldPartForSQL().Length > 0)
                    marray.Add(tmpItem.GetFieldPartForSQL() + "=" + tmpItem.GetValuePartForSQL());
            }

            sb.Append(" ");
            sb.AppendFormat("SET {0}", string.Join(",", marray.ToArray()));
            // Requires WhereStatement to be non-null; an empty string means no WHERE line.
            if (WhereStatement.Length > 0)
            {
                sb.AppendLine("");
                sb.AppendFormat("WHERE {0}", this.WhereStatement);
            }

            string result = sb.ToString();
            sb = null;
            return result;
        }
    }

    public class InsertCommand
    {
        public List<InsertItem> Items = null;
        public string TableName = "";
        public string WhereStatement = "";

        public InsertCommand(string _TableName)
        {
            Items = new List<InsertItem>();
            TableName = _TableName;
        }

		public UpdateCommand ConvertToUpdate(){

				UpdateCommand result = new UpdateCommand(this.TableName );
				result.WhereStatement = this.WhereStatement;

				foreach(InsertItem tmpItem in this.Items){
						 UpdateItem newUpdateItem = new UpdateItem(tmpItem.Field,tmpItem.Value,tmpItem.DataType);
						 result.Items.Add(newUpdateItem);
				}

				return result;
		}

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            System.Collections.ArrayList mfieldArray = new System.Collections.ArrayList();
            System.Collections.ArrayList mValueArray = new System.Collections.ArrayList();
            sb.AppendFormat("INSERT INTO {0}", this.TableName);


            foreach (InsertItem tmpItem in this.Items)
            {
                // The field and value lists are filled together, so the nth value always lines up
                // with the nth column.
                string tmpFieldPart = tmpItem.GetFieldPartForSQL();
                if (tmpFieldPart.Length > 0)
                {
                    mfieldArray.Add(tmpFieldPart);
                    mValueArray.Add(tmpItem.GetValuePartForSQL());
                }
            }

            // Two items give "INSERT INTO T(a,b)", a line break, then "VALUES(x,y)", where each x
            // and y is whatever GetValuePartForSQL returned.
            sb.AppendFormat("({0})",string.Join(",", mfieldArray.ToArray()));
            sb.AppendLine("");
            sb.AppendFormat("VALUES({0})", string.Join(",", mValueArray.ToArray()));

            if (WhereStatement.Length > 0)
            {
                sb.AppendLine("");
                sb.AppendFormat("WHERE {0}", this.WhereStatement);
            }
            string result = sb.ToString();
            sb = null;
            return result;
        }
    }


    public class InsertItem : BaseCommandItem
    {
        public InsertItem() { }
        public InsertItem(string mField, string mValue, enmDataTypes mDatatype)
        {
            this.Field = mField;
            this.Value = mValue;
            this.DataType = mDatatype;
        }
    }
    public class UpdateItem : BaseCommandItem
    {
        public UpdateItem() { }
        public UpdateItem(string mField, string mValue, enmDataTypes mDatatype)
        {
            this.Field = mField;
            this.Value = mValue;
            this.DataType = mDatatype;
        }
    }

    public class SelectItem : BaseCommandItem
    {
        public SelectItem(string field)
        {
            this.Field = field;
        }

        /// <summary>
        /// The caption is stored as Value, which SelectCommand turns into the column alias.
        /// </summary>
        public SelectItem(string field, string caption)
        {
            this.Field = field;
            this.Value = caption;
        }
    }
    public class SelectJoinTable
    {
        public string FkTableName { get; set; }
        public string FkFieldName { get; set; }

        public string LkTableName { get; set; }
        public string LkFieldName { get; set; }

        public JoinTypeEnum JoinType { get; set; }

        /// <summary>
        /// Renders one join clause in which the Fk table is the one joined in. For example, Fk
        /// "Orders.CustomerId", Lk "Customers.Id" and LefJoin give "LEFT JOIN Orders ON
        /// Customers.Id=Orders.CustomerId".
        /// </summary>
        public string JoinTableItem 
        {
            get
            {
                string tmpJoinType = "INNER JOIN";
                // Any value other than LefJoin or RightJoin, including InnerJoin, yields INNER
                // JOIN.
                if (JoinType == JoinTypeEnum.LefJoin) tmpJoinType = "LEFT JOIN";
                if (JoinType == JoinTypeEnum.RightJoin) tmpJoinType = "RIGHT JOIN";
                return (tmpJoinType + " " + FkTableName + " ON " + LkTableName + "." + LkFieldName + "=" + FkTableName + "." + FkFieldName);
            }
        }        

        public SelectJoinTable()
        {
            
        }

        /// <summary>
        /// Each argument must contain a dot, or indexing the split array throws
        /// IndexOutOfRangeException. Only the first two parts are kept, so "dbo.T.F" gives table
        /// "dbo" and field "T".
        /// </summary>
        public SelectJoinTable(string FK_TableAndField, string LK_TableAndField, JoinTypeEnum joinType)
        {
            string[] tmpFk = FK_TableAndField.Split('.');
            FkTableName = tmpFk[0];
            FkFieldName = tmpFk[1];

            string[] tmpLk = LK_TableAndField.Split('.');
            LkTableName = tmpLk[0];
            LkFieldName = tmpLk[1];
            JoinType = joinType;
        }

        public enum JoinTypeEnum : int
        {
            InnerJoin = 0,
            LefJoin = 1,
            RightJoin = 2
        }
    }
}
