/*
 * Debtor limitation motion. Its limitations node is created in the constructor and is shared with
 * the cancel model.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionLimitDebtor
    {
        public BaseMotionLimitDebtor()
        {
            LimitationTypes = new LimitedDebtorLimitationsNode();
        }

        public LimitedDebtorLimitationsNode LimitationTypes { get; set; }
    }

    public class LimitedDebtorLimitationsNode
    {
        public LimitedDebtorLimitationsNode()
        {
            LimitationTypeId = new List<int>();
        }
        /// <summary>
        /// Flattens the list with no wrapper. For example, ids 3 and 5 become two LimitationTypeId
        /// elements directly inside the parent, and an empty list writes none.
        /// </summary>
        [XmlElement(ElementName = "LimitationTypeId")]
        public List<int> LimitationTypeId { get; set; }
    }
}
