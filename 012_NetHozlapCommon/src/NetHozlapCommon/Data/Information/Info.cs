/*
 * Reads entities stored as JSON in the EntityDB table, filtered by license number and case number,
 * and turns them into Web API list models about execution proceedings, sittings, submission tasks
 * and the debt balance. Each Info instance opens one DataAccess in its constructor and releases it
 * in Dispose, so it is meant to be used in a using block. Proceeding rows pass through
 * ReadToObject into two instance lists. Rows that deserialize as the current ExecutionProceeding
 * shape go to one list, and rows that fail and are read as ExecutionProceedingOLD go to the other.
 * The public list methods then keep only the newest record per SourceCaseSequenceNum, filter it,
 * and number the results from 1. CanRealizationMotion adds a state check that can fall back to
 * further queries through GetStateID. SysTable lookups and PreviewGetDictionary property bags turn
 * ids into display text.
 */
namespace NetHozlapCommon.Data.Information
{
    using global::NetHozlapCommon.Data.ExtractData;
    using global::NetHozlapCommon.Model.Events.Entity;
    using global::NetHozlapCommon.Model.WebApi;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using NetHozlapCommon.Model.ViewHelpers;
    using NetHozlapCommon.Shared;
    using SyncHelp = NetHozlapCommon.Data.SysTable;

    /// <summary>
    /// Owns one DataAccess for its whole lifetime and two proceeding lists that ReadToObject
    /// appends to. Every public query method goes through db, so none of them may be called after
    /// Dispose has set it to null.
    /// </summary>
    public class Info : IDisposable
    {
        /// <summary>
        /// Created by the constructor through InitDataAccess and cleared by Dispose; every reader
        /// in this class is opened on it.
        /// </summary>
        private DataAccess db;
        /// <summary>
        /// Proceedings whose JSON deserialized as the current ExecutionProceeding type; filled only
        /// by ReadToObject.
        /// </summary>
        private List<NetHozlapCommon.Model.Events.Entity.ExecutionProceeding> exProceeding = new List<NetHozlapCommon.Model.Events.Entity.ExecutionProceeding>();
        /// <summary>
        /// Proceedings whose JSON threw when read as the current type and were then deserialized as
        /// ExecutionProceedingOLD instead; filled only by ReadToObject.
        /// </summary>
        private List<NetHozlapCommon.Model.Events.Entity.ExecutionProceedingOLD> exProceedingOLD = new List<NetHozlapCommon.Model.Events.Entity.ExecutionProceedingOLD>();

