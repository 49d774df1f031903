/*
 * Records one item removed from an execution proceeding as labelled public fields: sale date,
 * auction number, sale price, warehouse number, removal reason and removal date. MustUpdate always
 * returns true, and GetPreviewString always returns an empty string.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    // ReSharper disable once InconsistentNaming
    public class ExecutionProceedingRemovedItems 
    {
        [Display(Name = "מספר הליך מקור")]
        public string SourceCaseSequenceNum;

        [Display(Name = "מספר הליך בתיק יעד")]
        public string TargetCaseSequenceNum;

        [Display(Name = "תאור פריט")]
        public String ItemDescription;
        
        /// <summary>
        /// SalesDate and RemovalDate hold DateTime.MinValue when they are never assigned, which a
        /// consumer cannot tell apart from a real date by type alone.
        /// </summary>
        [Display(Name = "תאריך מכירה")]
        public DateTime SalesDate;
        
        [Display(Name = "מספר מכרז")]
        public int AuctionId;
        
        [Display(Name = "מחיר מכירה")]
        public float SalesPrice;
        
        [Display(Name = "מספר מחסן")]
        public int WareHouseNumber;
        
        [Display(Name = "סיבת סילוק")]
        public string RemovalReason;
        
        [Display(Name = "תאריך סילוק")]
        public DateTime RemovalDate;

       public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
