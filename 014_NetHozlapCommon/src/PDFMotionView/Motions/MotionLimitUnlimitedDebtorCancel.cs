/*
 * Copies header, asker and predicate from baseModel into a new P214 marked as motion 311. It
 * empties the arguments text, signs with the attorney's Name and returns the form as object. No
 * bank details are copied.
 */
using NetHozlapCommon.UImotion.UIOpenMotion;
using NetHozlapCommon.Shared;
using System;
using itextApp = iTextSharp.text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionLimitUnlimitedDebtorCancel
    {
        public object InsertPdfP214_311(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            P214 _P214 = new P214();
            _P214.Header = baseModel.Header;
            _P214.Asker = baseModel.Asker;
            _P214.Predicate = baseModel.Predicate;
            _P214.IsMotion311 = true;

            _P214.Arguments.Arguments = string.Empty;
            _P214.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return _P214;
        }
    }
}
