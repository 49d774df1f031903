/*
 * Loads lookup tables from the database into static dictionaries that live on other classes, each
 * mapping an integer key to a text value. CreateSysTableCache creates one helper, whose
 * constructor sets up a single DataAccess, and then calls the twelve loaders in sequence on it.
 * Each loader runs a SELECT over its table and swaps in a fresh dictionary on the target class. It
 * then fills that dictionary row by row, closes the reader and makes sure key 0 exists. Dispose
 * releases the shared DataAccess and clears the field, so calling it again does nothing.
 */
using System;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Data.SysTable
{
    public class _SysTableCacheHelper :IDisposable
    {
        /// <summary>
        /// The single DataAccess that every loader queries through. The constructor sets it and
        /// Dispose clears it.
        /// </summary>
        DataAccess db;

        public _SysTableCacheHelper()
        {
            InitDataAccess();
        }

        /// <summary>
        /// Rebuilds the whole cache. Each loader assigns a new dictionary, so calling this again
        /// replaces the earlier contents instead of merging into them.
        /// </summary>
        public static void CreateSysTableCache()
        {
            _SysTableCacheHelper st = new _SysTableCacheHelper();    
            
            // The loaders don't depend on each other. Each one writes only its own static
            // dictionary, and they share nothing but db.
            st.rt_FinancialReceiptType();
            st.rt_FinancialRegistrationDebtEntryType();
            st.rt_FinancialRegistrationTransactionType();
            st.rt_FinancialDebtComponentType();
            st.rt_FinancialDebtFundLastChangeResonType();
            st.rt_InfoOrderStatusType();
            st.rt_InfoEntityType();
            st.rt_InformationSource();
            st.rt_AddressType();
            st.rt_DeliveryChangeStatus();
            st.rt_ExecutionProceedingState();
            st.rt_SeizureHolders();

        }
        #region SYSTABLE 
        /// <summary>
        /// Pattern shared by every loader below. The target dictionary is replaced before reading,
        /// so rows deleted from the table since the last load disappear. Dictionary.Add throws
        /// ArgumentException when two rows convert to the same key through nzInt.
        /// </summary>
        private void rt_FinancialReceiptType()
        {
            
            // SELECT * returns every column, but only the key and text columns are read below.
            var r = db.ExecuteReader("SELECT * FROM rt_FinancialReceiptType");
            FinancialReceiptType.financialReceiptType = new System.Collections.Generic.Dictionary<int, string>();
            while (r.Read())
            {
                // The key comes from RowKey and the text from VALUE. Both are converted through
                // the nz helpers before insertion.
                FinancialReceiptType.financialReceiptType.Add(r["RowKey"].nzInt(), r["VALUE"].nzStr());
            }
            r.Close();
            r = null;

            // Runs after the reader is closed. A table that already has a row with key 0 keeps its
            // own text for that key.
            AddKeyZeroIfNotExist(ref FinancialReceiptType.financialReceiptType);
        }

        private void rt_FinancialRegistrationDebtEntryType()
        {
            
            var r = db.ExecuteReader("SELECT * FROM rt_FinancialRegistrationDebtEntryType");
            FinancialRegistrationDebtEntryType.financialRegistrationDebtEntryType = new System.Collections.Generic.Dictionary<int, string>();
            while (r.Read())
            {
                FinancialRegistrationDebtEntryType.financialRegistrationDebtEntryType.Add(r["RowKey"].nzInt(), r["VALUE"].nzStr());
            }
            r.Close();
            r = null;

            AddKeyZeroIfNotExist(ref FinancialRegistrationDebtEntryType.financialRegistrationDebtEntryType );
        }
    
        private void rt_FinancialRegistrationTransactionType()
        {
            
            var r = db.ExecuteReader("SELECT * FROM rt_FinancialRegistrationTransactionType");
            FinancialRegistrationTransactionType.financialRegistrationTransactionType = new System.Collections.Generic.Dictionary<int, string>();
            while (r.Read())
            {
                FinancialRegistrationTransactionType.financialRegistrationTransactionType.Add(r["RowKey"].nzInt(), r["VALUE"].nzStr());
            }
            r.Close();
            r = null;

            AddKeyZeroIfNotExist(ref FinancialRegistrationTransactionType.financialRegistrationTransactionType );

        }
        private void rt_FinancialDebtComponentType()
        {
           
            var r = db.ExecuteReader("SELECT * FROM rt_FinancialDebtComponentType");
            FinancialDebtComponentType.financialDebtComponentType = new System.Collections.Generic.Dictionary<int, string>();
            while (r.Read())
            {
                FinancialDebtComponentType.financialDebtComponentType.Add(r["RowKey"].nzInt(), r["VALUE"].nzStr());
            }
            r.Close();
            r = null;

            AddKeyZeroIfNotExist(ref FinancialDebtComponentType.financialDebtComponentType );

        }
    
        private void rt_FinancialDebtFundLastChangeResonType()
        {
            
            var r = db.ExecuteReader("SELECT * FROM rt_FinancialDebtFundLastChangeResonType");
            FinancialDebtFundLastChangeResonType.financialDebtFundLastChangeResonType = new System.Collections.Generic.Dictionary<int, string>();
            while (r.Read())
            {
                FinancialDebtFundLastChangeResonType.financialDebtFundLastChangeResonType.Add(r["RowKey"].nzInt(), r["VALUE"].nzStr());
            }
            r.Close();
            r = null;

            AddKeyZeroIfNotExist(ref FinancialDebtFundLastChangeResonType.financialDebtFundLastChangeResonType );

        }
        private void rt_InfoOrderStatusType()
        {
           
            var r = db.ExecuteReader("SELECT * FROM rt_InfoOrderStatusType");
            InfoOrderStatusType.infoOrderStatusType = new System.Collections.Generic.Dictionary<int, string>();
            while (r.Read())
            {
                InfoOrderStatusType.infoOrderStatusType.Add(r["RowKey"].nzInt(), r["VALUE"].nzStr());
            }
            r.Close();
            r = null;

            AddKeyZeroIfNotExist(ref InfoOrderStatusType.infoOrderStatusType );
        }


        private void rt_InfoEntityType()
        {
            
            var r = db.ExecuteReader("SELECT * FROM rt_InfoEntityType");
            InfoEntityType.infoEntityType = new System.Collections.Generic.Dictionary<int, string>();
            while (r.Read())
            {
                InfoEntityType.infoEntityType.Add(r["RowKey"].nzInt(), r["VALUE"].nzStr());
            }
            r.Close();
            r = null;

            AddKeyZeroIfNotExist(ref InfoEntityType.infoEntityType);
        }

        private void rt_InformationSource()
        {
            
            var r = db.ExecuteReader("SELECT * FROM rt_InformationSource");
            InformationSource.informationSource = new System.Collections.Generic.Dictionary<int, string>();
            while (r.Read())
            {
                // This table uses its own column names, InformationSourceID and
                // InformationSourceName, instead of RowKey and VALUE.
                InformationSource.informationSource.Add(r["InformationSourceID"].nzInt(), r["InformationSourceName"].nzStr());
            }
            r.Close();
            r = null;

            AddKeyZeroIfNotExist(ref InformationSource.informationSource);
        }

        private void rt_AddressType()
        {
            
            var r = db.ExecuteReader("SELECT * FROM rt_AddressType");
            AddressType.addressType = new System.Collections.Generic.Dictionary<int, string>();
            while (r.Read())
            {
                AddressType.addressType.Add(r["RowKey"].nzInt(), r["VALUE"].nzStr());
            }
            r.Close();
            r = null;

            AddKeyZeroIfNotExist(ref AddressType.addressType);
        }

        private void rt_DeliveryChangeStatus()
        {
           
            var r = db.ExecuteReader("SELECT * FROM rt_DeliveryChangeStatus");
            DeliveryChangeStatus.deliveryChangeStatus = new System.Collections.Generic.Dictionary<int, string>();
            while (r.Read())
            {
                DeliveryChangeStatus.deliveryChangeStatus.Add(r["RowKey"].nzInt(), r["VALUE"].nzStr());
            }
            r.Close();
            r = null;

            AddKeyZeroIfNotExist(ref DeliveryChangeStatus.deliveryChangeStatus );
 
        }

        private void rt_ExecutionProceedingState()
        {
            
            var r = db.ExecuteReader("SELECT * FROM rt_ExecutionProceedingState");
            ExecutionProceedingState.executionProceedingState = new System.Collections.Generic.Dictionary<int, string>();
            while (r.Read())
            {
                ExecutionProceedingState.executionProceedingState.Add(r["RowKey"].nzInt(), r["VALUE"].nzStr());
            }
            r.Close();
            r = null;

            AddKeyZeroIfNotExist(ref ExecutionProceedingState.executionProceedingState );
        }
              
        private void rt_SeizureHolders()
        {
            var r = db.ExecuteReader("SELECT * FROM rt_SeizureHolders");
            SeizureHolders.seizureHolders = new System.Collections.Generic.Dictionary<int, string>();
            while (r.Read())
            {
                // Like rt_InformationSource, this table has its own column names: HolderID
                // supplies the key and HolderDesc the text.
                SeizureHolders.seizureHolders.Add(r["HolderID"].nzInt(), r["HolderDesc"].nzStr());
            }
            r.Close();
            r = null;

            AddKeyZeroIfNotExist(ref SeizureHolders.seizureHolders);

        }
        #endregion

        /// <summary>
        /// Ensures that a lookup for key 0 always finds an entry. Example: a loaded {1:"A", 2:"B"}
        /// becomes {0:"", 1:"A", 2:"B"}, while a loaded {0:"X"} is left unchanged. The dictionary
        /// is modified in place and the ref argument is never reassigned.
        /// </summary>
        private void AddKeyZeroIfNotExist(ref System.Collections.Generic.Dictionary<int, string> obj)
        {
            if (!obj.ContainsKey(0))
            {
                obj.Add(0, "");
            }
        }

        /// <summary>
        /// The null check means at most one DataAccess is created per helper, even if this is
        /// called more than once.
        /// </summary>
        private void InitDataAccess()
        {
            if (db != null) return;
            db = new DataAccess();
        }



        #region IDisposable Members

        /// <summary>
        /// After the first call db is null, so any further call returns at once instead of
        /// disposing the DataAccess twice.
        /// </summary>
        public void Dispose()
        {
            if (db == null) return;
            db.Dispose();
            db = null;
        }

        #endregion
    }
}
