// Stand-in for the suite's NnsTextBox control (not to be had here): a TextBox that reports
// NnsErrValue while its text is not empty and is not a number once "/", "," and "-" are taken out.
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace NnsTextBox
{
    public class NnsTextBox : TextBox
    {
        public bool NnsErrValue
        {
            get
            {
                return Text != "" && !Information.IsNumeric(Text.Replace("/", "").Replace(",", "").Replace("-", ""));
            }
        }
    }
}
