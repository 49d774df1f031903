/*
 * Holds a motion form made of three optional sections, each chosen by a Boolean (C1, C2, C8) and
 * filled through a nested node object. The constructor creates the three nodes and Arguments, and
 * each node's constructor empties its strings, so no member of a new instance is null. A section's
 * flag and its node are independent, so clearing IsMotion196 does not clear Motion196. As in P229,
 * codes C1 to C14 and T1 to T11 each appear exactly once across the class and its nodes.
 */
namespace ObroRix.ViewModel
{
    //ViewModel for Motion231
    using System;
    using System.ComponentModel.DataAnnotations;

    public class P231 : BaseMotion
    {
        public P231()
        {
            Motion71 = new Motion71Node();
            Motion196 = new Motion196Node();
            Motion310 = new Motion310Node();
            Arguments = new BaseMotionArguments();        
        }

        #region Common

        public BaseMotionArguments Arguments
        {
            get;
            set;
        }


        #endregion

        #region Motion55

        #region C1
        /// <summary>
        /// ShortName is a single space here and on C2 and C8, so a label taken from it renders
        /// blank, and only the property name tells the sections apart.
        /// </summary>
        [Display(Name = "C1", ShortName = " ")]
        public Boolean IsMotion71 { get; set; }

        #region Node
        public Motion71Node Motion71 { get; set; }
        public class Motion71Node
        {
            public Motion71Node()
            {
                ReasonForClosing = String.Empty;
            }

             /// <summary>
             /// This is free text that stays empty until set, and no length or content rule is
             /// applied.
             /// </summary>
             [Display(Name = "T1", ShortName = "סיבה הסגירה")]
             public String ReasonForClosing { get; set; }
        }
        #endregion
        #endregion C1

        #region C2
        [Display(Name = "C2", ShortName = " ")]
        public Boolean IsMotion196 { get; set; }

        #region Node
        /// <summary>
        /// The constructor creates this node, and it is kept even when IsMotion196 is false.
        /// </summary>
        public Motion196Node Motion196 { get; set; }
        public class Motion196Node
        {
            public Motion196Node()
            {
                TotalDebt = String.Empty;
                Currently = String.Empty;
                TypeFund = String.Empty;
                CalculationType = String.Empty;
            }

            #region T

            /// <summary>
            /// Amounts are text, so "1,000.50" is stored as typed, and any arithmetic needs parsing
            /// elsewhere.
            /// </summary>
            [Display(Name = "T2", ShortName = "סכום החוב")]
            public String TotalDebt { get; set; }

            /// <summary>
            /// Several ShortName values in this node carry leading or trailing spaces, so an exact
            /// comparison with trimmed labels fails.
            /// </summary>
            [Display(Name = "T3", ShortName = "נכון להיום  ")]
            public String Currently { get; set; }

            [Display(Name = "T4", ShortName = "סוג קרן  ")]
            public String TypeFund { get; set; }

            [Display(Name = "T5", ShortName = " כלל חישוב ")]
            public String CalculationType { get; set; }

            #endregion

            #region C

            [Display(Name = "C3", ShortName = "מסירה הודעה לחייב ")]
            public Boolean IsMessageDeliveryCreditor { get; set; }

            [Display(Name = "C4", ShortName = "טופס נתוני חישוב קרן ")]
            public Boolean IsReserveCalculationDebtFund { get; set; }

            [Display(Name = "C5", ShortName = "החייאת חייב ")]
            public Boolean IsRevivingMust { get; set; }

            [Display(Name = "C6", ShortName = "כלל הקרנות")]
            public Boolean IsAllTheFunds { get; set; }

            [Display(Name = "C7", ShortName = "קרן חדש  ")]
            public Boolean IsFundsNew { get; set; }

            #endregion

        }
        #endregion Node

        #endregion

        #region C8
        [Display(Name = "C8", ShortName = " ")]
        public Boolean IsMotion310 { get; set; }

        #region Node
        public Motion310Node Motion310 { get; set; }
        /// <summary>
        /// Holds six flags, C9 to C14, and six strings, T6 to T11, and the constructor empties all
        /// six strings.
        /// </summary>
        public class Motion310Node
        {
            public Motion310Node()
            {
                FirstName = String.Empty;
                LastName = String.Empty;
                PasswordID = String.Empty;
                DateOfIssuancePassword = String.Empty;
                ExpirationDatePassword = String.Empty;
                TotalRevocationOfTheOrder = String.Empty;
            }

            #region C

            /// <summary>
            /// The flags are declared C9, C11, C10, C12, so declaration order is not code order,
            /// and matching must go by Display Name.
            /// </summary>
            [Display(Name = "C9", ShortName = "הגבלות רישיון נהיגה ")]
            public Boolean IsDriversLicenseRestrictions { get; set; }

            [Display(Name = "C11", ShortName = "הגבלות כרטיסי חיוב ")]
            public Boolean IsRestrictionsOnDebitCards { get; set; }

            [Display(Name = "C10", ShortName = "הגבלות דרכון ")]
            public Boolean IsRestrictionsPassword { get; set; }

            [Display(Name = "C12", ShortName = "הגבלות בנק ישראל ")]
            public Boolean IsRestrictionsBankIsrael { get; set; }

            [Display(Name = "C13", ShortName = "הגבלות רשם החברות ")]
            public Boolean IsRestrictionsRegistrarOfCompanies { get; set; }

            [Display(Name = "C14", ShortName = "הגבלות יציאה מהארץ ")]
            public Boolean IsExitRestrictions { get; set; }
             #endregion

            #region T

            [Display(Name = "T6", ShortName = " שם פרטי לועזי")]
            public String FirstName { get; set; }

            [Display(Name = "T7", ShortName = "שם משפחה לועזי ")]
            public String LastName { get; set; }

            [Display(Name = "T8", ShortName = "מספר דרכון ")]
            public String PasswordID { get; set; }

            /// <summary>
            /// Both dates are strings, so nothing here checks their format or that issue comes
            /// before expiry.
            /// </summary>
            [Display(Name = "T9", ShortName = "תאריך הוצאת דרקון ")]
            public String DateOfIssuancePassword { get; set; }

            [Display(Name = "T10", ShortName = " תאריך תוקף דרכון ")]
            public String ExpirationDatePassword { get; set; }

            [Display(Name = "T11", ShortName = "סכום לביטול הצו ")]
            public String TotalRevocationOfTheOrder { get; set; }             
	        #endregion
        }
        #endregion Node
        #endregion
        #endregion

    }
}
