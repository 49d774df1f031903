/*
 * Maps an integer form field type code to a small class whose Type returns the code and whose
 * ToString gives a label. GetPDFFieldType is the only factory: 2 gives a checkbox, 4 a text field,
 * and any other value gives the Other type.
 */
using System;

namespace ObroRix.Model
{
    public abstract class PDFFieldType
    {
        public abstract int Type { get; }

        public static PDFFieldType GetPDFFieldType(int type)
        {
            switch (type)
            {
                case(2): return new PDFCheckBoxFieldType();
                case (4): return new PDFTextFieldType();
                // Unmatched codes are not kept: GetPDFFieldType(7).Type returns -1, not 7.
                default: return new PDFOtherFieldType();
            }
        }
    }

    public class PDFTextFieldType : PDFFieldType
    {
        public override int Type
        {
            get { return 4; }
        }

        public override string ToString()
        {
            return "TextField";
        }
    }

    public class PDFCheckBoxFieldType : PDFFieldType
    {
        public override int Type
        {
            get { return 2; }
        }

        public override string ToString()
        {
            return "CheckBox";
        }
    }

    public class PDFOtherFieldType : PDFFieldType
    {
        public override int Type
        {
            get { return -1; }
        }

        public override string ToString()
        {
            return "Other";
        }
    }
}
