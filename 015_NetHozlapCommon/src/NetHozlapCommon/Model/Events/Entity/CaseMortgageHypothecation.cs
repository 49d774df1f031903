/*
 * Holds a pledge record as labelled public fields. It pairs a promissory note's type and number
 * with the loan sum, the property details and a registration place.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// TotalLoan is a double; HypothecationRegisterDate defaults to DateTime.MinValue when unset.
    /// </summary>
    public class CaseMortgageHypothecation
    {
        [Display(Name = "סוג השטר", GroupName = "rt_HypothecationPromissoryNoteType", Description = "Value")]
        public int PromissoryNoteTypeId;           
        /// <summary>
        /// The note number is a string, so leading zeros survive. Its type above is an int id into
        /// rt_HypothecationPromissoryNoteType.
        /// </summary>
        [Display(Name = "מספר השטר")]
        public string PromissoryNoteID;
        [Display(Name = "מועד רישום המשכון")]
        public DateTime HypothecationRegisterDate;
        [Display(Name = "סכום ההלוואה")]
        public double TotalLoan;
        [Display(Name = "תאור פרטי הנכס")]
        public string PropertyDetails;
        /// <summary>
        /// Bound to the same rt_PropertyRegistrationPlace lookup that other entities name
        /// PropertyRegistrationPlaceId.
        /// </summary>
        [Display(Name = "מקום רישום הנכס", GroupName = "rt_PropertyRegistrationPlace", Description = "Value")]
        public int PropertyRegisterPlaceId;  
      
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
