/*
 * Models a reply about a non-financial asset, with its registry block, parcel and sub-parcel,
 * ownership share and a nested list of attachment records. The outer object owns
 * ReplyOtherAssetsAttachmentsList, which is created empty on construction. AttachmentCounter is a
 * separate int that nothing here keeps in step with the list's Count. Each nested
 * ReplyOtherAssetsAttachment has its own id and a ReplyOtherAssetsId field that refers to an asset
 * by number, not by object reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class ReplyOtherAssets
    {
       
        [Display(Name = "מספר צו בתיק")]
        public string OrderId;

        [Display(Name = "מס' סידורי")]
        public int OrdinalNumer;

        [Display(Name = "סוג נכס", GroupName = "rt_PropertyType", Description = "Value")]
        public int PropertyTypeId;
        
        [Display(Name = "שווי נכס")]
        public float AssetWorth;

        [Display(Name = "תאריך ערך")]
        public DateTime ValueDate;

        [Display(Name = "מקום רישום הנכס")]
        public string AssetRegistrationLocation;

        [Display(Name = "כתובת הנכס")]
        public string AssetAddress;

        [Display(Name = "גוש")]
        public string Block;

        [Display(Name = "חלקה")]
        public string Parcel;

        [Display(Name = "תת חלקה")]
        public string SubParcel;

        [Display(Name = "סוג הזכויות בנכס", GroupName = "rt_AssetRightsType", Description = "Value")]
        public int AssetRightsTypeId;

        [Display(Name = "הערה על סוג הזכויות בנכס" )]
        public string AssetRightsTypeNote;

        /// <summary>
        /// A whole-number int with no bounds enforced here, so a fractional share such as 33.5
        /// cannot be stored.
        /// </summary>
        [Display(Name = "אחוזי בעלות")]
        public int OwnerShipPercentage;

        [Display(Name = "סוג משרה", GroupName = "rt_JobType", Description = "Value")]
        public int JobTypeId;

        [Display(Name = "פרטים נוספים")]
        public string AdditionalData;

        [Display(Name = "מונה שיעבודים")]
        public int AttachmentCounter;

        /// <summary>
        /// The empty Display name gives this list no label. Because it is initialised inline,
        /// callers can add to it without a null check.
        /// </summary>
        [Display(Name = "")]
        public List< ReplyOtherAssetsAttachment > ReplyOtherAssetsAttachmentsList = new List<ReplyOtherAssetsAttachment>();

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }

        /// <summary>
        /// A nested type, so outside code names it ReplyOtherAssets.ReplyOtherAssetsAttachment.
        /// </summary>
        public class ReplyOtherAssetsAttachment
        {
            [Display(Name = "מזהה נכס משועבד")]
            public int ReplyAttachedAssetsId;

            [Display(Name = "מזהה נכס")]
            public int ReplyOtherAssetsId;

            [Display(Name = "מס' סידורי")]
            public int OrdinalNumber;

            [Display(Name = "סוג שיעבוד", GroupName = "rt_AttachmentType", Description = "Value")]
            public int AttachmentTypeId;

            [Display(Name = "הערה")]
            public string Notes;

            [Display(Name = "גורם משעבד")]
            public string AttachmetOwner;

            [Display(Name = "תאריך שיעבוד")]
            public DateTime AttachmentStartDate;

            [Display(Name = "מידע נוסף")]
            public string AdditionalData;
        }
    }
}
