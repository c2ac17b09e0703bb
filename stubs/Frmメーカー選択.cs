// Stand-in for the suite's maker selection form Frmメーカー選択 (not to be had here): the maker
// master MAKERMF as a checked list; the ticks land in mudtmaker_SET[..].blnSEL.
using Oracle.DataAccess.Client;

namespace Frmメーカー選択
{
    public struct MAKER_SET
    {
        public int intCd;
        public bool blnSEL;
    }

    public class mFrmメーカー選択 : Frm一覧選択.mFrm一覧選択
    {
        public MAKER_SET[] mudtmaker_SET;
        public int mintmaker_Max;

        public mFrmメーカー選択(OracleConnection cnnMate, int intKaisya) : base("メーカー選択", "MAKERMF", cnnMate, intKaisya)
        {
            mintmaker_Max = mdtb一覧.Rows.Count;
            mudtmaker_SET = new MAKER_SET[mintmaker_Max];
            for (int i = 0; i < mintmaker_Max; i++)
                sub選択_Set(i, System.Convert.ToInt32(mdtb一覧.Rows[i]["CD"]), false);
        }

        protected override void sub選択_Set(int intIndex, int intCd, bool blnSel)
        {
            mudtmaker_SET[intIndex].intCd = intCd;
            mudtmaker_SET[intIndex].blnSEL = blnSel;
        }
    }
}