        public Info() { InitDataAccess(); }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a single-quoted SQL literal; for
        /// example O'Hara becomes O''Hara. A null input returns null, which string.Format then
        /// writes as an empty string.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns, for one license and case, the proceedings of the requested type whose newest
        /// record per source case is not in action state 2, 3 or 5 and passes the type-specific
        /// state check. New-form results come first and old-form results follow, with IDs counting
        /// on from the new-form ones.
        /// </summary>
        public List<WebApiExecutionProceedingModel> CanRealizationMotion(string licId, string caseNumber, int executionProceedingTypeId)
        {
            PreviewGetDictionary PGD = new PreviewGetDictionary();

            List<WebApiExecutionProceedingModel> lst = new List<WebApiExecutionProceedingModel>();

            // Only rows whose EntityType is the full name of the current ExecutionProceeding type
            // are read. Old-form entries are therefore rows stored under that name whose JSON no
            // longer fits the current shape.
            IDataReader dr = db.ExecuteReader(string.Format(@"SELECT Entity FROM EntityDB WHERE LicenseNumber='{0}' AND CaseNumber='{1}' AND EntityType='{2}'",
     SqlValue(licId), SqlValue(caseNumber), typeof(ExecutionProceeding).FullName), 0);

            // The reader is closed right after loading, before the loop below issues further
            // queries on the same DataAccess through CanRealizationMotion and GetStateID.
            ReadToObject(dr);
            dr.Dispose();
            dr = null;

            int ID = 1;

            // Builds one entry per source case number, so each source case is judged by a single
            // record below.
            var sourceCaseNumberList = exProceeding.OrderByDescending(m => m.ExecutionProceedingStateDate).Select(m => m.SourceCaseSequenceNum).Distinct().ToList();

            foreach (var sourceCaseNumber in sourceCaseNumberList)
            {
                // Takes the record with the latest ExecutionProceedingStateDate for this source
                // case. For example, with three records dated day 1, day 3 and day 2, only the
                // day-3 record is tested, and older records are ignored even if their type
                // matches. First cannot throw here because the key came from the same list.
                ExecutionProceeding exp = exProceeding.Where(m => m.SourceCaseSequenceNum == sourceCaseNumber).OrderByDescending(m => m.ExecutionProceedingStateDate).First();
                

              // The && chain short-circuits, so the state check, which may run up to two more
              // database queries, runs only after the type and action-state tests pass.
              if (exp.ExecutionProceedingTypeId == executionProceedingTypeId && exp.ExecutionActionStateId != 5 && exp.ExecutionActionStateId != 3 && exp.ExecutionActionStateId != 2
                    && CanRealizationMotion(exp.ExecutionProceedingTypeId
                   , exp.ExecutionProceedingStateId, caseNumber, sourceCaseNumber,licId))
                {
                    // DateCteated falls back to InitiationDate when ExecutionDate was left at
                    // DateTime.MinValue. When the holder has no HolderCasePartyDesc, the text
                    // comes from the holder's property bag entry under the fixed key.
                    lst.Add(new WebApiExecutionProceedingModel()
                    {
                        ID = ID++,
                        DateCteated = (exp.ExecutionDate == DateTime.MinValue) ? exp.InitiationDate : exp.ExecutionDate,
                        ExecutionProceedingType = ",",
                        HolderCasePartyDesc = (exp.HolderDetails != null && string.IsNullOrEmpty(exp.HolderDetails.HolderCasePartyDesc)) ?
                        PGD.GetPropertyBag(exp.HolderDetails).FirstOrDefault(m => m.Key == "קוד מחזיק").Value : exp.HolderDetails.HolderCasePartyDesc,
                        SourceCaseSequenceNum = exp.SourceCaseSequenceNum
                    });
                }
                
            }


            // Repeats the same newest-per-source selection for old-form records, which are matched
            // the same way but always get an empty holder description.
            var sourceCaseNumberListOLD = exProceedingOLD.OrderByDescending(m => m.ExecutionProceedingStateDate).Select(m => m.SourceCaseSequenceNum).Distinct().ToList();

            foreach (var sourceCaseNumber in sourceCaseNumberListOLD)
            {
                var exp = exProceedingOLD.Where(m => m.SourceCaseSequenceNum == sourceCaseNumber)
                    .OrderByDescending(m => m.ExecutionProceedingStateDate).First();

                if (exp.ExecutionProceedingTypeId == executionProceedingTypeId && exp.ExecutionActionStateId != 5 && exp.ExecutionActionStateId != 3 && exp.ExecutionActionStateId != 2
                    && CanRealizationMotion(exp.ExecutionProceedingTypeId
                   , exp.ExecutionProceedingStateId, caseNumber, sourceCaseNumber, licId))
                {
                    // ID continues from the first loop. For example, two new-form matches and one
                    // old-form match get IDs 1, 2 and 3.
                    lst.Add(new WebApiExecutionProceedingModel()
                    {
                        ID = ID++,
                        DateCteated = (exp.ExecutionDate == DateTime.MinValue) ? exp.InitiationDate : exp.ExecutionDate,
                        ExecutionProceedingType = ",",
                        HolderCasePartyDesc = "",
                        SourceCaseSequenceNum=exp.SourceCaseSequenceNum
                    });
                }
            }

            

            PGD.Dispose();

            return lst;
        }

        /// <summary>
        /// Same newest-per-source selection and row shape as CanRealizationMotion, but filtered
        /// only by proceeding type, with no action-state or realization test and no extra queries.
        /// </summary>
        public List<WebApiExecutionProceedingModel> GetAllSourceCaseSequenceNumInToCaseByExpTypeID(string licId, string caseNumber, int executionProceedingTypeId)
        {
            PreviewGetDictionary PGD = new PreviewGetDictionary();

            List<WebApiExecutionProceedingModel> lst = new List<WebApiExecutionProceedingModel>();

            // Same query as CanRealizationMotion: only rows stored under the current
            // ExecutionProceeding type name for this license and case.
            IDataReader dr = db.ExecuteReader(string.Format(@"SELECT Entity FROM EntityDB WHERE LicenseNumber='{0}' AND CaseNumber='{1}' AND EntityType='{2}'",
     SqlValue(licId), SqlValue(caseNumber), typeof(ExecutionProceeding).FullName), 0);

            ReadToObject(dr);
            dr.Dispose();
            dr = null;

            int ID = 1;

            // One entry per source case number; the newest record of each is chosen below by state
            // date.
            var sourceCaseNumberList = exProceeding.OrderByDescending(m => m.ExecutionProceedingStateDate).Select(m => m.SourceCaseSequenceNum).Distinct().ToList();
            foreach (var sourceCaseNumber in sourceCaseNumberList)
            {
                ExecutionProceeding exp = exProceeding.Where(m => m.SourceCaseSequenceNum == sourceCaseNumber)
                    .OrderByDescending(m => m.ExecutionProceedingStateDate).First();

                // Type is the only filter, so proceedings in any action state are listed.
                if (exp.ExecutionProceedingTypeId == executionProceedingTypeId)
                {
                    lst.Add(new WebApiExecutionProceedingModel()
                    {
                        ID = ID++,
                        DateCteated = (exp.ExecutionDate == DateTime.MinValue) ? exp.InitiationDate : exp.ExecutionDate,
                        ExecutionProceedingType = ",",
                        HolderCasePartyDesc = (exp.HolderDetails != null && string.IsNullOrEmpty(exp.HolderDetails.HolderCasePartyDesc)) ?
                        PGD.GetPropertyBag(exp.HolderDetails).FirstOrDefault(m => m.Key == "קוד מחזיק").Value : exp.HolderDetails.HolderCasePartyDesc,

                        SourceCaseSequenceNum = exp.SourceCaseSequenceNum
                    });
                }
            }

            // Old-form records go through the same grouping; their IDs continue after the new-form
            // ones.
            var sourceCaseNumberListOLD = exProceedingOLD.OrderByDescending(m => m.ExecutionProceedingStateDate)
                .Select(m => m.SourceCaseSequenceNum).Distinct().ToList();
            foreach (var sourceCaseNumber in sourceCaseNumberListOLD)
            {
                var exp = exProceedingOLD.Where(m => m.SourceCaseSequenceNum == sourceCaseNumber)
                    .OrderByDescending(m => m.ExecutionProceedingStateDate).First();

                if (exp.ExecutionProceedingTypeId == executionProceedingTypeId)
                {
                    // Old-form records carry no holder lookup, so the description is empty.
                    lst.Add(new WebApiExecutionProceedingModel()
                    {
                        ID = ID++,
                        DateCteated = (exp.ExecutionDate == DateTime.MinValue) ? exp.InitiationDate : exp.ExecutionDate,
                        ExecutionProceedingType = ",",
                        HolderCasePartyDesc = "",
                        SourceCaseSequenceNum = exp.SourceCaseSequenceNum
                    });
                }
            }

            PGD.Dispose();

            return lst;
        }

