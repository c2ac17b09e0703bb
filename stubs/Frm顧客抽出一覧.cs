// Stand-in for the suite's extracted-customer list Frm顧客抽出一覧 (not to be had here): it shows
// the customer codes handed to it in mlngKMF (mintKMF_Max of them).
using System;
using System.Windows.Forms;

namespace Frm顧客抽出一覧
{
    public class mFrm顧客抽出一覧 : Form
    {
        public long[] mlngKMF;
        public int mintKMF_Max;
        private readonly ListBox mlst顧客 = new ListBox { Dock = DockStyle.Fill };

        public mFrm顧客抽出一覧()
        {
            Text = "顧客抽出一覧";
            Controls.Add(mlst顧客);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
                return;
            mlst顧客.Items.Clear();
            for (int i = 0; i < mintKMF_Max; i++)
                mlst顧客.Items.Add(mlngKMF[i]);
            Text = "顧客抽出一覧 " + mintKMF_Max + "件";
        }
    }
}
