/*
 * Carries the identity of a receiver being added or replaced: identification type code,
 * identification number, and first and last name. The type code names rt_AuthenticationType in its
 * GroupName, as AddedOrReplacedAssistantData does. MustUpdate always returns true and
 * GetPreviewString an empty string.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Enum;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class AddedOrReplacedReceiverData
    {
        [Display(Name="סוג זיהוי", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int                              AuthenticationTypeId           ;
        
        [Display(Name="מספר זיהוי")]
        public string                                    LegalEntityNumber              ;
        
        [Display(Name="שם משפחה")]
        public string                                    LastName                       ;
        
        [Display(Name="שם פרטי")]
        public string                                    FirstName                      ;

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