        /// <summary>
        /// Builds state-annotated rows from a single grouped query instead of ReadToObject, so the
        /// instance lists are neither used nor changed. Each result row pairs a proceeding with its
        /// latest reporting, manual report and third-party seizure item, and GetState turns them
        /// into display text.
        /// </summary>
        public List<WebApiExecutionProceedingModelWithState> GetAllSourceCaseSequenceNumInToCaseByExpTypeIDWithState(string licId, string caseNumber, int executionProceedingTypeId)
        {
            List<WebApiExecutionProceedingModelWithState> lst = new List<WebApiExecutionProceedingModelWithState>();

            List<ExecutionProceedingData> EntityList = new List<ExecutionProceedingData>();


             // Groups EntityDB rows for this license and case by non-empty SourceCaseSequenceNum,
             // giving one row per source case in descending order. For each group, correlated
             // subqueries pick the newest row by DateCreated within the case for three entity
             // types. A fourth subquery picks the seizure interface item that shares its
             // EventRowID with the newest reporting row.
             IDataReader dr = db.ExecuteReader($@"SELECT src.SourceCaseSequenceNum,(
                                        SELECT TOP 1 Entity FROM EntityDB
                                        WHERE SourceCaseSequenceNum=src.SourceCaseSequenceNum 
                                        AND CaseNumber = '{SqlValue(caseNumber)}'
                                        AND EntityType = 'NetHozlapCommon.Model.Events.Entity.ExecutionProceeding'
                                        ORDER BY DateCreated DESC )  AS Entity ,(
                                        SELECT TOP 1 Entity FROM EntityDB
                                        WHERE SourceCaseSequenceNum=src.SourceCaseSequenceNum 
                                        AND CaseNumber = '{SqlValue(caseNumber)}'
                                        AND EntityType = 'NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReporting'
                                        ORDER BY DateCreated DESC )  AS EntityReport ,
                                        (SELECT TOP 1 Entity FROM EntityDB
                                        WHERE SourceCaseSequenceNum=src.SourceCaseSequenceNum 
                                        AND CaseNumber = '{SqlValue(caseNumber)}'
                                        AND EntityType = 'NetHozlapCommon.Model.Events.Entity.ReportManuallyOnExecutionProceedingData'
                                        ORDER BY DateCreated DESC)  AS EntityReportManuall,
                                     (SELECT TOP 1 Entity FROM EntityDB
                                        WHERE 
                                        EntityType = 'NetHozlapCommon.Model.Events.Entity.ExecutionProceedingThirdPartySeizureInterfaceItem'
                                     AND EventRowID =
                                     (SELECT TOP 1 EventRowID FROM EntityDB
                                        WHERE SourceCaseSequenceNum=src.SourceCaseSequenceNum
                                        AND CaseNumber = '{SqlValue(caseNumber)}'
                                        AND EntityType = 'NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReporting'
                                        ORDER BY DateCreated DESC)) AS EntityThirdPartySeizureInterfaceItem
                                        FROM EntityDB src
                                        WHERE LicenseNumber='{SqlValue(licId)}' AND CaseNumber='{SqlValue(caseNumber)}' AND SourceCaseSequenceNum<>''
                                        group by src.SourceCaseSequenceNum
                                        order by SourceCaseSequenceNum DESC", 0);

           
            // Each row yields one ExecutionProceedingData. The Entity column is tried as the
            // current type first and, if that throws, as the old type, so at most one of the two
            // proceeding properties is set per row.
            while (dr.Read())
            {
                var tEntity = new ExecutionProceedingData();
                try
                {
                    tEntity.ExecutionProceeding = (ExecutionProceeding)NetHozlapCommon.Shared.Helper.DesrializeJson(NetHozlapCommon.Shared.Helper.nzStr(dr["Entity"])
                    , Type.GetType($"{typeof(ExecutionProceeding).FullName}, NetHozlapCommon.Model", true));

                }
                catch (Exception e)
                {
                    tEntity.ExecutionProceedingOLD = (ExecutionProceedingOLD)NetHozlapCommon.Shared.Helper.DesrializeJson(NetHozlapCommon.Shared.Helper.nzStr(dr["Entity"])
                    , Type.GetType($"{typeof(ExecutionProceedingOLD).FullName}, NetHozlapCommon.Model", true));
                }

                // The reporting, manual-report and seizure-item columns are deserialized without a
                // fallback, so an exception here propagates out of the method.
                tEntity.ExecutionProceedingReporting = (ExecutionProceedingReporting)NetHozlapCommon.Shared.Helper.DesrializeJson(NetHozlapCommon.Shared.Helper.nzStr(dr["EntityReport"])
                    , Type.GetType($"{typeof(ExecutionProceedingReporting).FullName}, NetHozlapCommon.Model", true));

                tEntity.ReportManuallyOnExecutionProceedingData = (ReportManuallyOnExecutionProceedingData)NetHozlapCommon.Shared.Helper.DesrializeJson(NetHozlapCommon.Shared.Helper.nzStr(dr["EntityReportManuall"])
                    , Type.GetType($"{typeof(ReportManuallyOnExecutionProceedingData).FullName}, NetHozlapCommon.Model", true));

                tEntity.ExecutionProceedingThirdPartySeizureInterfaceItem = (ExecutionProceedingThirdPartySeizureInterfaceItem)NetHozlapCommon.Shared.Helper.DesrializeJson(NetHozlapCommon.Shared.Helper.nzStr(dr["EntityThirdPartySeizureInterfaceItem"])
                    , Type.GetType($"{typeof(ExecutionProceedingThirdPartySeizureInterfaceItem).FullName}, NetHozlapCommon.Model", true));

                

                EntityList.Add(tEntity);
            }
            // All rows are read into EntityList before any filtering, so the reader can be closed
            // before the rows are built.
            dr.Dispose();
            dr = null;

            int ID = 1;

            // New-form pass: a row is added only when the proceeding type matches the requested
            // type.
            foreach (var exp in EntityList.Where(m=>m.ExecutionProceeding!=null))
            {
                int stateId = 0;


                if (exp.ExecutionProceeding.ExecutionProceedingTypeId == executionProceedingTypeId)
                {
                    // DateCteated prefers the reporting ExecutionDate when a report exists and its
                    // date is set. Otherwise it uses the proceeding ExecutionDate, or
                    // InitiationDate when that is DateTime.MinValue. For example, with no report
                    // and an unset ExecutionDate, InitiationDate is used. ExecutionProceedingState
                    // is listed before StateId because object initializers run in textual order.
                    // GetState writes stateId by ref first; if the two lines were swapped, StateId
                    // would always be 0. HolderID is 0 when there are no holder details.
                    lst.Add(new WebApiExecutionProceedingModelWithState()
                    {
                        ID = ID++,
                        DateCteated = exp.ExecutionProceedingReporting != null && exp.ExecutionProceedingReporting.ExecutionDate != DateTime.MinValue ? exp.ExecutionProceedingReporting.ExecutionDate : exp.ExecutionProceeding.ExecutionDate == DateTime.MinValue ? exp.ExecutionProceeding.InitiationDate
                        : exp.ExecutionProceeding.ExecutionDate,
                        ExecutionProceedingType = ",",
                        HolderCasePartyDesc = (exp.ExecutionProceeding.HolderDetails != null && string.IsNullOrEmpty(exp.ExecutionProceeding.HolderDetails.HolderCasePartyDesc)) ?
                  SyncHelp.SeizureHolders.seizureHolders          .FirstOrDefault(m => m.Key==exp.ExecutionProceeding.HolderDetails.HolderID).Value : exp.ExecutionProceeding.HolderDetails.HolderCasePartyDesc,
                        HolderID= (exp.ExecutionProceeding.HolderDetails!=null)?exp.ExecutionProceeding.HolderDetails.HolderID:0,
                        SourceCaseSequenceNum = exp.ExecutionProceeding.SourceCaseSequenceNum,
                        ExecutionProceedingState = GetState(exp, ref stateId),
                        StateId = stateId,
                        AdditionalCommnets = (exp.ExecutionProceedingThirdPartySeizureInterfaceItem!=null)? exp.ExecutionProceedingThirdPartySeizureInterfaceItem.AdditionalCommnets1:""
                    });
                }
            }

            // Old-form pass: same type filter and ID sequence, without the holder lookup or the
            // seizure comments.
            foreach (var exp in EntityList.Where(m => m.ExecutionProceedingOLD != null))
            {
                int stateId = 0;


                if (exp.ExecutionProceedingOLD.ExecutionProceedingTypeId == executionProceedingTypeId)
                {
                    lst.Add(new WebApiExecutionProceedingModelWithState()
                    {
                        ID = ID++,
                        DateCteated = (exp.ExecutionProceedingOLD.ExecutionDate == DateTime.MinValue) ? exp.ExecutionProceedingOLD.InitiationDate : exp.ExecutionProceedingOLD.ExecutionDate,
                        ExecutionProceedingType = ",",
                        HolderCasePartyDesc = "",
                        SourceCaseSequenceNum = exp.ExecutionProceedingOLD.SourceCaseSequenceNum,
                        ExecutionProceedingState = GetState(exp, ref stateId),
                        StateId = stateId
                    });
                }
            }

            return lst;
        }

      
        

