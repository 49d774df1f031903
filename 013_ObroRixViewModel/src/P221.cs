/*
 * Holds one motion form's answers as a plain data object derived from BaseMotion. It has top-level
 * boolean flags, a shared arguments object, and two nested node classes that group the fields
 * under the Motion310 and Motion311 choices. Each field carries a Display attribute pairing a
 * short code (Name) with a label (ShortName), for code that reads attributes by reflection. There
 * is no logic here: nothing links a flag to its node or checks fields against each other.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P221 :BaseMotion
    {
        public P221()
        {
            // Arguments and both motion nodes are created up front so callers can set their members
            // without a null check, and the form fill, which walks every node, finds none null.
            Arguments = new BaseMotionArguments();
            Motion310 = new Motion310Node();
            Motion311 = new Motion311Node();
        }
        /// <summary>
        /// The setter is public, so this can still be replaced with null after construction; the
        /// constructor only makes it non-null at the start.
        /// </summary>
        public BaseMotionArguments Arguments { get; set; }
        [Display(Name = "C1", ShortName = "הגבלות חייב בתיק")]
        public Boolean IsMotion310 { get; set; }
        public Motion310Node Motion310 { get; set; }
        
        public class Motion310Node
        {
            /// <summary>
            /// The body is empty, so a new node starts with every flag false and the date at
            /// default(DateTime), which is DateTime.MinValue rather than null.
            /// </summary>
            public Motion310Node()
            {
             
            }
           

            [Display(Name = "C2", ShortName = "בקשה להטלת הגבלות חייב בתיק")]
            public Boolean IsRequestToImposeRestrictionsToPortfolio { get; set; }
            [Display(Name = "C3", ShortName = "בקשה להוספת הגבלות חייב בתיק")]
            public Boolean IsRequestToAddRestrictionsToPortfolio { get; set; }
            [Display(Name = "C4", ShortName = "בקשה לערכה תוקף הגבלה")]
            public Boolean IsApplicationKitValidRestriction { get; set; }
            /// <summary>
            /// The type is non-nullable, so an unset date looks the same as DateTime.MinValue; a
            /// reader that needs "no date" must treat that value as empty.
            /// </summary>
            [Display(Name = "T1", ShortName = " תוקף הגבלה לתאריך") ]
            public DateTime ValidRestrictionDate { get; set; }
 		
        }

        [Display(Name = "C5", ShortName = "בקשה לביטול הגבלה")]
        public Boolean IsMotion311 { get; set; }
        /// <summary>
        /// As with Motion310, this object is separate from the IsMotion311 flag, and its fields
        /// keep their values even when the flag is false.
        /// </summary>
        public Motion311Node Motion311 { get; set; }
        
        public class Motion311Node
        {
            /// <summary>
            /// The three strings stay null and both dates stay at DateTime.MinValue until set, so
            /// readers must allow for those values.
            /// </summary>
            public Motion311Node()
            {
             
            }
            [Display(Name = "C6", ShortName = "הגבלת חייב מלקבל רשיון נהיגה או להחזיקו")]
            public Boolean IsRestrictionToQettingADriverLicense { get; set; }
            [Display(Name = "C7", ShortName = "הגבלת חייב מלקבל דרכון או להחזיקו")]
            public Boolean IsRestrictionToGettingAPassport { get; set; }
            [Display(Name = "C8", ShortName = "הגבלת חייב מלעשות שמוש בכרטיסי חיוב")]
            public Boolean IsRestrictionToMakingUseDebitCards { get; set; }
            [Display(Name = "C9", ShortName = "הגבלת חייב כלקוח מוגבל מיוחד") ]
            public Boolean IsSpecialLimitedClient { get; set; }
            [Display(Name = "C10", ShortName = "הגבלת חייב לייסד תאגיד ") ]
            public Boolean IsLimitationMustEstablishACorporation { get; set; }
            [Display(Name = "C11", ShortName = "הגבלת חייב לצאת את הארץ") ]
            public Boolean IsLimitationMustLeaveTheCountry { get; set; }
            [Display(Name = "T4", ShortName = "שם פרטי לועזי") ]
            public String FirstNameForeign { get; set; }
            [Display(Name = "T5", ShortName = "שם משפחה לועזי") ]
            public String LastNameForeign { get; set; }
            [Display(Name = "T6", ShortName = "מסי דרכון") ]
            public String PassportId { get; set; }
            /// <summary>
            /// Nothing orders this date against PassportExpiryDate; an issue date later than the
            /// expiry date is stored as given.
            /// </summary>
            [Display(Name = "T7", ShortName = "תאריך הוצאת דרכון") ]
            public DateTime DateOfPassport { get; set; }            
            [Display(Name = "T8", ShortName = "תאריך תוקף דרכון")]
            public DateTime PassportExpiryDate { get; set; }
      
        }

        [Display(Name = "C12", ShortName = " החייב הובא בפני רשם")]
        public Boolean IsDebtorWasBroughtBeforeTheRegistrar { get; set; }
        [Display(Name = "C13", ShortName = "למעט חוב למסוד לביטוח לאומי") ]
        public Boolean IsExcludingDebtOfTheNational { get; set; }
        [Display(Name = "C14", ShortName = "החייב הוכרז עיי רשם הוצלייפ כבעל יכולת המשתמט מתשלום חובותיו") ]
        public Boolean IsCanDebtorWhoIsEvadingPaymentOfDuties { get; set; }
        [Display(Name = "C15", ShortName = "החייב לא הגיש בקשה לשינוי צו תשלומים") ]
        public Boolean IsDebtorDidNotRequestAChangeToThePayments { get; set; }
        [Display(Name = "C16", ShortName = "החייב זומן לחקירת בירור") ]
        public Boolean IsDebtorWereSummonedToClarify { get; set; }
        [Display(Name = "C17", ShortName = " צורף אישור משרד הפנים לבקשה לפתיחת תיק") ]
        public Boolean IsRequestForOpeningCase { get; set; }
        [Display(Name = "C18", ShortName = "האזהרה נמסרה לחייב ") ]
        public Boolean IsWarningSendToDebtor { get; set; }
        /// <summary>
        /// This is stored whatever IsWarningSendToDebtor says. If the flag is false, it still holds
        /// any value it was given, or DateTime.MinValue.
        /// </summary>
        [Display(Name = "T13", ShortName = "תאריך נמסרה") ]
        public DateTime DateSend { get; set; }   
		[Display(Name = "C19", ShortName = "סכום חוב בתיק") ]
        public Boolean IsAmountOfTheDebtCase { get; set; }
        [Display(Name = "C20", ShortName = "נבקש מידע אודות החייב") ]
        public Boolean IsRequestInformationAboutTheDebtor { get; set; }
        
        

	}
}
