/*
 * Pairs a source row and a target row with a GCalSyncTaskOperaion value, brought in from
 * TelveraJumpr by the static using, so one object carries an operation together with both rows it
 * concerns. All three are plain settable properties with no checks.
 */
using static LegalGoogleCalSync.TelveraJumpr;

namespace LegalGoogleCalSync
{
    public class ModelTaskSetItem
    {
        private GCalSyncTaskOperaion _TaskOperator;
        private ModelLegalCalendarRow _ItemSource;
        private ModelLegalCalendarRow _ItemTarget;

        public ModelTaskSetItem()
        {

        }


        public GCalSyncTaskOperaion TaskOperator
        {
            get { return _TaskOperator; }
            set { _TaskOperator = value; }
        }

        public ModelLegalCalendarRow ItemSource
        {
            get { return _ItemSource; }
            set { _ItemSource = value; }
        }


        public ModelLegalCalendarRow ItemTarget
        {
            get { return _ItemTarget; }
            set { _ItemTarget = value; }
        }


    }
}
