/*
 * Supplies one shared table that pairs each listed motion type number with two flags, one for a
 * creditor side and one for a debtor side. The table is a static list built once, when the
 * enclosing class is first used, and each row is an instance of the nested model class. Readers
 * find a row by matching MotionTypeID, not by position, because the list is not in numeric order.
 * Every row has at least one flag set, and no row has both false.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.PDFMotionView
{
    /// <summary>
    /// Declares no instance members. All of its data sits in the static list below, reached through
    /// the class name, so creating an instance adds nothing to it.
    /// </summary>
    public class TofesByTypeCreditorDebtor
    {
        /// <summary>
        /// IDs are not in order: 229999 sits between 22 and 23, and 45 to 49 follow 55, so a list
        /// index is not an ID and lookups must compare MotionTypeID. Some IDs have no row, such as
        /// 26, 27, 40, 44, 52, 62 and 66, so a search for them finds nothing and callers must
        /// handle that. Each ID appears once. The field is public, static and not readonly, and its
        /// rows have setters, so an Add, a removal or a changed flag is seen by every reader for
        /// the life of the process.
        /// </summary>
        public static List<TofesModel> tofesType = new List<TofesModel> 
                            {   new TofesModel {MotionTypeID = 1, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 2, IsCreditor =true, IsDebtor = false}, 
                                new TofesModel {MotionTypeID = 3, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 4, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 5, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 6, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 7, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 8, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 9, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 10, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 11, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 12, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 13, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 14, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 15, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 16, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 17, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 18, IsCreditor = false, IsDebtor = true},
                                new TofesModel {MotionTypeID = 19, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 20, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 21, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 22, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 229999, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 23, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 24, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 25, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 28, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 289999, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 29, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 30, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 31, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 32, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 33, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 34, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 35, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 36, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 37, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 38, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 39, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 3999991, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 3999995, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 3999996, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 3999997, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 3999998, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 3999999, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 39999910, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 39999913, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 41, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 42, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID =43 , IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 50, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 51, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 53, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 54, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 55, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 45, IsCreditor = false, IsDebtor = true},
                                new TofesModel {MotionTypeID = 46, IsCreditor = false, IsDebtor = true},
                                new TofesModel {MotionTypeID = 47, IsCreditor = false, IsDebtor = true},
                                new TofesModel {MotionTypeID = 48, IsCreditor = false, IsDebtor = true},
                                new TofesModel {MotionTypeID = 49, IsCreditor = false, IsDebtor = true},
                                new TofesModel {MotionTypeID = 56, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 57, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 58, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 59, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 60, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 61, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 63, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 64, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 65, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 68, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 69, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 70, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 21599991, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 21599992, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 21599993, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 2169999, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 74, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 511, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 529, IsCreditor = true, IsDebtor = true},
                                new TofesModel {MotionTypeID = 109999, IsCreditor = true, IsDebtor = false},
                                new TofesModel {MotionTypeID = 77, IsCreditor = false, IsDebtor = true},
                                new TofesModel {MotionTypeID = 78, IsCreditor = true, IsDebtor = false}
                            } ;

        /// <summary>
        /// Each instance is one row of the table: an ID and two independent flags. Because the
        /// flags are separate booleans, a row can mark creditor only, debtor only or both. The type
        /// also allows both false, though no listed row uses that. Rows are built with object
        /// initializers, so a new entry needs all three properties set, since unset ones keep their
        /// defaults of 0 and false.
        /// </summary>
        public class TofesModel
        {
            /// <summary>
            /// The key a row is found by. Values run from single digits up to eight-digit numbers
            /// such as 39999913 and 21599993, all within int range. It defaults to 0 when left
            /// unset, and no listed row uses 0, so a row with an unset ID would match no listed
            /// motion type.
            /// </summary>
            public int MotionTypeID { set; get; }
            /// <summary>
            /// True on every row except the debtor-only ones, which are 18, 45 to 49 and 77. Most
            /// of the table is therefore creditor-only or marked for both sides.
            /// </summary>
            public bool IsCreditor { set; get; }
            /// <summary>
            /// True on the rows marked for both sides, such as 15 to 25 (229999 included) and 31 to
            /// 33, and on the debtor-only rows. It is false on the creditor-only rows, such as 1 to
            /// 14 and 28 to 30.
            /// </summary>
            public bool IsDebtor { set; get; }
        }

       
    }
}
