// Common part of the stand-ins for the suite's department and maker selection forms (not to be
// had here): a checked list of a master's codes and names for the company, read from the database.
// When the form closes, each tick is handed to the derived form's selection array.
using System.Data;
using System.Windows.Forms;
using Oracle.DataAccess.Client;

namespace Frm一覧選択
{
    public abstract class mFrm一覧選択 : Form
    {
        private readonly CheckedListBox mclb一覧 = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        protected readonly DataTable mdtb一覧 = new DataTable();

        protected mFrm一覧選択(string strTitle, string strTable, OracleConnection cnnMate, int intKaisya)
        {
            Text = strTitle;
            Controls.Add(mclb一覧);
            var cmd = new OracleCommand { Connection = cnnMate, CommandText = "SELECT CD, NM FROM " + strTable + " WHERE KAISYA = :KAISYA ORDER BY CD" };
            cmd.Parameters.Add(":KAISYA", intKaisya);
            mdtb一覧.Load(cmd.ExecuteReader());
            foreach (DataRow dtr in mdtb一覧.Rows)
                mclb一覧.Items.Add(dtr["CD"] + " " + dtr["NM"]);
        }

        protected abstract void sub選択_Set(int intIndex, int intCd, bool blnSel);

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            for (int i = 0; i < mdtb一覧.Rows.Count; i++)
                sub選択_Set(i, System.Convert.ToInt32(mdtb一覧.Rows[i]["CD"]), mclb一覧.GetItemChecked(i));
        }
    }
}
