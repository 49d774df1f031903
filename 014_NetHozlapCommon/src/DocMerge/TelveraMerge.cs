/*
 * Runs a document-template merge for each case ID. The list overload forwards every ID, in list
 * order and with the same post action, to the single-ID overload. That overload uses the
 * template's file name without its extension when no target name is given.
 */
using System.Collections.Generic;
using System.IO;

using NetHozlapCommon.Model.Helper;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data;
using ObroRix;



namespace NetHozlapCommon.DocMerge
{
    class TelveraMerge
    {
        public List<int> ErrorMergeCases { get;set;}
        public TelveraMerge()
        {
            ErrorMergeCases = new List<int>();
        }

        public void MergeDocX(string templateFileDocX,string targetName , List<int> telveraCaseIDs ,  enumPostAction postAction = enumPostAction.NoAction)
        {
            foreach (var tCaseID in telveraCaseIDs)
            {
                MergeDocX(templateFileDocX, targetName, tCaseID , postAction);
            }
        }

        public void MergeDocX(string templateFileDocX, string targetName ,int telveraCaseID, enumPostAction postAction = enumPostAction.NoAction)
        {
            // Null and empty both count as missing, so a template Letter.docx gives the target
            // name Letter.
            if (string.IsNullOrEmpty(targetName))
            {
                targetName = Path.GetFileNameWithoutExtension(templateFileDocX);   // defautl is same name of tempalte
            }

        }
        public enum enumPostAction { NoAction,OpenEdit,SendPrinter,OpenPreview}
    }
}
