/*
 * Saves a batch of event entities that arrive as an XML fragment, one element per entity. For each
 * element, the first attribute names an entity type. The element's contents are wrapped into a
 * standalone document and deserialized into that type. The entity then gets the next id from a
 * counter in the local repository, has its index keys copied into instance fields, and goes
 * through per-type pre-save handling before the generic save, which advances the counter.
 * PreSaveExtractEntityKeys must run before PreSaveEntityAction and SaveEntityToDB for each entity,
 * because both read the keys it leaves in the fields. FileEvents, at the end of the file, writes
 * one row per incoming file to the FilesIN table, using a separate repository counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Data;
using ItemsTable = NetHozlapCommon.Data.ItemsTable;
using NetHozlapCommon.Shared;
using System.Data;
using NetHozlapCommon.Task;
using Newtonsoft.Json;

namespace NetHozlapCommon.TaskHelper
{
    class EventEntityPersistor
    {
            /// <summary>
            /// Set once in the constructor and passed to every repository call made for each entity
            /// this instance saves; caseNumber is the case that the generic save and the
            /// case-united updates write against.
            /// </summary>
            private string LicenseNumber;
            private BasicEvent EventDetails;
            private int EventRowID;
            private string caseNumber;

            /// <summary>
            /// Per-entity index keys, shared between methods. PreSaveExtractEntityKeys resets and
            /// refills them for every entity, and PreSaveEntityAction and SaveEntityToDB then read
            /// them. The process id starts at "0" rather than empty.
            /// </summary>
            private string entityIndexProcessID = "0";
            private string entityIndexOrderID = string.Empty;
            private string entityIndexSourceCaseSequenceNum = string.Empty;
            private string entityIndexTargetCaseSequenceNum = string.Empty;


        public EventEntityPersistor(string licenseNumber, BasicEvent pEventDetails, int pEventRowID, string pCaseNumber)
        {
                LicenseNumber = licenseNumber;
                EventDetails = pEventDetails;
                EventRowID = pEventRowID;
                caseNumber = pCaseNumber;
        }

        /// <summary>
        /// Streaming variant: it first counts the entities, then reads that many top-level elements
        /// one at a time from a fresh reader, rather than loading the whole fragment into one
        /// document.
        /// </summary>
        public void SaveEntityXmlList1(string xmlEntityList, int eventType, DateTime eventDate)
        {
            // Counts elements named EventData anywhere in the fragment; the loop below reads one
            // top-level element per counted element.
            int cntEntities = this.GetXmlDocumentOfEntities1(xmlEntityList);

            XmlDocument xdoc = new XmlDocument();
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(new NameTable());
            nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            XmlParserContext context = new XmlParserContext(null, nsmgr, null, XmlSpace.None);
            XmlReaderSettings settings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment };
            // Fragment conformance allows several top-level elements with no root, and the parser
            // context predeclares the xsi prefix, so attributes such as xsi:nil parse without a
            // namespace declaration in the input.
            XmlReader xr = XmlReader.Create(new StringReader(xmlEntityList), settings, context);
            // Moves the reader onto the first node so that MoveToContent in the loop starts from
            // inside the input.
            xr.Read();

            for (int i = 0; i < cntEntities; i++)
            {
                // MoveToContent skips whitespace and comments between elements. ReadOuterXml
                // returns the current element and moves the reader past it, so each pass consumes
                // exactly one element.
                xr.MoveToContent();
                string xx = xr.ReadOuterXml();

                XmlDocument _xdoc = new XmlDocument();
                // With no resolver, external resources referenced by the chunk are not fetched
                // while it is loaded.
                _xdoc.XmlResolver = null;
                _xdoc.LoadXml(xx);
                // The chunk has no declaration, so its first child is the entity element itself.
                XmlNode xmlNode = _xdoc.FirstChild;
                
                // The carriage return rewrites the same console line. The index is zero-based
                // here, so three entities show 0/3, 1/3 and 2/3.
                System.Console.Write("\rEntity {0}/{1}", i.ToString(), cntEntities.ToString());

                NetHozlapCommon.Model.Events.Entity.EntityList entityTypeName = GetEntityTypeFromXml(xmlNode);
                if (entityTypeName != NetHozlapCommon.Model.Events.Entity.EntityList.EmptyOrMissingEntity)
                {
                    // Builds an assembly-qualified name from the enum value. For example, Case
                    // gives "NetHozlapCommon.Model.Events.Entity.Case, NetHozlapCommon.Model".
                    // Type.GetType returns null when no such class exists.
                    Type entityType = Type.GetType("NetHozlapCommon.Model.Events.Entity." + entityTypeName.ToString() + ", NetHozlapCommon.Model");
                    
                    if (entityType == null)
                    {
                        // An enum value with no matching class aborts the rest of the list rather
                        // than skipping one element.
                        throw new Exception("Entity missing from class definition: " + entityTypeName.ToString());
                    }

                    // A null or empty EventTasks.FilterEntityTypes means no filter, so every type
                    // passes. Otherwise only type names in the list are saved.
                    if ((NetHozlapCommon.Task.EventTasks.FilterEntityTypes == null) || (NetHozlapCommon.Task.EventTasks.FilterEntityTypes.Count <= 0) || (NetHozlapCommon.Task.EventTasks.FilterEntityTypes.Contains(entityTypeName.ToString())))
                    {

                        // The static counter grows only when a non-empty filter matched. With no
                        // filter it stays unchanged, however many entities are saved.
                        if ((NetHozlapCommon.Task.EventTasks.FilterEntityTypes != null) && (NetHozlapCommon.Task.EventTasks.FilterEntityTypes.Count > 0) && (NetHozlapCommon.Task.EventTasks.FilterEntityTypes.Contains(entityTypeName.ToString())))
                        {
                            NetHozlapCommon.Task.EventTasks.FilterEntityCounter = NetHozlapCommon.Task.EventTasks.FilterEntityCounter + 1;
                        }

                        object entity = Activator.CreateInstance(entityType);

                        // The wrapper's root element is named after the type, so the deserializer
                        // sees a document whose root matches the target class.
                        string xmlWrappedEntity = WrapXmlEntity(xmlNode, entityTypeName.ToString());
                        
                        entity = Helper.Desrialize(xmlWrappedEntity, entityType);

                        if (entity == null)
                        {
                            throw new Exception("entity " + entityType.ToString() + " returned null after Desrialize");
                        }

                        // The id is the stored counter plus one. The counter is written back only
                        // at the end of SaveEntityToDB, so if a save throws, the next call hands
                        // out the same id again.
                        int nextEntitiDbId = this.GetNextEntityDbId();

                        // Must come before PreSaveEntityAction: the payment branches there pass
                        // entityIndexProcessID and entityIndexSourceCaseSequenceNum, which this
                        // call sets for the current entity.
                        this.PreSaveExtractEntityKeys(entityType, entity);

                        // The result replaces the entity, and that returned object is what gets
                        // saved below. Every branch shown returns the object it was given.
                        entity = this.PreSaveEntityAction(nextEntitiDbId, entityType, entity, eventType, eventDate);

                        // The order id may still be null after key extraction, so it is coalesced
                        // here. The sequence numbers were already coalesced inside
                        // PreSaveExtractEntityKeys.
                        SaveEntityToDB(nextEntitiDbId, entity, entityType
                            , this.entityIndexProcessID
                            , this.entityIndexSourceCaseSequenceNum
                            , this.entityIndexTargetCaseSequenceNum
                            , this.entityIndexOrderID ?? String.Empty
                            , eventType
                        );
                    }
                }
            }
        }


        /// <summary>
        /// DOM variant: loads the whole fragment into one XmlDocument under a synthetic root and
        /// walks the root's child nodes. Per entity, it takes the same steps as SaveEntityXmlList1.
        /// </summary>
        public void SaveEntityXmlList(string xmlEntityList, int eventType, DateTime eventDate)
        {
            // The loaded document has no declaration, so FirstChild is the synthetic rootDocument
            // element. Its children are the entity elements, plus any comment nodes. A comment
            // node has no attributes, so it comes back as EmptyOrMissingEntity and is skipped.
            System.Xml.XmlNodeList entityList1 = this.GetXmlDocumentOfEntities(xmlEntityList).FirstChild.ChildNodes;

            int counter = 1;
            foreach (XmlNode xmlNode in entityList1)
            {
                
                // Post-increment makes this display one-based: three entities show 1/3, 2/3 and
                // 3/3.
                System.Console.Write("\rEntity {0}/{1}", (counter++).ToString(), entityList1.Count.ToString());

                NetHozlapCommon.Model.Events.Entity.EntityList entityTypeName = GetEntityTypeFromXml(xmlNode);
                if (entityTypeName != NetHozlapCommon.Model.Events.Entity.EntityList.EmptyOrMissingEntity)
                {
                    Type entityType = Type.GetType("NetHozlapCommon.Model.Events.Entity." + entityTypeName.ToString() + ", NetHozlapCommon.Model");
                    if (entityType == null)
                    {
                        throw new Exception("Entity missing from class definition: " + entityTypeName.ToString());
                    }

                    if ((NetHozlapCommon.Task.EventTasks.FilterEntityTypes == null) || (NetHozlapCommon.Task.EventTasks.FilterEntityTypes.Count <= 0) || (NetHozlapCommon.Task.EventTasks.FilterEntityTypes.Contains(entityTypeName.ToString())))
                    {

                        if ((NetHozlapCommon.Task.EventTasks.FilterEntityTypes != null) && (NetHozlapCommon.Task.EventTasks.FilterEntityTypes.Count > 0) && (NetHozlapCommon.Task.EventTasks.FilterEntityTypes.Contains(entityTypeName.ToString())))
                        {
                            NetHozlapCommon.Task.EventTasks.FilterEntityCounter = NetHozlapCommon.Task.EventTasks.FilterEntityCounter + 1;
                        }

                        object entity = Activator.CreateInstance(entityType);

                        string xmlWrappedEntity = WrapXmlEntity(xmlNode, entityTypeName.ToString());
                        entity = Helper.Desrialize(xmlWrappedEntity, entityType);

                        if (entity == null)
                        {
                            throw new Exception("entity " + entityType.ToString() + " returned null after Desrialize");
                        }

                        int nextEntitiDbId = this.GetNextEntityDbId();

                        this.PreSaveExtractEntityKeys(entityType, entity);

                        entity = this.PreSaveEntityAction(nextEntitiDbId, entityType, entity, eventType, eventDate);

                        SaveEntityToDB(nextEntitiDbId, entity, entityType
                            , this.entityIndexProcessID
                            , this.entityIndexSourceCaseSequenceNum
                            , this.entityIndexTargetCaseSequenceNum
                            , this.entityIndexOrderID ?? String.Empty
                            , eventType
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Runs type-specific writes before the generic save and returns the object to be saved.
        /// Types with no matching branch fall through to the final return unchanged.
        /// </summary>
        private object PreSaveEntityAction(int entityDbId, Type entityType, object entity, int eventType, DateTime eventDate)
        {
            try
            {
                if (entityType == typeof(AccountActivityPageForLawyer))
                {
                }
                else if (entityType == typeof(PaymentsFromMasav))
                {

                    // Saves each entry of the payment list against the entity id about to be
                    // assigned. The process id and source case sequence number come from the
                    // instance fields, and the bank, branch, account and date come from the header
                    // of this entity.
                    PaymentsFromMasav item = (PaymentsFromMasav)entity;
                    
                    LocalRepository.SavePaymentsFromMasavItems(item.PaymentsList, entityDbId, LicenseNumber, EventRowID,
                        entityIndexProcessID,
                        entityIndexSourceCaseSequenceNum,
                        item.BankClearingPaymentId, item.ReceivingBankId, item.ReceivingBranchId, item.ReceivingBankAccountId,
                        item.PaymentDate);

                    return item;
                }
                else if (entityType == typeof(Case))
                {
                    // Inserts or updates the case row for the license, case display identifier and
                    // unit id taken from the event details. The event type is passed through.
                    ItemsTable.ItemCase.InsertOrUpdate(
                        LicenseNumber,
                        EventDetails.CaseDisplayIdentifier,
                        EventDetails.UnitId,
                        entityDbId,
                        (Case)entity, eventType);
                }
                else if (entityType == typeof(CasePartyCreditor))
                {
                    // Same key scheme as the case upsert, applied to the creditor party of the
                    // case.
                    ItemsTable.ItemCaseParty.InsertOrUpdateCreditor(
                        LicenseNumber,
                        EventDetails.CaseDisplayIdentifier,
                        EventDetails.UnitId,
                        entityDbId,
                        (CasePartyCreditor)entity);
                }
                else if (entityType == typeof(CasePartyDebtor))
                {
                    // Same key scheme as the creditor branch, applied to the debtor party.
                    ItemsTable.ItemCaseParty.InsertOrUpdateDebitor(
                        LicenseNumber,
                        EventDetails.CaseDisplayIdentifier,
                        EventDetails.UnitId,
                        entityDbId,
                        (CasePartyDebtor)entity);
                }
                else if (entityType == typeof(InActiveCaseData))
                {
                    // Updates only the inactivity status of the existing case row, using the event
                    // date supplied by the caller.
                    ItemsTable.ItemCase.UpdateInactivityStatus(LicenseNumber, EventDetails.CaseDisplayIdentifier, (InActiveCaseData)entity, eventDate);
                }
                else if (entityType == typeof(ReturnedPaymentsFromMasav))
                {
                    // Handled like PaymentsFromMasav, but through the repository's save for
                    // returned payments.
                    ReturnedPaymentsFromMasav item = (ReturnedPaymentsFromMasav)entity;

                    LocalRepository.SaveReturnedPaymentsFromMasavItems(item.PaymentsList, entityDbId, LicenseNumber, EventRowID,
                        entityIndexProcessID,
                        entityIndexSourceCaseSequenceNum,
                        item.BankClearingPaymentId, item.ReceivingBankId, item.ReceivingBranchId, item.ReceivingBankAccountId,
                        item.PaymentDate);
                    return item;
                }

                return entity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each check is a separate if, not an else-if, so one type can match several blocks.
        /// ExecutionProceeding sets its process number in one block and its sequence numbers in a
        /// later one. Clearing the fields first keeps keys from the previous entity from carrying
        /// over to a type that sets none.
        /// </summary>
        private void PreSaveExtractEntityKeys(Type entityType, object entity)
        {
            this.entityIndexProcessID = "0";
            this.entityIndexOrderID = String.Empty;
            this.entityIndexSourceCaseSequenceNum = String.Empty;
            this.entityIndexTargetCaseSequenceNum = String.Empty;
            
            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.Motion)))
            {
                this.entityIndexProcessID = ((NetHozlapCommon.Model.Events.Entity.Motion)entity).ProcessNumber;
            }
            
            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.Decision)))
            {
                //get it by either variants
                string ProcessId = ((NetHozlapCommon.Model.Events.Entity.Decision)entity).ProcessId;
                string ProcessID = ((NetHozlapCommon.Model.Events.Entity.Decision)entity).ProcessID;
                
                // Decision carries two differently cased properties. ProcessId wins unless nzInt
                // reads it as zero. For example, ProcessId "0" with ProcessID "57" gives "57", and
                // ProcessId "12" gives "12" whatever ProcessID holds.
                this.entityIndexProcessID = NetHozlapCommon.Shared.Helper.nzInt(ProcessId) == 0 ? ProcessID : ProcessId;
            }
            
            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ExecutionProceeding)))
            {
                this.entityIndexProcessID = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceeding)entity).ProcessNumber;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ExecutionProceedingCaseLimitationDetails)))
            {
                this.entityIndexProcessID = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingCaseLimitationDetails)entity).ProcessNumber;
            }

            

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.InformationOrder)))
            {
                this.entityIndexProcessID = ((NetHozlapCommon.Model.Events.Entity.InformationOrder)entity).ProcessNumber;
                // InformationOrder is the only type that sets both the process id and the order
                // id.
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.InformationOrder)entity).OrderId;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.InformationOrderReply)))
            {
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.InformationOrderReply)entity).OrderId;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.InformationOrderReplyAddress)))
            {
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.InformationOrderReplyAddress)entity).OrderId;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ReplyNationalInsuranceIncome)))
            {
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.ReplyNationalInsuranceIncome)entity).OrderId;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ReplyFinancialAsset)))
            {
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.ReplyFinancialAsset)entity).OrderId;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ReplyOtherAssets)))
            {
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.ReplyOtherAssets)entity).OrderId;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ReplyVehicles)))
            {
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.ReplyVehicles)entity).OrderId;
            }
            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ReplyDebtsAndExpenses)))
            {
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.ReplyDebtsAndExpenses)entity).OrderId;
            }
            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ReplyDismentles)))
            {
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.ReplyDismentles)entity).OrderId;
            }
            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ReplyCourts)))
            {
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.ReplyCourts)entity).OrderId;
            }
            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ReplyBankAccountEntry)))
            {
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.ReplyBankAccountEntry)entity).OrderId;
            }
            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.CancelInfoOrderData)))
            {
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.CancelInfoOrderData)entity).OrderId;
            }
            
            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ReplyIsraeliBorderEntry)))
            {
                this.entityIndexOrderID = ((NetHozlapCommon.Model.Events.Entity.ReplyIsraeliBorderEntry)entity).OrderId;
            }

            // LimitDebtorData sets only the process id; its sequence numbers stay empty from the
            // reset above.
            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.LimitDebtorData)))
            {
                this.entityIndexProcessID = ((NetHozlapCommon.Model.Events.Entity.LimitDebtorData)entity).ProcessNumber;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ExecutionProceeding)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceeding)entity).SourceCaseSequenceNum;
                this.entityIndexTargetCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceeding)entity).SourceCaseSequenceNum;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.CreditorMoneySeizureData)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.CreditorMoneySeizureData)entity).InitiatingSourceCaseSequenceNum;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ExecutionProceedingEventEntity)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingEventEntity)entity).SourceCaseSequenceNum;
                this.entityIndexTargetCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingEventEntity)entity).TargetCaseSequenceNum;
            }
            
            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReporting)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReporting)entity).SourceCaseSequenceNum;
                this.entityIndexTargetCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReporting)entity).TargetCaseSequenceNum;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ExecutionProceedingThirdPartySeizureInterfaceItem)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingThirdPartySeizureInterfaceItem)entity).SourceCaseSequenceNum;
                this.entityIndexTargetCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingThirdPartySeizureInterfaceItem)entity).TargetCaseSequenceNum;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ExecutionProceedingCarSeizureItem)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingCarSeizureItem)entity).SourceCaseSequenceNum;
                this.entityIndexTargetCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingCarSeizureItem)entity).TargetCaseSequenceNum;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ExecutionProceedingRemovedItems)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingRemovedItems)entity).SourceCaseSequenceNum;
                this.entityIndexTargetCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingRemovedItems)entity).TargetCaseSequenceNum;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.AccountActivityPageForLawyer)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.AccountActivityPageForLawyer)entity).SourceCaseSequenceNum;
                this.entityIndexTargetCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.AccountActivityPageForLawyer)entity).TargetCaseSequenceNum;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.RenewedSeizureData)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.RenewedSeizureData)entity).SourceCaseSequenceNum;
                this.entityIndexTargetCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.RenewedSeizureData)entity).TargetCaseSequenceNum;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.RefundProceedingFeesToCaseWinnerData)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.RefundProceedingFeesToCaseWinnerData)entity).SourceCaseSequenceNum;
                this.entityIndexTargetCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.RefundProceedingFeesToCaseWinnerData)entity).TargetCaseSequenceNum;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.SignOrder)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.SignOrder)entity).SourceCaseSequenceNum;
                this.entityIndexTargetCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.SignOrder)entity).TargetCaseSequenceNum;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReportingItem)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReportingItem)entity).SourceCaseSequenceNum;
                this.entityIndexTargetCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReportingItem)entity).TargetCaseSequenceNum;
            }

            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.ReportManuallyOnExecutionProceedingData)))
            {
                this.entityIndexSourceCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ReportManuallyOnExecutionProceedingData)entity).SourceCaseSequenceNum;
                this.entityIndexTargetCaseSequenceNum = ((NetHozlapCommon.Model.Events.Entity.ReportManuallyOnExecutionProceedingData)entity).TargetCaseSequenceNum;
            }

            // The process id taken from any entity can be null; SaveEntityToDB replaces a null
            // with "0" before saving.
            if ((entityType == typeof(NetHozlapCommon.Model.Events.Entity.SubmissionTaskData)))
            {
                this.entityIndexProcessID = ((NetHozlapCommon.Model.Events.Entity.SubmissionTaskData)entity).ProcessID;
            }

            // Entity properties may be null. Coalescing here means the save always receives
            // strings for both sequence numbers.
            this.entityIndexSourceCaseSequenceNum = this.entityIndexSourceCaseSequenceNum ?? "";
            this.entityIndexTargetCaseSequenceNum = this.entityIndexTargetCaseSequenceNum ?? "";
        }

        /// <summary>
        /// Returns a new root element named after the type, with xsi and xsd namespace
        /// declarations, around the node's inner XML. The node's own element name and attributes,
        /// including the type attribute, are discarded.
        /// </summary>
        private string WrapXmlEntity(XmlNode item, string entityTypeName)
        {
            string startNode = "<" + entityTypeName +
                    " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">";

            string endNode = "</" + entityTypeName + ">";

            
            // Remove elements that have no inner xml (e.g. <LockDateTime i:nil="true"/> )
            // Remove elements that have count of child nodes of zero (count = 0) and no inner text (not(text())), (e.g. <LockDateTime/>)
            // Fix for error on deserialize with invalid XML for System.DateTime i:nil="true"
            XmlNodeList elementsToRemove1 = item.SelectNodes("//*[not(text()) and count(child::*) = 0]");

            foreach (XmlNode element in elementsToRemove1) {

                element.ParentNode.RemoveChild(element);
            }

            string innerEntity = item.InnerXml;
            
            return startNode + innerEntity + endNode;
        }
        
        private void SaveEntityToDB(int entityDbId, object entity, Type entityType,
                    string entityIndexProcessID = "0",
                    string entityIndexSourceCaseSequenceNum = "",
                    string entityIndexTargetCaseSequenceNum = "",
                    string entityIndexOrderID = "",
                    int eventType = 0
                )
        {
            try
            {
                // For event types 2030 and 2360, a debtor entity's CaseDisplayIdentifier is stored
                // as the case-united number of this instance's case, before the debtor itself is
                // saved.
                if (eventType == 2030 || eventType == 2360)
                {
                    if (entityType == typeof(CasePartyDebtor))
                    {
                        //We need to check it first before moving on to another object and database table!
                        string caseUnitedNumber = this.GetCaseUnitedNumber(entity);
                        // An empty or null identifier leaves the case row untouched instead of
                        // overwriting it with an empty value.
                        if (!String.IsNullOrEmpty(caseUnitedNumber))
                        {
                            NetHozlapCommon.Data.LocalRepository.UpdateItemCase_CaseUnited(caseNumber, LicenseNumber, caseUnitedNumber);
                        }
                    }
                }

                if (eventType == 2020 && entityType == typeof(CasePartyDebtor))
                {
                    // For event type 2020, the debtor save clears the case-united number of the
                    // case instead.
                    NetHozlapCommon.Data.LocalRepository.UpdateItemCase_CaseUnited(caseNumber, LicenseNumber, String.Empty);
                }


                entityIndexProcessID = entityIndexProcessID ?? "0";
                LocalRepository.SaveEntity(entityType, entity, entityDbId, 0, LicenseNumber, EventRowID, caseNumber,
                    entityIndexProcessID, //Important: In case of null an error will be thrown by LocalRepository.SaveEntity
                    entityIndexSourceCaseSequenceNum, entityIndexTargetCaseSequenceNum, entityIndexOrderID);
                // The counter is advanced to the id just used only after SaveEntity returns. For
                // example, a stored 41 gives id 42, and 42 is then stored, so the next entity gets
                // 43.
                LocalRepository.SetValue(LocalRepository.RepositoryKey.NextEntityIdForEventEntity, entityDbId.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The cast fails for anything that is not a CasePartyDebtor, and the catch turns that into
        /// an empty string, which the caller treats as nothing to update.
        /// </summary>
        private string GetCaseUnitedNumber(object entity)
        {
            try
            {
                string caseUnitedNumber = string.Empty;
                
                //All entities that have a new NumeroTikUrich
                caseUnitedNumber = ((CasePartyDebtor)entity).CaseDisplayIdentifier;

                return caseUnitedNumber;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Only reads the counter and never writes it, so two calls without a save in between
        /// return the same id. A counter that nzInt reads as zero gives 1.
        /// </summary>
        private int GetNextEntityDbId()
        {
            int nextEntityDbID = Helper.nzInt(LocalRepository.GetValue(LocalRepository.RepositoryKey.NextEntityIdForEventEntity));
            return nextEntityDbID + 1;
        }

        /// <summary>
        /// The entity type name is taken from the node's first attribute, whatever its name. A
        /// missing attribute or an unknown value yields EmptyOrMissingEntity, and the caller skips that node.
        /// </summary>
        private NetHozlapCommon.Model.Events.Entity.EntityList GetEntityTypeFromXml(XmlNode node)
        {
            // Enum.Parse here is case-sensitive and also accepts numeric strings. A number that is
            // not a defined value still parses, and its name is then just the digits, so the type
            // lookup in the callers finds no class and throws.
            try {
                String test = node.Attributes[0].Value;
                return (NetHozlapCommon.Model.Events.Entity.EntityList)Enum.Parse(typeof(NetHozlapCommon.Model.Events.Entity.EntityList), test);
            } catch (Exception) {
                return NetHozlapCommon.Model.Events.Entity.EntityList.EmptyOrMissingEntity;
            }
        }

        /// <summary>
        /// Wraps the input in rootDocument so that the pieces form one tree, then reads forward
        /// only, counting start tags named EventData at any depth.
        /// </summary>
        private int GetXmlDocumentOfEntities1(string xmlDataListOfEntities)
        {
            xmlDataListOfEntities = "<rootDocument>" + xmlDataListOfEntities + "</rootDocument>";
            
            XmlDocument xdoc = new XmlDocument();

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(new NameTable());
            nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            XmlParserContext context = new XmlParserContext(null, nsmgr, null, XmlSpace.None);
            XmlReaderSettings settings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment };
            XmlReader xr = XmlReader.Create(new StringReader(xmlDataListOfEntities), settings, context);

            int cnt = 0;
            while (xr.Read())
            {
                if (xr.NodeType == XmlNodeType.Element)
                {
                    if (xr.Name == "EventData")
                    {
                        cnt++;
                        string data = xr[0];
                    }
                }
            }

            return cnt;
        }

        /// <summary>
        /// Uses the same wrapping and reader setup as the counting method. Load then builds the
        /// whole tree in memory; the caller uses only the synthetic root's children.
        /// </summary>
        private XmlDocument GetXmlDocumentOfEntities(string xmlDataListOfEntities)
        {
            xmlDataListOfEntities = "<rootDocument>" + xmlDataListOfEntities + "</rootDocument>";
            XmlDocument xmlDocEntities = new XmlDocument();

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(new NameTable());
            nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            XmlParserContext context = new XmlParserContext(null, nsmgr, null, XmlSpace.None);
            XmlReaderSettings settings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment };
            XmlReader xr = XmlReader.Create(new StringReader(xmlDataListOfEntities), settings, context);
            xmlDocEntities.Load(xr);

            return xmlDocEntities;
        }

    }

        /// <summary>
        /// Contain all information from XML file that currrent SafeBox object handle
        /// Using for create FilesIN table item - describe one incoming file
        /// </summary>
        public class FileEvents
        {
            /// <summary>
            /// Locale FilesIN table item row id
            /// </summary>
            public int FileRowID { get; set; }
            /// <summary>
            /// Values written to the FilesIN row by Persist; NumberOfEvents is stored as given,
            /// with no check against DistributedEvents.
            /// </summary>
            public string LicenseNumber  { get; set; }
            public DateTime CreationDate  { get; set; }
            public int NumberOfEvents  { get; set; }
            public string FileName { get; set; }

            /// <summary>
            /// List of file events id that distribute to local work database tables
            /// </summary>
            public List<string> DistributedEvents { get; set; }

            // table name
            private string tableName = "FilesIN";
            /// <summary>
            /// Create new instance of FileEvents class
            /// </summary>
            public FileEvents()
            {
               // The list is created here so that callers can add event ids without a null check.
               DistributedEvents = new List<string>();
            }

            /// <summary>
            /// Insert new file row into FilesIN table
            /// </summary>
            /// <returns></returns>
            public bool Persist()
            {
                using (DataAccess dataAccess = new DataAccess())
                {

                    // The file id is the stored NextFileId plus one, the same counter scheme that
                    // entities use.
                    int fileRowID = Helper.nzInt(LocalRepository.GetValue(LocalRepository.RepositoryKey.NextFileId));
                    fileRowID++;

                    // Insert new file row to the local table
                    InsertCommand insert = new InsertCommand(tableName.ToString());
                    // DateInData is the local time of the insert, while CreationDate comes from
                    // the property. Both are written with the current culture's DateTime.ToString
                    // format.
                    insert.Items.Add(new InsertItem() { Field = "RowID", Value = fileRowID.ToString(), DataType = BaseCommandItem.enmDataTypes.Numeric });
                    insert.Items.Add(new InsertItem() { Field = "DateInData", Value = System.DateTime.Now.ToString(), DataType = BaseCommandItem.enmDataTypes.Date });
                    // Null license number and file name are stored as empty strings rather than
                    // omitted.
                    insert.Items.Add(new InsertItem() { Field = "LicenseNumber", Value = this.LicenseNumber ?? "", DataType = BaseCommandItem.enmDataTypes.Text });
                    insert.Items.Add(new InsertItem() { Field = "CreationDate", Value = this.CreationDate.ToString(), DataType = BaseCommandItem.enmDataTypes.Date });
                    insert.Items.Add(new InsertItem() { Field = "NumberOfEvents", Value = Helper.nzInt(NumberOfEvents).ToString(), DataType = BaseCommandItem.enmDataTypes.Numeric });
                    insert.Items.Add(new InsertItem() { Field = "FileName", Value = this.FileName ?? "", DataType = BaseCommandItem.enmDataTypes.Text });
                    // The insert command renders itself as SQL text, which is run directly on this
                    // connection.
                    string t = insert.ToString();
                    dataAccess.ExecuteNonQuery(t);

                    // The counter and FileRowID are updated only after the insert returns. A
                    // failed insert throws before them, so the id is not consumed and the caller
                    // still sees the old FileRowID.
                    LocalRepository.SetValue(LocalRepository.RepositoryKey.NextFileId, fileRowID.ToString());
                    this.FileRowID = fileRowID;
                }

                // Nothing here returns false; failures surface only as exceptions.
                return true;
            }

            /// <summary>
            /// Delete file row from FilesIN table
            /// </summary>
            /// <param name="rowID"></param>
            public void Remove(int rowID)
            {
                using (DataAccess dataAccess = new DataAccess())
                {
                    // The row id is an int, so the formatted statement contains a bare numeric
                    // literal. Deleting does not touch the NextFileId counter, so a removed id is
                    // not handed out again.
                    dataAccess.ExecuteNonQuery(String.Format("DELETE FROM {0} WHERE RowID = {1}", tableName, rowID.ToString()));
                }
            }
        }
}