        /// <summary>
        /// Builds the text "&lt;state&gt; - &lt;activity&gt;" and returns the chosen state id
        /// through stateId. The state id is taken from the reporting entity when present, otherwise
        /// from the manual report, otherwise from the proceeding itself. The activity text always
        /// uses the proceeding's ExecutionActionStateId.
        /// </summary>
        private string GetState(ExecutionProceedingData data, ref int stateId)
        {
            string ExecutionProceedingStateText = string.Empty;

            if (data.ExecutionProceedingReporting != null)
            {
                // The newest reporting entity takes precedence over the manual report and the
                // proceeding's own state.
                ExecutionProceedingStateText = SyncHelp.ExecutionProceedingState.executionProceedingState.FirstOrDefault(m => m.Key == data.ExecutionProceedingReporting.ExecutionProceedingStateId)
                .Value;

                stateId = data.ExecutionProceedingReporting.ExecutionProceedingStateId;
            }
            else if (data.ReportManuallyOnExecutionProceedingData != null)
            {
                ExecutionProceedingStateText = SyncHelp.ExecutionProceedingState.executionProceedingState.FirstOrDefault(m => m.Key == data.ReportManuallyOnExecutionProceedingData.ExecutionProceedingStateId)
                .Value;

                stateId = data.ReportManuallyOnExecutionProceedingData.ExecutionProceedingStateId;
            }
            else
            {
                ExecutionProceedingStateText = SyncHelp.ExecutionProceedingState.executionProceedingState.FirstOrDefault(m => m.Key == data.ExecutionProceeding.ExecutionProceedingStateId)
               .Value;

                stateId = data.ExecutionProceeding.ExecutionProceedingStateId;
            }

            // The activity part does not follow the precedence above; it always reads the
            // proceeding record.
            var ExecutionActionStateText = SyncHelp.ExecutionProceedingActivityState.executionProceedingActivityState.FirstOrDefault(m => m.Key == data.ExecutionProceeding.ExecutionActionStateId)
                .Value;

            return ExecutionProceedingStateText + " - " + ExecutionActionStateText;
            
        }

