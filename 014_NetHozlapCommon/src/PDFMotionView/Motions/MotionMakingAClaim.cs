/*
 * Fills a new P218 flagged as motion 106 with baseModel's header, asker and predicate. It clears
 * the arguments text, signs with the attorney's Name and returns the form as object. No bank
 * fields are set.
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
    public class MotionMakingAClaim
    {
        public object InsertPdfP218_106(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            P218 _P218 = new P218();
            _P218.Header = baseModel.Header;
            _P218.Asker = baseModel.Asker;
            _P218.Predicate = baseModel.Predicate;
            _P218.IsMotion106 = true;

            _P218.Arguments.Arguments = string.Empty;

            _P218.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return _P218;
        }
    }
}
