/*
 * Models a form with two optional sections, each switched by a top-level bool and backed by a
 * nested node object: IsMotion134 with Motion134, and IsMotion86 with Motion86. The constructor
 * always creates Arguments and both nodes, so the nodes exist whether or not their flags are set.
 * Each node constructor in turn creates its own sub-nodes and sets its strings to string.Empty.
 * Display Name codes run on through the nesting, C1 to C13 and T1 to T25, and no code is used
 * twice in the whole tree. Dates and amounts are plain strings, and nothing here parses or
 * validates them.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P404:BaseMotion
    {

        /// <summary>
        /// Creates both section nodes even when IsMotion134 and IsMotion86 stay false, so callers
        /// can read Motion134.Sum or Motion86.Notes on a new instance without a null check.
        /// </summary>
        public P404()
        {
            Arguments = new BaseMotionArguments();
            Motion134 = new Motion134Node();
            Motion86 = new Motion86Node();
        }

        #region Arguments

        public BaseMotionArguments Arguments { get; set; }

        #endregion

        [Display(Name = "C1", ShortName = "בקשה לחילוט")]
        public bool IsMotion134 { get; set; }

        public Motion134Node Motion134 { get; set; }


        [Display(Name = "C2", ShortName = "עיכוב")]
        public bool IsMotion86 { get; set; }

        public Motion86Node Motion86 { get; set; }


        /// <summary>
        /// Groups the fields of the IsMotion134 section. Its own flags IsThisCase, IsCaseOther and
        /// IsThirdParty each sit beside a sub-node of matching name, built in the constructor.
        /// </summary>
        public class Motion134Node
        {


            /// <summary>
            /// Builds all three sub-nodes up front, so ThisCase, CaseOther and ThirdParty are never
            /// null on a new instance, whichever of their flags are set.
            /// </summary>
            public Motion134Node()
            {              
                GuaranteeToDate = string.Empty;
                Sum = string.Empty;
                AmountDue = string.Empty;
                ThisCase = new ThisCaseNode();
                CaseOther = new CaseOtherNode();
                ThirdParty = new ThirdPartyNode();
            }

            [Display(Name = "C3", ShortName = "חילוט ערבון")]
            public bool IsForfeitureOfTheQuarantee { get; set; }

            /// <summary>
            /// T1
            /// </summary>
            [Display(Name = "T1", ShortName = "ערבון מתאריך")]
            public string GuaranteeToDate { get; set; }

            /// <summary>
            /// T2
            /// </summary>
            [Display(Name = "T2", ShortName = "בסכום")]
            public string Sum { get; set; }

            /// <summary>
            /// T3
            /// </summary>
            [Display(Name = "T3", ShortName = "סכום לתשלום")]
            public string AmountDue { get; set; }


            /// <summary>
            /// Shares its ShortName label with ThisCaseNode.Candidate (T4), so the label alone does
            /// not identify the field; the Name code does.
            /// </summary>
            [Display(Name = "C4", ShortName = "מעמד")]
            public bool IsThisCase { get; set; }

            public ThisCaseNode ThisCase { get; set; }


            /// <summary>
            /// C5
            /// </summary>
            [Display(Name = "C5", ShortName = "לתיק הוצלייפ אחר")]
            public bool IsCaseOther { get; set; }

            public CaseOtherNode CaseOther { get; set; }

            /// <summary>
            /// As with IsThisCase and IsCaseOther, nothing in this class stops more than one of
            /// these three flags being true at once.
            /// </summary>
            [Display(Name = "C6", ShortName = "צד שלישי")]
            public bool IsThirdParty { get; set; }

            public ThirdPartyNode ThirdParty { get; set; }

            #region Node
            /// <summary>
            /// Sub-node stored in ThisCase beside the IsThisCase flag. Its identifier property is
            /// spelled ID, while CaseOtherNode and ThirdPartyNode spell theirs Id, so code that
            /// reaches these properties by name must use the matching case.
            /// </summary>
            public class ThisCaseNode
            {
                public ThisCaseNode()
                {             
                    Candidate = string.Empty;
                    NumberOfCandidate = string.Empty;
                    Name = string.Empty;
                    ID = string.Empty;
                }

                /// <summary>
                /// T4
                /// </summary>
                [Display(Name = "T4", ShortName = "מעמד")]
                public string Candidate { get; set; }

                /// <summary>
                /// T5
                /// </summary>
                [Display(Name = "T5", ShortName = "מס' מעמד")]
                public string NumberOfCandidate { get; set; }

                /// <summary>
                /// T6
                /// </summary>
                [Display(Name = "T6", ShortName = "שם")]
                public string Name { get; set; }

                /// <summary>
                /// T7
                /// </summary>
                [Display(Name = "T7", ShortName = "מס' זיהוי")]
                public string ID { get; set; }


            }

            /// <summary>
            /// Sub-node stored in CaseOther. It repeats the fields of ThisCaseNode, adds
            /// NumberCase, and takes the codes T8 to T12, so the two sets do not collide.
            /// </summary>
            public class CaseOtherNode
            {
                public CaseOtherNode()
                {

                    NumberCase = string.Empty;
                    Candidate = string.Empty;
                    NumberOfCandidate = string.Empty;
                    Name = string.Empty;
                    Id = string.Empty;
                }

                /// <summary>
                /// T8
                /// </summary>
                [Display(Name = "T8", ShortName = "מס' תיק")]
                public string NumberCase { get; set; }

                /// <summary>
                /// T9
                /// </summary>
                [Display(Name = "T9", ShortName = "מעמד")]
                public string Candidate { get; set; }

                /// <summary>
                /// T10
                /// </summary>
                [Display(Name = "T10", ShortName = "מס' מעמד")]
                public string NumberOfCandidate { get; set; }

                /// <summary>
                /// T11
                /// </summary>
                [Display(Name = "T11", ShortName = "שם")]
                public string Name { get; set; }

                /// <summary>
                /// T12
                /// </summary>
                [Display(Name = "T12", ShortName = "מס' זיהוי")]
                public string Id { get; set; }


            }

            /// <summary>
            /// Sub-node stored in ThirdParty, holding identity, address and bank details under T13
            /// to T21 plus the one flag IsTerritorias (C7); every string starts empty.
            /// </summary>
            public class ThirdPartyNode
            {
                public ThirdPartyNode()
                {
                    TypeId = string.Empty;
                    Id = string.Empty;
                    Name = string.Empty;
                    Address = string.Empty;
                    City = string.Empty;
                    ZipCode = string.Empty;
                    Bank = string.Empty;
                    BankBranch = string.Empty;
                    AccountNumber = string.Empty;
                }

                /// <summary>
                /// T13
                /// </summary>
                [Display(Name = "T13", ShortName = "סוג זיהוי")]
                public string TypeId { get; set; }

                /// <summary>
                /// T14
                /// </summary>
                [Display(Name = "T14", ShortName = "מס' זיהוי")]
                public string Id { get; set; }

                /// <summary>
                /// T15
                /// </summary>
                [Display(Name = "T15", ShortName = "שם פרטי ומשפחה")]
                public string Name { get; set; }

                /// <summary>
                /// T16
                /// </summary>
                [Display(Name = "T16", ShortName = "כתובת")]
                public string Address { get; set; }

                /// <summary>
                /// T17
                /// </summary>
                [Display(Name = "T17", ShortName = "ישוב")]
                public string City { get; set; }

                /// <summary>
                /// T18
                /// </summary>
                [Display(Name = "T18", ShortName = "מיקוד")]
                public string ZipCode { get; set; }

                /// <summary>
                /// C7
                /// </summary>
                [Display(Name = "C7", ShortName = "שטחים")]
                public bool IsTerritorias { get; set; }

                /// <summary>
                /// T19
                /// </summary>
                [Display(Name = "T19", ShortName = "בנק")]
                public string Bank { get; set; }

                /// <summary>
                /// T20
                /// </summary>
                [Display(Name = "T20", ShortName = "סניף")]
                public string BankBranch { get; set; }

                /// <summary>
                /// T21
                /// </summary>
                [Display(Name = "T21", ShortName = "מס' חשבון")]
                public string AccountNumber { get; set; }
            }

            #endregion
        }


        /// <summary>
        /// Groups the fields of the IsMotion86 section under C8 to C13 and T22 to T25. Its
        /// constructor sets the four strings to empty and leaves all six flags false.
        /// </summary>
        public class Motion86Node
        {
            public Motion86Node()
            {
                UpToDate = string.Empty;
                FinalAmount = string.Empty;
                ToTheAmount = string.Empty;
                Notes = string.Empty;
            }

            /// <summary>
            /// IsDelay, IsChangeDelayFunds and IsCancellationDelayFunds are independent bools; any
            /// combination, including none, can be stored.
            /// </summary>
            [Display(Name = "C8", ShortName = "עיכוב")]
            public bool IsDelay { get; set; }

            [Display(Name = "C9", ShortName = "שינוי עיכוב כספים")]
            public bool IsChangeDelayFunds { get; set; }


            [Display(Name = "C10", ShortName = "ביטול עיכוב כספים")]
            public bool IsCancellationDelayFunds { get; set; }


            /// <summary>
            /// T22
            /// </summary>
            [Display(Name = "T22", ShortName = "עד תאריך")]
            public string UpToDate { get; set; }

            /// <summary>
            /// IsAnyAmount, IsFinalAmount and IsToTheAmount are separate flags with no exclusivity
            /// enforced. The latter two each sit beside a text field, FinalAmount and ToTheAmount,
            /// which stays an empty string unless a caller fills it.
            /// </summary>
            [Display(Name = "C11", ShortName = "כל סכום")]
            public bool IsAnyAmount { get; set; }

            [Display(Name = "C12", ShortName = "מסכם")]
            public bool IsFinalAmount { get; set; }

            /// <summary>
            /// T23
            /// </summary>
            [Display(Name = "T23", ShortName = "סכום מסכם")]
            public string FinalAmount { get; set; }

            [Display(Name = "C13", ShortName = "עד סכום")]
            public bool IsToTheAmount { get; set; }

            /// <summary>
            /// T24
            /// </summary>
            [Display(Name = "T24", ShortName = "עד סכום")]
            public string ToTheAmount { get; set; }

            /// <summary>
            /// T25
            /// </summary>
            [Display(Name = "T25", ShortName = "הערות")]
            public string Notes { get; set; }
        }

    }
}
