// Stand-in for the suite's calendar dialog FrmMCalendar (not to be had here): a MonthCalendar;
// picking a date sets mblnOutFlag and mdtmOutDate and closes the dialog, Escape closes it without.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FrmMCalendar
{
    public class mFrmMCalendar : Form
    {
        public MonthCalendar mclMCalender1 = new MonthCalendar { MaxSelectionCount = 1, Font = new Font(FontFamily.GenericSansSerif, 8f) };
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
            // Mono's MonthCalendar turns to the selected month only when the date is set once it is shown
            Shown += (sender, e) => mclMCalender1.SetDate(mclMCalender1.SelectionStart);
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
