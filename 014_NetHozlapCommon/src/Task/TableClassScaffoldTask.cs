/*
 * Declares an empty task class whose constructor does nothing.
 */
namespace NetHozlapCommon.Task
{
    public class TableClassScaffoldTask
    {
        public TableClassScaffoldTask()
        {

        }
    }
}
