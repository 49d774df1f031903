/*
 * Pairs an information-order number with an entry date; it defines only these two fields and no
 * MustUpdate or GetPreviewString methods.
 */
using System;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class ReplyIsraeliBorderEntry
    {
        [Display(Name = "מספר צו מידע")]
        public string OrderId;

        [Display(Name = "תאריך כניסה")]
        public DateTime ArrivalDate;

    }
}
