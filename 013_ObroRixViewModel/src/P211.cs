/*
 * Holds the form data for a P211 motion as a plain object: each IsMotion* flag on the outer class
 * marks whether one sub-motion is chosen, and the matching nested node carries that sub-motion's
 * detail fields. The constructor builds every node up front, so on a new instance no node is null
 * whatever its flag says, and each node's own constructor sets its string fields to string.Empty.
 * Every property carries a Display attribute whose Name is a short code, mostly with a Hebrew
 * ShortName label. No two Display Name codes repeat across the class and its nodes.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P211 : BaseMotion
    {
        /// <summary>
        /// Creating all nodes here lets callers set node fields directly, for example
        /// p.Motion306.IsCloseCase = true, without a null check; the bool flags stay at their
        /// default false until set.
        /// </summary>
        public P211()
        {
            this.Arguments = new BaseMotionArguments();
            this.Motion212 = new Motion212Node();
            this.Motion210 = new Motion210Node();
            this.Motion302 = new Motion302Node();
            this.Motion302 = new Motion302Node();
            this.Motion306 = new Motion306Node();
            this.Motion122 = new Motion122Node();
            this.Motion988 = new Motion988Node();
        }


         #region Properties  

         /// <summary>
         /// Arguments starts as a new BaseMotionArguments instance from the constructor, but the
         /// public setter can replace it or set it to null.
         /// </summary>
         public BaseMotionArguments Arguments { get; set; }

         [Display(Name = "C1",ShortName="הודעה בדבר אופןסיום מםלול מקוצר")]
         public bool IsMotion212 { get; set;}
         /// <summary>
         /// No ShortName is set here, so DisplayAttribute.GetShortName falls back to the Name and
         /// yields C7.
         /// </summary>
         [Display(Name = "C7")]
         public bool IsMotion210 { get; set; }
         [Display(Name = "C9",ShortName="העברת תיק ללשכה אחרת")]
         public bool IsMotion122 { get; set; }

         /// <summary>
         /// Node properties have public setters, so assigning null after construction removes the
         /// non-null default the constructor provides.
         /// </summary>
         public Motion212Node Motion212 { get; set; }
         public Motion210Node Motion210 { get; set; }
         public Motion122Node Motion122 { get; set; }

         /// <summary>
         /// IsMotion302 and the Motion302 node are independent: clearing the flag does not reset
         /// the node, so text entered earlier stays in it.
         /// </summary>
         [Display(Name = "C10",ShortName="מתן תוקף של החלטה לפשרה או הסדר")]
         public bool IsMotion302 { get; set; }          
         public Motion302Node Motion302 { get; set; }
         
         [Display(Name = "C15",ShortName="בקשה כללית")]
         public bool IsMotion988 { get; set; }
         public Motion988Node  Motion988 { get; set; }

         [Display(Name = "C26",ShortName = "בקשה להחלתה במעמד צד אחד")]
         public bool IsMotion306 { get; set; }
         public Motion306Node Motion306 { get; set; }
         
         #endregion 


         #region Node

         /// <summary>
         /// Motion212Node holds a single bool, which defaults to false, so its constructor has
         /// nothing to set.
         /// </summary>
         public class Motion212Node
         {

             public Motion212Node()
             {
             }

             [Display(Name = "C2",ShortName="גניזה במסלול מקוצר")]
             public bool IsShortenedRouteArchiving { get; set; }
         
         }

         public class Motion210Node
         {
             public Motion210Node()
             {
                 this.TransferOfTheNormalCourse = string.Empty;
             }

            [Display(Name = "C8", ShortName = "העברת תיק למסלול רגיל")]
            public string TransferOfTheNormalCourse { get; set; }
         }
         
         public class Motion122Node
         {
             public Motion122Node()
             {
                 this.UnitName = string.Empty;
             }

             [Display(Name = "T3", ShortName="הלשכה אליה מבוקש להעביר את תיק")]
             public string UnitName { get; set; }
         }

         

         /// <summary>
         /// Date is kept as free text, with no parsing or format check here; an unset Date reads as
         /// string.Empty rather than null.
         /// </summary>
         public class Motion302Node
         {
             public Motion302Node()
             {
                 this.Date = string.Empty;
                 this.IsDocExist = string.Empty;
             }

             [Display(Name = "D11",ShortName="מיום")]
             public string Date { get; set; }

             [Display(Name = "C11",ShortName="הסכם פרשה")]
             public string IsDocExist { get; set; }
         }

         /// <summary>
         /// The five bool options are separate properties, so more than one can be true at once,
         /// and nothing here ties OtherDescription to IsOther.
         /// </summary>
         public class Motion988Node
         {
             public Motion988Node()
             {
                 this.DescriptionOfRequest = string.Empty;
                 this.OtherDescription = string.Empty;
             }

             [Display(Name="C27",ShortName="תגובה להחלטה")]
             public bool IsCommentDecision { get; set; }

             [Display(Name = "C28",ShortName="הודעות")]
             public bool IsPosts { get; set; }

             [Display(Name = "C29",ShortName="ביטול החלטה")]
             public bool IsCancellationDecision { get; set; }

             [Display(Name = "C30",ShortName="בקשה להארכה לתגובה")]
             public bool IsRequestForExtensionReaction { get; set; }

             [Display(Name = "C31",ShortName="אחר")]
             public bool IsOther { get; set; }

             [Display(Name = "T11",ShortName="פירוט אחר")]
             public string OtherDescription { get; set; }

             [Display(Name = "T5",ShortName="תאור הבקשה")]
             public string DescriptionOfRequest { get; set; }

         }

         /// <summary>
         /// SumAwardCosts and DateOfDiscussion are strings, so amounts and dates are stored as
         /// typed and never parsed here; IsAwardCosts and IsOther do not clear their text fields
         /// when they are false.
         /// </summary>
         public class Motion306Node
         {
             public Motion306Node()
             {
                 this.DateOfDiscussion = string.Empty;
                 this.SumAwardCosts = string.Empty;
                 this.OtherDetails = string.Empty;
             }

             [Display(Name = "T6",ShortName="מועד דיון")]
             public string DateOfDiscussion { get; set; }

             [Display(Name = "C16",ShortName="למחוק את הבקשה")]
             public bool IsDeleteRequestInvestigation { get; set; }
             
             [Display(Name = "C17",ShortName="לסגור את התיק")]
             public bool IsCloseCase { get; set; }

             [Display(Name = "C18",ShortName="לזמן את החייב לחקירה")]
             public bool IsSummonInvestigation { get; set; }

             [Display(Name = "C19",ShortName="לאשר את הסדר התשלומים")]
             public bool IsApprovePaymentOrder { get; set; }

             [Display(Name = "C20",ShortName="ליתן צו הבאה כנגד החייב")]
             public bool IsHabeasCorpus { get; set; }

             [Display(Name="C21",ShortName="אישור המסירה חזר בציון")]
             public bool IsReturnedAsOtherAddress { get; set; }

             [Display(Name = "C22",ShortName="לאפשר לי להציג אישור מסירה")]
             public bool IsAllowShowAprove { get; set; }

             [Display(Name = "C23",ShortName="החייב הוזמן ולא התייצב")]
             public bool IsCreditorMissing { get; set; }

             [Display(Name = "C24",ShortName="לפסוק הוצאות הישיבה")]
             public bool IsAwardCosts { get; set; }

             [Display(Name = "T9",ShortName="הסך")]
             public string SumAwardCosts { get; set; }

             [Display(Name = "C25",ShortName="אחר")]
             public bool IsOther { get; set; }

             [Display(Name = "T10",ShortName="פירות אחר")]
             public string OtherDetails { get; set; }
         
         }

         #endregion
    }
}
