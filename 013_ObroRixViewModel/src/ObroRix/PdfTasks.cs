using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using ObroRix;

namespace ObroRix
{
    /// <summary>
    /// Builds a field-name to value map from a view model's Display attributes and fills a template
    /// with it. PdfFields and _TableCounter are never reset, so use one instance per document; a
    /// second fill keeps the first fill's values.
    /// </summary>
    public class PdfTasks
    {
        private Dictionary<string, string> PdfFields;

        private String _SourceFileName = string.Empty;

        public PdfTasks()
        {
            PdfFields = new Dictionary<string, string>();
        }

        private String _TargetFile = string.Empty;
        /// <summary>
        /// Starts at -1 so the first "w" table property raises it to 0 and uses the letter 'w'; the
        /// next one uses 'x'.
        /// </summary>
        private int _TableCounter = -1;

        /// <summary>
        ///  
        /// </summary>
        /// <param name="PdfViewModel">View model of Pdf</param>
        /// <param name="SourceFileName">Source Pdf</param>
        /// <param name="TargetFileName">Target Pdf</param>
        public string CreateAndFillPdfFromObject(object PdfViewModel, string SourceFileName, string TargetFileName, bool allowEdit = false)
        {
            try
            {
                _SourceFileName = SourceFileName;
                _TargetFile = TargetFileName;
                FileIO.CreateDirecotrySafe(Path.GetDirectoryName(TargetFileName));
                FillDictionary(PdfViewModel);
                PdfFormFiller.FillFields(SourceFileName, TargetFileName, PdfFields, allowEdit);
                return TargetFileName;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message + " pdf file " + SourceFileName);
            }
        }

        private void FillDictionary(object PdfViewModel)
        {
            // Public instance properties of the runtime type, inherited ones included. .NET does
            // not guarantee the order of GetProperties.
            foreach (PropertyInfo info in PdfViewModel.GetType().GetProperties())
            {
                InsertPropertyItem(info, PdfViewModel);
            }
        }

        /// <summary>
        /// Checked in this order: GroupName "tableRow", then Name "w", "l" and "l1", then
        /// non-scalar types, which are recursed, then scalar values.
        /// </summary>
        private void InsertPropertyItem(PropertyInfo propertyInfo, object PdfViewModel)
        {
            string attr = GetDisplayAttributeValueOfNameArgument(propertyInfo);

            // handle table rows in seperate columns
            if (GetDisplayAttributeValueOfGroupNameArgument(propertyInfo) == "tableRow")
            {
                // The first character of Name becomes the field prefix, so Name must not be empty
                // or [0] throws.
                AddTableToPdfFields(propertyInfo.GetValue(PdfViewModel, null), GetDisplayAttributeValueOfNameArgument(propertyInfo)[0]);
                return;
            }

            // Each "w" property holds a list of rows and gets its own table letter.
            if (GetDisplayAttributeValueOfNameArgument(propertyInfo) == "w")
            {
                _TableCounter++;
                AddTableToPdfFields(propertyInfo.GetValue(PdfViewModel, null));
                return;
            }

            // handle List Boolean
            if (GetDisplayAttributeValueOfNameArgument(propertyInfo) == "l")
            {
                // "l" bool lists are List<P300.CodeAgents> and "l1" lists List<P213.CodeAgents>;
                // P7's "l" case tables have no AgentsID and are passed over.
                if (propertyInfo.GetValue(PdfViewModel, null) is List<ObroRix.ViewModel.P300.CodeAgents>)
                    AddListBooleanToPdfFields(propertyInfo.GetValue(PdfViewModel, null));
                return;
            }

            if (GetDisplayAttributeValueOfNameArgument(propertyInfo) == "l1")
            {
                AddListBooleanToPdfFieldsP213(propertyInfo.GetValue(PdfViewModel, null));
                return;
            }


            //Go into recomendation tree
            if (propertyInfo.PropertyType != typeof(int) && propertyInfo.PropertyType != typeof(bool) && propertyInfo.PropertyType != typeof(string) && propertyInfo.PropertyType != typeof(DateTime) && propertyInfo.PropertyType != typeof(System.Single) && propertyInfo.PropertyType != typeof(double))

            {
                // A property of any other type counts as a nested object, whatever its Display
                // name. Its value must be non-null, or GetType throws inside FillDictionary.
                FillDictionary(propertyInfo.GetValue(PdfViewModel, null));
                return;
            }


            string attrArgumentName = GetDisplayAttributeValueOfNameArgument(propertyInfo);

            AddPropertyToPdfFields(propertyInfo, attrArgumentName, PdfViewModel);
        }

