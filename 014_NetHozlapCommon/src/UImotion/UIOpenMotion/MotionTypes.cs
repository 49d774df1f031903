// MotionTypes: the promissory-note / claim resistance motion codes that MotionsPromissoryAndResistance switches on
// (written here: in no file of the tree; the codes are those of SysTable.MotionType and BaseMotionPDFView_V2's 46-49).
namespace NetHozlapCommon.UImotion.UIOpenMotion
{
    public enum MotionTypes
    {
        PromissoryNoteResistance = 46,
        ProlongationPromissoryNoteResistance = 47,
        ResistanceToMotionForProsecution = 48,
        ProlongationResistanceForProsecution = 49
    }
}
