using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Data.ExtractData
{
    /// <summary>
    /// The other piece of PreviewGetDictionary: an entity's public fields that carry [Display], in declaration
    /// order, as (caption, shown value) pairs through GetPropertyKeyValue.
    /// </summary>
    public partial class PreviewGetDictionary
    {
        /// <param name="withEmptyValues">item rows keep the pairs without a value, so every row has the same columns</param>
        /// <param name="disableDbRequest">lookup-table values are left empty instead of being read from the rt_ tables</param>
        /// <param name="flag3">passed as false by every caller</param>
        /// <param name="flag4">passed as false by every caller</param>
        public List<KeyValuePair<string, string>> GetPropertyBag(object obj, bool withEmptyValues = false, bool disableDbRequest = false, bool flag3 = false, bool flag4 = false)
        {
            var bag = new List<KeyValuePair<string, string>>();
            if (obj == null) return bag;
            DisableDbRequest = disableDbRequest;
            foreach (FieldInfo field in obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // The masav return reason is looked up together with the payment status read before it.
                if (field.Name == "SAPPaymentReceiptStatusID")
                    SAPPaymentReceiptStatusID = Helper.nzInt(field.GetValue(obj));
                DisplayAttribute attr = field.GetCustomAttribute<DisplayAttribute>();
                if (attr == null || (field.FieldType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(field.FieldType)))
                    continue;
                KeyValuePair<string, string> pair = GetPropertyKeyValue(attr, field, obj);
                if (pair.Key != null && (withEmptyValues || !string.IsNullOrEmpty(pair.Value)))
                    bag.Add(pair);
            }
            return bag;
        }
    }
}
