// Stand-in for the suite's calendar dialog FrmMCalendar (not to be had here): a MonthCalendar;
// picking a date sets mblnOutFlag and mdtmOutDate and closes the dialog, Escape closes it without.
using System;
using System.Windows.Forms;

namespace FrmMCalendar
{
    public class mFrmMCalendar : Form
    {
        public MonthCalendar mclMCalender1 = new MonthCalendar { MaxSelectionCount = 1 };
        public bool mblnOutFlag;
        public DateTime mdtmOutDate;

        public mFrmMCalendar()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            KeyPreview = true;
            ClientSize = mclMCalender1.Size;
            Controls.Add(mclMCalender1);
            mclMCalender1.DateSelected += (sender, e) =>
            {
                mblnOutFlag = true;
                mdtmOutDate = e.Start;
                Close();
            };
            KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
            };
        }
    }
}
