/*
 * Holds a license id, a case number and a rejection text, plus CaseRejectionReasonIDlist, a
 * wrapper object that carries a list of integer reason codes. The wrapper is created at
 * construction, but its inner list is not.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Shared;
    using NetHozlapCommon.Model.Common.Entity;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using NetHozlapCommon.Model.Common.Validation;

    public class RejectApproveCase
    {
        #region Properties
        [Display(Name = "מספר רישיון", AutoGenerateField = true)]
        public string Lawyer_License_ID;

        [Display(Name = "מספר תיק")]
        public string CaseNumber;

        [Display(Name = "תיאור דחיה")]
        public string RejectionReason;


        #endregion

        #region IxmlCeted Members

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }

        #endregion


        #region Class array

        public class ReasonID
        {
            /// <summary>
            /// With XmlElement on a List&lt;int&gt;, XmlSerializer writes each item as its own
            /// CaseRejectionReasonID element with no extra wrapper. The list starts null, so it
            /// must be assigned before codes are added.
            /// </summary>
            [XmlElement("CaseRejectionReasonID")]
            public List<int> CaseRejectionReasonID;
        }

        #endregion



        #region  Array
        /// <summary>
        /// Example: codes 3 and 7 serialize as one CaseRejectionReasonIDlist element holding two
        /// CaseRejectionReasonID elements.
        /// </summary>
        [Display(GroupName = "rt_CaseRejectionReason", Description = "Value")]
        [XmlElement("CaseRejectionReasonIDlist")]
        public ReasonID CaseRejectionReasonIDlist = new ReasonID();

        #endregion

    }
}