        /// <summary>
        /// Lists the newest record per source case for a license and case across every proceeding
        /// type except type 0, leaving out action states 2, 3 and 5. Unlike the other list methods,
        /// the query has no EntityType filter, and DateCteated is ExecutionDate with no
        /// InitiationDate fallback.
        /// </summary>
        public List<WebApiExecutionProceedingModel> GetListSourceCaseSequenceNum(string licId, string caseNumber)
        {
            List<WebApiExecutionProceedingModel> lst = new List<WebApiExecutionProceedingModel>();

            PreviewGetDictionary PGD = new PreviewGetDictionary();

            IDataReader dr = db.ExecuteReader(string.Format(@"SELECT Entity FROM EntityDB WHERE LicenseNumber='{0}' AND CaseNumber='{1}'",
     SqlValue(licId), SqlValue(caseNumber)), 0);

            // The reader stays open until both loops finish and is closed near the end of the
            // method.
            ReadToObject(dr);

            int ID = 1;

            var sourceCaseNumberList = exProceeding.OrderByDescending(m => m.ExecutionProceedingStateDate).Select(m => m.SourceCaseSequenceNum).Distinct().ToList();

            foreach (var sourceCaseNumber in sourceCaseNumberList)
            {

                ExecutionProceeding exp = exProceeding.Where(m => m.SourceCaseSequenceNum == sourceCaseNumber).OrderByDescending(m => m.ExecutionProceedingStateDate).First();

                // Type 0 and action states 2, 3 and 5 are excluded; any other type is listed.
                if (exp.ExecutionProceedingTypeId != 0 && exp.ExecutionActionStateId != 3 && exp.ExecutionActionStateId != 2 && exp.ExecutionActionStateId != 5)
                {
                    lst.Add(new WebApiExecutionProceedingModel()
                    {
                        ID = ID++,
                        DateCteated = exp.ExecutionDate,
                        ExecutionProceedingType = SyncHelp.MotionType.motionType.FirstOrDefault(m => m.Key == exp.ExecutionProceedingTypeId).Value ?? "",
                        HolderCasePartyDesc = PGD.GetPropertyBag(exp.HolderDetails).FirstOrDefault(m => m.Key == "קוד מחזיק").Value ?? "",
                        SourceCaseSequenceNum = exp.SourceCaseSequenceNum
                    });
                }
            }

            var sourceCaseNumberListOLD = exProceedingOLD.OrderByDescending(m => m.ExecutionProceedingStateDate).Select(m => m.SourceCaseSequenceNum).Distinct().ToList(); 

            foreach (var sourceCaseNumber in sourceCaseNumberListOLD)           
            {
                var exp = exProceedingOLD.Where(m => m.SourceCaseSequenceNum == sourceCaseNumber).OrderByDescending(m => m.ExecutionProceedingStateDate).First();

                // Old-form records pass the same filter but get an empty holder description.
                if (exp.ExecutionProceedingTypeId != 0 && exp.ExecutionActionStateId != 3 && exp.ExecutionActionStateId != 2 && exp.ExecutionActionStateId != 5)
                {
                    lst.Add(new WebApiExecutionProceedingModel()
                    {
                        ID = ID++,
                        DateCteated = exp.ExecutionDate,
                        ExecutionProceedingType = SyncHelp.MotionType.motionType.FirstOrDefault(m => m.Key == exp.ExecutionProceedingTypeId).Value ?? "",
                        HolderCasePartyDesc = "",
                        SourceCaseSequenceNum = exp.SourceCaseSequenceNum
                    });
                }
            }

            dr.Dispose();
            dr = null;

            PGD.Dispose();

            return lst;
        }

