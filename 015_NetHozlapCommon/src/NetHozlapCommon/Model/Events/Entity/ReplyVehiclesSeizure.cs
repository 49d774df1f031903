/*
 * One seizure entry for a vehicle reply, held in ReplyVehicles.ReplyVehiclesSeizursList; apart
 * from the date, every field is a string.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class ReplyVehiclesSeizure
    {

        [Display(Name = "שם גורם מעקל")]
    public string SeizureOwnerName;

        [Display(Name = "יישוב עיקול")]
    public string SeizureCity;

        [Display(Name = "תאריך עיקול")]
    public DateTime SeizureDate;

        [Display(Name = "מס' תיק עיקול")]
    public string SeizureCaseId;

        [Display(Name = "מס' הליך עיקול")]
    public string SeizureProcessId;

    }
}
