/*
 * View model for a form with four case-type check boxes, a total sum, and two nested groups for
 * bank account and address details. PdfTasks recurses into the nested node objects, so their P
 * fields land in the same flat field map as the top-level fields.
 */
namespace ObroRix.ViewModel
{
    public class P702 : BaseMotion
    {
        public P702()
        {
            // All three objects are created here because a null nested object would make the
            // recursive fill throw.
            Arguments = new BaseMotionArguments();
            UpdateCreditAccount = new UpdateCreditAccountNode();
            UpdateAddress = new UpdateAddressNode();
        }
        public BaseMotionArguments Arguments { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C9", ShortName = "רגיל")]
        public bool IsStandart { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C10", ShortName = "דין קדימה")]
        public bool IsLawForward { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C14", ShortName = ") משולב )רגיל + דין קדימ")]
        public bool IsStandartAndLawForward { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C18", ShortName = "מובטח")]
        public bool IsGuaranteed { get; set; }

        /// <summary>
        /// With an empty Name, this flag is keyed by the empty string in the field map.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "", ShortName = "")]
        public bool IsReceiversFees { get; set; }

         /// <summary>
         /// The double goes through Convert.ToString, so its text follows the current culture;
         /// 1500.5 may be written as "1500,5" under a culture that uses a decimal comma.
         /// </summary>
         [System.ComponentModel.DataAnnotations.Display(Name = "T64", ShortName = "סך של")]
        public double TotalSum { get; set; }

        public UpdateCreditAccountNode UpdateCreditAccount { get; set; }
        /// <summary>
        /// Bank account details, filled into P1 to P4.
        /// </summary>
        public class UpdateCreditAccountNode
        {
            public UpdateCreditAccountNode()
            {
                // Strings start empty, so the form gets blank fields.
                DebtorName = string.Empty;
                BankName = string.Empty;
                BankBranchName = string.Empty;
                AccountNumber = string.Empty;
            }
            [System.ComponentModel.DataAnnotations.Display(Name = "P1", ShortName = "שם מלא של בעל החשבון")]
            public string DebtorName { get; set; }

            [System.ComponentModel.DataAnnotations.Display(Name = "P2", ShortName = "שם הבנק")]
            public string BankName { get; set; }
            [System.ComponentModel.DataAnnotations.Display(Name = "P3", ShortName = "מספר ושם הסניף")]
            public string BankBranchName { get; set; }
            [System.ComponentModel.DataAnnotations.Display(Name = "P4", ShortName = "מספר חשבון")]
            public string AccountNumber { get; set; }
        }
        public UpdateAddressNode UpdateAddress { get; set; }
        /// <summary>
        /// Address details. The Name order P6, P5, P11 does not follow the property order, and each
        /// value goes to its named field.
        /// </summary>
        public class UpdateAddressNode
        {
            public UpdateAddressNode()
            {
                StreetName = string.Empty;
                City = string.Empty;
                ZipCode = string.Empty;
            }

            [System.ComponentModel.DataAnnotations.Display(Name = "P6", ShortName = "רחוב ומספר בית ")]
            public string StreetName { get; set; }
            [System.ComponentModel.DataAnnotations.Display(Name = "P5", ShortName = "יישוב ")]
            public string City { get; set; }
            [System.ComponentModel.DataAnnotations.Display(Name = "P11", ShortName = "מיקוד")]
            public string ZipCode { get; set; }
        }
    }
}