        /// <summary>
        /// Returns DebtCaseBalance from the AccountActivityPageForLawyer entity with the latest
        /// ActivityDate for the case. Any exception, including First on an empty list, is caught
        /// and returns 0, so a missing account and a real zero balance look the same to callers.
        /// </summary>
        public float GetDebtFundBalanceByCaseNumber(string licId, string caseNumber)
        {
            try
            {
                List<NetHozlapCommon.Model.Events.Entity.AccountActivityPageForLawyer> lst = new List<NetHozlapCommon.Model.Events.Entity.AccountActivityPageForLawyer>();
                // The placeholders are out of argument order: {1} takes licId and {2} takes
                // caseNumber, matching LicenseNumber and CaseNumber respectively.
                IDataReader dr = db.ExecuteReader(string.Format(@"SELECT Entity FROM EntityDB WHERE EntityType='{0}' AND CaseNumber='{2}' AND LicenseNumber='{1}' ",
            typeof(NetHozlapCommon.Model.Events.Entity.AccountActivityPageForLawyer).FullName, SqlValue(licId), SqlValue(caseNumber)), 0);

                while (dr.Read())
                {
                    object entity = NetHozlapCommon.Shared.Helper.DesrializeJson(NetHozlapCommon.Shared.Helper.nzStr(dr["Entity"]),
                            Type.GetType($"{typeof(NetHozlapCommon.Model.Events.Entity.AccountActivityPageForLawyer).FullName}, NetHozlapCommon.Model", true));
                    lst.Add((NetHozlapCommon.Model.Events.Entity.AccountActivityPageForLawyer)entity);
                }

                // The balance is cast to float at the end, so it keeps only float precision.
                return (float)lst.OrderByDescending(m => m.ActivityDate).ToList().First().DebtCaseBalance;
            }
            catch 
            {
                return 0;
            }
        }

        /// <summary>
        /// Appends each row to one of the two instance lists: the current type when deserialization
        /// succeeds, and the old type in the catch. If the old-type attempt also throws, the
        /// exception leaves the loop and rows already added stay in the lists.
        /// </summary>
        private void ReadToObject(IDataReader dr)
        {
            while (dr.Read())
            {
                try
                {
                    object entity = NetHozlapCommon.Shared.Helper.DesrializeJson(NetHozlapCommon.Shared.Helper.nzStr(dr["Entity"]),
                        Type.GetType($"{typeof(ExecutionProceeding).FullName}, NetHozlapCommon.Model", true));
                    exProceeding.Add(((ExecutionProceeding)entity));

                }
                catch (Exception e)
                {
                    object entity = NetHozlapCommon.Shared.Helper.DesrializeJson(NetHozlapCommon.Shared.Helper.nzStr(dr["Entity"]),
                       Type.GetType($"{typeof(ExecutionProceedingOLD).FullName}, NetHozlapCommon.Model", true));
                    exProceedingOLD.Add(((ExecutionProceedingOLD)entity));
                }
            }
        }

        /// <summary>
        /// Sends the state check to a per-type method: type 3 to IsRealizationMotionType3, type 2
        /// to IsRealizationMotionType2 and type 14 to IsRealizationMotionType6. Any other type
        /// returns false, so CanRealizationMotion never lists it.
        /// </summary>
        private bool CanRealizationMotion(int motionTypeId, int executionProceedingStateId, string caseNumber, string sourceCaseSequenceNum, string licId)
        {
            if (motionTypeId == 3)
                return IsRealizationMotionType3(executionProceedingStateId, caseNumber, sourceCaseSequenceNum, licId);
            else if (motionTypeId == 2)
                return IsRealizationMotionType2(executionProceedingStateId, caseNumber, sourceCaseSequenceNum, licId);
            else if (motionTypeId == 14)
                return IsRealizationMotionType6(executionProceedingStateId, caseNumber, sourceCaseSequenceNum, licId);

            return false;
        }

