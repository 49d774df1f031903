/*
 * Holds a property-listing page for a BaseOpenCase: a list of TableItem rows that describe
 * real-estate parcels, plus four bool attachment flags keyed C1 to C4. Unlike the sibling classes,
 * TableItem has an empty constructor, so each of its string properties starts as null, not empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P204 : BaseOpenCase
    {
        public class TableItem
        {
            public TableItem()
            {
            }

            public string CaseNum { get; set; }

            public string LawyerNumerator { get; set; }

            public string PropertyListed { get; set; }

            public string Block { get; set; }

            public string Lot { get; set; }

            public string SubLot { get; set; }

            public string Lots { get; set; }

            public string AddressProperty { get; set; }

            public string HousedNum { get; set; }

            public string City { get; set; }

            public string ZipCode { get; set; }

            public string DetailsProperty { get; set; }
        }

        public P204()
        {
            // Table starts as an empty list, so a new instance has zero rows and can be enumerated
            // without a null check.
            Table = new List<TableItem>();
        }

        [Display(Name = "w", GroupName = "table")]
        public List<TableItem> Table { get; set; }

        [Display(Name = "C1", ShortName = "טופס גל 200")]
        public bool IsForm200 { get; set; }

        [Display(Name = "C2", ShortName = "טופס גל 201")]
        public bool IsForm201 { get; set; }

        [Display(Name = "C3", ShortName = "טופס גל 202")]
        public bool IsForm202 { get; set; }

        [Display(Name = "C4", ShortName = "נסח מעודכן")]
        public bool IsArticulateUpdated { get; set; }
    }
}
