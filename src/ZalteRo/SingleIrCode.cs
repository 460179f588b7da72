/*
 * One IR code entry with its remark, row, code text and length.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    public class SingleIrCode
    {
        public string remark;
        public int irRow;
        public string code;
        public int irLength;
    }
}
