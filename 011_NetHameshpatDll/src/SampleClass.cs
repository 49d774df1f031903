/*
 * Runs each request type once against NetMishpatDataAdaptor with fixed sample values. Each block
 * builds a request, gives it its own adaptor instance, calls Fill, and only then reads the typed
 * response from the request's Res property. The response's lookup helpers are then called with IDs
 * taken from the first list entry. The method ends with a law clause lookup and a static table
 * refresh, neither of which uses an adaptor.
 */
using System;
using System.Linq.Expressions;
using System.Net.Security;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Schema;
using System.Security.Principal;
using Microsoft.Win32;
using NetHameshpatDll.Requests;
using NetHameshpatDll.Responses;

namespace NetHameshpatDll
{
    class SampleClass
    {
        private void Fun()
        {
            CaseFeeCalculateRequest r = new CaseFeeCalculateRequest(1, 1, 1, 1, 1, DateTime.Now, 1);
            NetMishpatDataAdaptor adapter = new NetMishpatDataAdaptor();
            // In every block, Res is read only after Fill has run on the same request.
            adapter.Fill(r);
            CaseFeeCalculateResponse resP = r.Res;

            MotionFeeCalculateRequest r2 = new MotionFeeCalculateRequest(1, 1, 1, 1, true, DateTime.Now, 1);
            NetMishpatDataAdaptor adapter2 = new NetMishpatDataAdaptor();
            adapter2.Fill(r2);
            MotionFeeCalculateResponse resP2 = r2.Res;


            DocumentRequest r3 = new DocumentRequest(21321);
            NetMishpatDataAdaptor adapter3 = new NetMishpatDataAdaptor();
            adapter3.Fill(r3);
            DocumentResponse resP3 = r3.Res;
            // The response's own document list is passed back to its SaveAs.
            resP3.SaveAs(resP3.DocumentList);

            // The decision, submission, plea and process requests are set up through properties
            // rather than constructor arguments. Each takes a case number, a previous ID and a
            // numerator ID, all as strings.
            GetDecisionRequest r4;
            r4 = new GetDecisionRequest();
            r4.CaseNum = "תק11/2009";
            r4.PreviousCID = "1";
            r4.NumeratorID = "1";
            NetMishpatDataAdaptor adapter4 = new NetMishpatDataAdaptor();
            adapter4.Fill(r4);
            GetDecisionResponse resP4 = r4.Res;
            // Each helper resolves one ID carried by the first decision, so this sequence assumes
            // DecisionList has at least one entry.
            resP4.GetDecisionNotesByDecisionNumber(resP4.DecisionList[0].DecisionNumber);
            resP4.GetDecisionTypeByDecisionTypeID(resP4.DecisionList[0].DecisionTypeID);
            resP4.GetDocumentTypeByDocumentID(resP4.DecisionList[0].DocumentID);
            resP4.GetPrivillageByPrivillageID(resP4.DecisionList[0].PrivillageID);


            

            GetOptionalSubmissions r5 = new GetOptionalSubmissions();
            r5.CaseNum = "תק11/2009";
            r5.PreviousCID = "1";
            r5.NumeratorID = "1";
            NetMishpatDataAdaptor adapter5 = new NetMishpatDataAdaptor();
            adapter5.Fill(r5);
            GetOptionalSubmissionsResponse resP5 = r5.Res;
            resP5.GetDocumentTypeByID(resP5.DocumentTypeID);


            GetPleasListByCase r6 = new GetPleasListByCase();
            r6.CaseNum = "תק11/2009";
            r6.PreviousCID = "1";
            r6.NumeratorID = "1";
            NetMishpatDataAdaptor adapter6 = new NetMishpatDataAdaptor();
            adapter6.Fill(r6);
            GetPleasListByCaseResponse resP6 = r6.Res;
            // Error text is looked up through the adaptor, not the response, using the ErrorID the
            // response carries.
            adapter6.GetErrorDescByErrorID(resP6.ErrorID);
            resP6.GetDocumentTypeByID(resP6.PleasList[0].DocumentTypeID);

            GetProcessListRequest r7 = new GetProcessListRequest();
            r7.CaseNum = "תק11/2009";
            r7.PreviousCID = "1";
            r7.NumeratorID = "1";
            NetMishpatDataAdaptor adapter7 = new NetMishpatDataAdaptor();
            adapter7.Fill(r7);
            GetProcessListResponse resP7 = r7.Res;
            // Both lookups take their IDs from the first process entry.
            resP7.GetDocumentTypeByID(resP7.EntityDataList[0].DocumentTypeID);
            resP7.GetIntityTypeNameByEntityType(resP7.EntityDataList[0].EntityType);

            // LawClause works without an adaptor: GetLawClauseByID is called on a new instance,
            // and LawList is read afterwards.
            LawClause resP8 = new LawClause();
            resP8.GetLawClauseByID(1);
            var l = resP8.LawList;

            // A static call that depends on none of the requests above.
            UpdateTables.UpdateTablesFun();
        }
    }   
}
