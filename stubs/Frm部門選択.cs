// Stand-in for the suite's department selection form Frm部門選択 (not to be had here): the
// department master BUMONMF as a checked list; the ticks land in mudtBUMON_SET[..].blnBSEL.
using Oracle.DataAccess.Client;

namespace Frm部門選択
{
    public struct BUMON_SET
    {
        public int intCd;
        public bool blnBSEL;
    }

    public class mFrm部門選択 : Frm一覧選択.mFrm一覧選択
    {
        public BUMON_SET[] mudtBUMON_SET;
        public int mintBumon_Max;

        public mFrm部門選択(OracleConnection cnnMate, int intKaisya) : base("部門選択", "BUMONMF", cnnMate, intKaisya)
        {
            mintBumon_Max = mdtb一覧.Rows.Count;
            mudtBUMON_SET = new BUMON_SET[mintBumon_Max];
            for (int i = 0; i < mintBumon_Max; i++)
                sub選択_Set(i, System.Convert.ToInt32(mdtb一覧.Rows[i]["CD"]), false);
        }

        protected override void sub選択_Set(int intIndex, int intCd, bool blnSel)
        {
            mudtBUMON_SET[intIndex].intCd = intCd;
            mudtBUMON_SET[intIndex].blnBSEL = blnSel;
        }
    }
}