        /// <summary>
        /// Accepts states 28, 29, 30, 21, 10 and 92. If the proceeding's own state is not one of
        /// them, it re-tests the state found by GetStateID. For example, a proceeding in state 5
        /// whose newest report says 29 returns true.
        /// </summary>
        private bool IsRealizationMotionType3(int executionProceedingStateId, string caseNumber, string sourceCaseSequenceNum, string licId)
        {
            if (executionProceedingStateId == 28 || executionProceedingStateId == 29 || executionProceedingStateId == 30 || executionProceedingStateId == 21
                || executionProceedingStateId == 10 || executionProceedingStateId == 92)
                return true;
            else
            {
                // This overwrites the parameter with the reported state, which costs one or two
                // more queries per source case.
                executionProceedingStateId = GetStateID(caseNumber, sourceCaseSequenceNum, licId);

                if (executionProceedingStateId == 28 || executionProceedingStateId == 29 || executionProceedingStateId == 30 || executionProceedingStateId == 21
                || executionProceedingStateId == 10 || executionProceedingStateId == 92)
                    return true;

            }

            return false;
        }



        /// <summary>
        /// Same two-step test as type 3, with the accepted set 21, 10, 78 and 92.
        /// </summary>
        private bool IsRealizationMotionType2(int executionProceedingStateId, string caseNumber, string sourceCaseSequenceNum, string licId)
        {
            if (executionProceedingStateId == 21 || executionProceedingStateId == 10 || executionProceedingStateId == 78 || executionProceedingStateId == 92)
                return true;
            else
            {
                executionProceedingStateId = GetStateID(caseNumber, sourceCaseSequenceNum, licId);

                if (executionProceedingStateId == 21 || executionProceedingStateId == 10 || executionProceedingStateId == 78 || executionProceedingStateId == 92)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Same two-step test, with the accepted set 30, 55, 56 and 21 checked through switch
        /// fall-through labels.
        /// </summary>
        private bool IsRealizationMotionType6(int executionProceedingStateId, string caseNumber, string sourceCaseSequenceNum, string licId)
        {
            switch (executionProceedingStateId)
            {
                case 30:
                case 55:
                case 56:
                case 21:
                    return true;
                default:
                    break;
            }

            // Runs only when the proceeding's own state matched none of the cases above.
            executionProceedingStateId = GetStateID(caseNumber, sourceCaseSequenceNum, licId);

            switch (executionProceedingStateId)
            {
                case 30:
                case 55:
                case 56:
                case 21:
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Uses the newest reporting entity's state, and falls back to the newest manual report
        /// when that returns 0. A report whose state id is itself 0 is treated the same as having
        /// no report.
        /// </summary>
        private int GetStateID(string caseNumber, string sourceCaseSequenceNum, string licId)
        {
            int res = GetExecutionProceedingStateIdToExecutionProceedingReporting(caseNumber, sourceCaseSequenceNum, licId);

            if (res == 0)
                return GetExecutionProceedingStateIdToReportManuallyOnExecutionProceedingData(caseNumber, sourceCaseSequenceNum, licId);

            return res;
        }

        /// <summary>
        /// Loads every reporting entity for the source case and returns the state of the one with
        /// the highest ReportId, or 0 when there are none.
        /// </summary>
        private int GetExecutionProceedingStateIdToExecutionProceedingReporting(string caseNumber, string sourceCaseSequenceNum, string licId)
        {
            IDataReader dr = db.ExecuteReader(string.Format(@"SELECT Entity FROM EntityDB WHERE LicenseNumber='{0}' AND CaseNumber='{1}' AND EntityType='{2}' AND SourceCaseSequenceNum='{3}'"
                       , SqlValue(licId), SqlValue(caseNumber), typeof(ExecutionProceedingReporting).FullName, SqlValue(sourceCaseSequenceNum)), 0);

            List<ExecutionProceedingReporting> lst = new List<ExecutionProceedingReporting>();

            while (dr.Read())
            {
                object entity = NetHozlapCommon.Shared.Helper.DesrializeJson(NetHozlapCommon.Shared.Helper.nzStr(dr["Entity"]),
                          Type.GetType($"{typeof(ExecutionProceedingReporting).FullName}, NetHozlapCommon.Model", true));
                lst.Add(((ExecutionProceedingReporting)entity));
            }

            int res = 0;
            // Without this count check, First on an empty list would throw; the 0 default is what
            // sends GetStateID to its fallback.
            if (lst.Count > 0)
                res = lst.OrderByDescending(m => m.ReportId).First().ExecutionProceedingStateId;

            dr.Dispose();
            dr = null;

            return res;
        }

        private int GetExecutionProceedingStateIdToReportManuallyOnExecutionProceedingData(string caseNumber, string sourceCaseSequenceNum, string licId)
        {

            // TOP 1 with ORDER BY dbID DESC returns only the most recently stored manual report
            // for this source case.
            IDataReader dr = db.ExecuteReader(string.Format(@"SELECT TOP 1 Entity FROM EntityDB WHERE LicenseNumber='{0}' AND CaseNumber='{1}' AND EntityType='{2}' AND SourceCaseSequenceNum='{3}' ORDER BY dbID DESC"
                      , SqlValue(licId), SqlValue(caseNumber), typeof(ReportManuallyOnExecutionProceedingData).FullName, SqlValue(sourceCaseSequenceNum)), 0);


            // When no row matches, the returned state comes from this freshly constructed
            // instance, not from stored data.
            ReportManuallyOnExecutionProceedingData ReportManuallyOnExecutionProceedingData = new ReportManuallyOnExecutionProceedingData();

            while (dr.Read())
            {
                ReportManuallyOnExecutionProceedingData = (ReportManuallyOnExecutionProceedingData)NetHozlapCommon.Shared.Helper.DesrializeJson(NetHozlapCommon.Shared.Helper.nzStr(dr["Entity"]),
                          Type.GetType($"{typeof(ReportManuallyOnExecutionProceedingData).FullName}, NetHozlapCommon.Model", true));
            }

            var res = ReportManuallyOnExecutionProceedingData.ExecutionProceedingStateId;

            dr.Dispose();
            dr = null;

            return res;
        }

        /// <summary>
        /// Lists the sittings for a license and case, keyed by the dbID of their EntityDB row.
        /// SittingType is read from the sitting's property bag under the fixed key.
        /// </summary>
        public List<WebApiSitting> GetSittingModel(string licId, string caseNumber)
        {
            IDataReader dr = db.ExecuteReader(string.Format(@"SELECT dbID, Entity FROM EntityDB WHERE LicenseNumber='{0}' AND CaseNumber='{1}' AND EntityType='{2}'",
                            SqlValue(licId), SqlValue(caseNumber), typeof(Sitting).FullName), 0);


            // Dictionary.Add throws if two rows return the same dbID.
            Dictionary<int, Sitting> Entitys = new Dictionary<int, Sitting>();

            while (dr.Read())
            {
                object entity = NetHozlapCommon.Shared.Helper.DesrializeJson(NetHozlapCommon.Shared.Helper.nzStr(dr["Entity"]),
                        Type.GetType($"{typeof(Sitting).FullName}, NetHozlapCommon.Model", true));
                Entitys.Add(NetHozlapCommon.Shared.Helper.nzInt(dr["dbID"]), ((Sitting)entity));
            }

            List<WebApiSitting> lst = new List<WebApiSitting>();
            PreviewGetDictionary PGD = new PreviewGetDictionary();

            foreach (var e in Entitys)
            {
                lst.Add(new WebApiSitting()
                {
                    dbID = e.Key,
                    MeetingDate = e.Value.MeetingDate,
                    SittingType = PGD.GetPropertyBag(e.Value).FirstOrDefault(m => m.Key == "סוג דיון").Value ?? "",
                    StartTime = e.Value.StartTime
                });
            }

            PGD.Dispose();

            return lst;
        }

        /// <summary>
        /// Returns every SubmissionTaskData entity stored for the license and case, deserialized in
        /// reader order with no further filtering.
        /// </summary>
        public List<NetHozlapCommon.Model.Events.Entity.SubmissionTaskData> GetSubmissionTaskDocumentsIDs(string licId, string caseNumber)
        {
            IDataReader dr = db.ExecuteReader(string.Format(@"SELECT Entity FROM EntityDB WHERE LicenseNumber='{0}' AND CaseNumber='{1}' AND EntityType='{2}'",
                            SqlValue(licId), SqlValue(caseNumber), typeof(NetHozlapCommon.Model.Events.Entity.SubmissionTaskData).FullName), 0);

            List<NetHozlapCommon.Model.Events.Entity.SubmissionTaskData> sbmLst = new List<NetHozlapCommon.Model.Events.Entity.SubmissionTaskData>();
            while (dr.Read())
            {
                object entity = NetHozlapCommon.Shared.Helper.DesrializeJson(NetHozlapCommon.Shared.Helper.nzStr(dr["Entity"]),
                        Type.GetType($"{typeof(NetHozlapCommon.Model.Events.Entity.SubmissionTaskData).FullName}, NetHozlapCommon.Model", true));
                sbmLst.Add((NetHozlapCommon.Model.Events.Entity.SubmissionTaskData)entity);
            }
            return sbmLst;
        }

        #region[--Dispose--]

        /// <summary>
        /// The null guard keeps an existing DataAccess from being replaced if this is called more
        /// than once.
        /// </summary>
        private void InitDataAccess()
        {
            if (db != null) return;
            db = new DataAccess();
        }

        /// <summary>
        /// Class run in using
        /// </summary>
        public void Dispose()
        {
            // Setting db to null after disposing makes a second Dispose call return at once
            // instead of disposing again.
            if (db == null) return; 
            db.Dispose(); db = null;
        }
        #endregion
    }
}