        /// <summary>
        /// bool becomes "Yes" or "No". DateTime.MinValue becomes empty. Other values use ToString,
        /// where "_" and null mean blank. A field name met again keeps its first value (P212's A31/A32
        /// are also the predicate's). Errors are rethrown with the property and field names.
        /// </summary>
        private void AddPropertyToPdfFields(PropertyInfo info, string attrArgumentName, object PdfViewModel)
        {
            try
            {
                if (PdfFields.ContainsKey(attrArgumentName))
                    return;
                if (info.PropertyType == typeof(bool))
                {
                    PdfFields.Add(attrArgumentName, (bool)info.GetValue(PdfViewModel, null) ? "Yes" : "No");
                }
                else if (info.PropertyType == typeof(DateTime))
                {
                    DateTime val = (DateTime)info.GetValue(PdfViewModel, null);
                    // In a custom format "/" is the current culture's date separator, so the
                    // output is "05/03/..." only under cultures that use a slash.
                    PdfFields.Add(attrArgumentName, (DateTime.MinValue == val) ? "" : val.ToString("dd/MM/yyyy"));
                }
                else
                {
                    // add all other fields
                    string val = Convert.ToString(info.GetValue(PdfViewModel, null));
                    PdfFields.Add(attrArgumentName, ((val == "_") ? "" : val));
                }

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + "  not exist property " + info.Name + " field " + attrArgumentName);
            }
        }
        //retrieving DisplayAttribute to get ArgumentName
        private string GetDisplayAttributeValueOfNameArgument(PropertyInfo propertyInfo)
        {
            //retrieving DisplayAttribute to get ArgumentName
            foreach (object attr in propertyInfo.GetCustomAttributes(true))
            {
                // The first DisplayAttribute found wins. A property without one yields an empty
                // key.
                DisplayAttribute displayName = attr as DisplayAttribute;
                if (displayName != null)
                {
                    return displayName.Name;
                }
            }
            return string.Empty;
        }

        private string GetDisplayAttributeValueOfGroupNameArgument(PropertyInfo propertyInfo)
        {
            //retrieving DisplayAttribute to get ArgumentName
            foreach (object attr in propertyInfo.GetCustomAttributes(true))
            {
                DisplayAttribute displayName = attr as DisplayAttribute;
                if (displayName != null)
                {
                    // GroupName is null when the attribute does not set it, so it never equals
                    // "tableRow".
                    return displayName.GroupName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Field name is table letter + two-digit row + two-digit column, both 1-based. For
        /// example, the second table, row 3, column 12 gives "x0312". Column numbers follow
        /// GetProperties order.
        /// </summary>
        private void AddTableToPdfFields(object PdfViewModel)
        {
            for (int i = 0; i < ((IList)PdfViewModel).Count; i++)
            {
                int k = 1;
                foreach (PropertyInfo info in ((IList)PdfViewModel)[i].GetType().GetProperties())
                {
                    // A _TableCounter of 0 to 3 gives w, x, y, z; higher counts run past 'z' into
                    // other characters.
                    string _TableChar = ((char)('w' + _TableCounter)).ToString();
                    // PadLeft only pads, so row 100 and above give three digits and longer names.
                    string _RowIndex = (i + 1).ToString().PadLeft(2, '0');
                    string _ColumnIndex = k++.ToString().PadLeft(2, '0');
                    string attrName = _TableChar + _RowIndex + _ColumnIndex;
                    AddPropertyToPdfFields(info, attrName, ((IList)PdfViewModel)[i]);
                }
            }
        }

        /// <summary>
        /// Spreads one object's properties over columns named prefix + 1-based number with no
        /// padding, e.g. 'R' gives "R1" through "R10".
        /// </summary>
        private void AddTableToPdfFields(object PdfViewModel, char attrebuteName)
        {
            PropertyInfo[] infoArray = PdfViewModel.GetType().GetProperties();
            int columnCounter = 0;
            foreach (PropertyInfo info in infoArray)
            {
                string attrName;
                attrName = attrebuteName + (++columnCounter).ToString();
                AddPropertyToPdfFields(info, attrName, PdfViewModel);
            }
        }

        /// <summary>
        /// Every bool property of an item is written under that item's AgentsID. If an item has two
        /// bools they share one key, and the first one is kept.
        /// </summary>
        private void AddListBooleanToPdfFields(Object PdfViewModel)
        {
            var _listType = PdfViewModel.GetType();

            // Go over all Code Agents id items
            for (int agentIndexInArray = 0; agentIndexInArray < ((List<ObroRix.ViewModel.P300.CodeAgents>)PdfViewModel).Count; agentIndexInArray++)
            {
                foreach (PropertyInfo info in ((IList)PdfViewModel)[agentIndexInArray].GetType().GetProperties())
                {
                    if (info.PropertyType == typeof(bool))
                    {
                        string attrName = ((List<ObroRix.ViewModel.P300.CodeAgents>)PdfViewModel)[agentIndexInArray].AgentsID.ToString();
                        AddPropertyToPdfFields(info, attrName, ((IList)PdfViewModel)[agentIndexInArray]);
                    }
                }
            }
        }

        private void AddListBooleanToPdfFieldsP213(Object PdfViewModel)
        {
            var _listType = PdfViewModel.GetType();

            // Go over all Code Agents id items
            for (int agentIndexInArray = 0; agentIndexInArray < ((List<ObroRix.ViewModel.P213.CodeAgents>)PdfViewModel).Count; agentIndexInArray++)
            {
                foreach (PropertyInfo info in ((IList)PdfViewModel)[agentIndexInArray].GetType().GetProperties())
                {
                    if (info.PropertyType == typeof(bool))
                    {
                        string attrName = ((List<ObroRix.ViewModel.P213.CodeAgents>)PdfViewModel)[agentIndexInArray].AgentsID.ToString();
                        AddPropertyToPdfFields(info, attrName, ((IList)PdfViewModel)[agentIndexInArray]);
                    }
                }
            }
        }



    }
}
