/*
 * Validates the debtor-profile inputs of Form209 and collects Hebrew error lines built from
 * ErrorMessage field names and messages. ValidateDebtorProfile runs each check in turn. It appends
 * one line per failure to label4 and counts the failures, except that once exactly four have been
 * counted, the city, identification-number and address messages go to label9 instead. Only label4
 * decides the result. ValidatePageDebtorEmpty separately reports whether every debtor text input
 * is blank.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model;
using NetHozlapCommon;
using NetHozlapCommon.WebApi;
using NetHozlapCommon.UImotion;
using NetHozlapCommon.Shared;
using ObroRix;





namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form209 : Form
    {
  
        /// <summary>
        /// Returns false and sets label4.Tag to 2 when any label4 message was written, and returns
        /// true otherwise.
        /// </summary>
        private bool ValidateDebtorProfile()
        {
            int countError = 0;
             // Both labels are cleared first because every message is concatenated onto the
             // existing text, so without this the lines from earlier calls would pile up.
             label4.Text = string.Empty;
              label9.Text = string.Empty;

            var city = input13.SelectedKeyValueItem; 
                   
            // The zip-code lookup runs only for a selected city (key other than 0), and its return
            // value is not used here.
            if (city.Key != 0)
            {
                wsRepositorySysTable.GetCityZipCode(city.Key);
            }
            

            #region first Validate
            //שם משפחה ושם פרטי
            if (!Helper.validStrHebrew(input18.Text))
            {
                // Each failure appends a field name, one or two messages and a newline, then adds
                // one to countError, which later decides whether the city, ID-number and address
                // messages go to label4 or label9.
                label4.Text = string.Concat(label4.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 1).Value, " " , ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value, " או ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 2).Value, "\n");
                
               
                countError += 1;
            }

            //שם משפחה וזכר
            if (!Helper.validStrHebrew(input17.Text))
            {
            
              
               
               label4.Text = string.Concat(label4.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 2).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value, " או ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 2).Value, "\n");
                countError += 1;
            }

            // kv holds the identification-type selection, where key 0 means nothing was chosen and
            // key 1 selects the Helper.validID check below.
            KeyValuePair<int, string> kv = input16.SelectedKeyValueItem;
            //ת'ואם סוג זיהוי לא כתוב בחירת סוג זיהוי  4
            if (kv.Key == 0||input16.Text==string.Empty)
            {
                
                
                label4.Text = string.Concat(label4.Text, ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value, " ", ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 3).Value, "\n");
                
                countError += 1;
            }

            //ת'ו סוג זיהוי מהווים תעודת זהות 5
            if (kv.Key == 1 && !Helper.validID(input15.Text) || string.IsNullOrEmpty(input15.Text))
            {
               
                
                // Because && binds tighter than ||, this is reached when input15 is empty under
                // any identification type, or when type 1 is chosen and Helper.validID rejects the
                // text.
                label4.Text = string.Concat(label4.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 4).Value, " ",  ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value, " או ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value, "\n");
                
                countError += 1;
            }



            //6.יש לתקן פורמט שדה אימייל.
            if (!string.IsNullOrWhiteSpace(input10.Text) && !Helper.validEmail(input10.Text))
            {
               
               // Email and phone are optional: blank input passes, and only non-blank text is
               // format-checked.
               label4.Text = string.Concat(label4.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 8).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value, "\n");
                countError += 1;
            }
            //7.יש לתקן פורמט מספר טלפון.
            if (!string.IsNullOrWhiteSpace(input11.Text) && !FormatHelper.validPhoneNumber(input11.Text))
            {

                label4.Text = string.Concat(label4.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 9).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value, "\n");
                countError += 1;
            }

            //8.את/ה חייב לבחור עיר.
            kv = input13.SelectedKeyValueItem;
            // kv is reused for the city selection, and a key of 0 or empty text both count as a
            // missing city.
            if (kv.Key == 0 || string.IsNullOrEmpty(input13.Text))
            {
                // Exactly four prior failures route the message to label9 without counting it. For
                // example, two bad names, no ID type and an empty ID give 4, so the missing city
                // lands in label9. With 3 prior failures the city is counted, making 4, and the
                // ID-number message below then goes to label9.
                if (countError != 4)//אם 4 שגיעות פירושו שגיאות מהפורמולר החייב
                {
                
                    label4.Text = string.Concat(label4.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 6).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value, "\n");
                  
                    countError += 1;
                }
                else
                {
                    label9.Text = string.Concat(label9.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 6).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value, "\n");
                   
                }
              
            }

            /*9.חסר מספר זיהוי - יש למלא* או שגוי מכיוון שאת/ה
             חייב/ת שאחד מפרטי הזיהוי 
             (כגון מספר זהות) יהיה תקין*/
            if (Helper.nzInt(input12.Text) == 0)
            {
                // This test sees countError after the city step, so it can route differently from
                // the city message.
                if (countError != 4)
                {
                   
                    label4.Text = string.Concat(label4.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 7).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value, " או ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value, "או שגוי \n");

                    countError += 1;
                }
                else
                {
                    label9.Text = string.Concat(label9.Text, ErrorMessage  .FieldName.FirstOrDefault(m => m.Key == 7).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value, " או ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value, "או שגוי \n");
                    
                }
              
            }

            //חסר כתובת
            if (string.IsNullOrEmpty(input14.Text))
            {
                // The address message is never counted, so it cannot change later routing.
                if (countError != 4)//אם 4 שגיעות פירושו שגיאות מהפורמולר החייב
                {
                    label4.Text += "חסר כתובת \n";                 
                }
                else
                {
                   label9.Text += "חסר כתובת \n";
                }
               
            }

            #endregion

            // label9 text alone never fails validation. Because label9 is written only after four
            // failures were added to label4, label9 text always comes with a false result.
            if (label4.Text != string.Empty)
            {
                label4.Tag = 2;
                return false;
            }
           
            return true;
           
        }

        /// <summary>
        /// Returns true only when all eight text inputs equal the empty string. The
        /// identification-type input16 is not checked, and whitespace counts as content.
        /// </summary>
        private bool ValidatePageDebtorEmpty()
        {
            //אם כל השדות בפרופיל  חייב ריקים אזי המערכת לא תבדוק רכיב זה

            if (input18.Text == string.Empty && input17.Text == string.Empty && input15.Text == string.Empty 
                        && input14.Text == string.Empty && input13.Text == string.Empty && input12.Text == string.Empty
                        && input11.Text == string.Empty && input10.Text == string.Empty)
            {
                return true;
            }
            return false;
        }
 
        

      
    }
}
