/*
 * Turns the criteria typed on the form into From/To ranges and runs the customer extraction from
 * the function-key bar. F5 reads every range into mudt抽出条件, builds SQL for customers with or
 * without matching sales, and merges the result into the shared gdtbKMF table. F6 removes what the
 * last run added. F12 hands the accumulated customer codes to the list form and shows it modally.
 * Which keys are live is held in ModH1003MT_Main.gFkey and pushed to the bar through
 * subFkey_Function after each change.
 */
using System.Data;

namespace H1003MT
{
    public partial class mFrmH1003MT : System.Windows.Forms.Form
    {
        /// <summary>
        /// One From/To pair for an item; items without a To box carry the From value in both
        /// fields, as set by Fnc範囲_Get.
        /// </summary>
        private struct 範囲
        {
            public long FromData;
            public long ToData;
        }

        private struct 抽出条件
        {
            public 範囲 郵便番号, 加入店舗, 担当者, 地区, ランク, 誕生月, 性別, 結婚, 職業, DM発行, 入会日付, 有効日付, 最終来店日;
            public 範囲 自由区分1, 自由区分2, 自由区分3, 自由区分4, 自由区分5, 自由区分6, ポイント, 顧客番号, MAIL発行, 顧客区分, 変更日付;
        }

        /// <summary>
        /// Refilled by sub抽出条件_Set at the start of every extraction and kept between runs.
        /// </summary>
        private 抽出条件 mudt抽出条件;

        // ファンクションキーの表示（添字 1 - 12 : F1 - F12）
        private readonly string[] mstrFkey = { "", "", "", "", "", "抽出", "前回取消", "", "", "", "", "", "確定" };

        public int intListType
        {
            set
            {
                ModH1003MT_Main.gintListType = value;
            }
        }

        private void subFkey_Function()
        {
            CntFP.cntsubFP_Set(mstrFkey, ModH1003MT_Main.gFkey);
        }

        private void CntFP_cntFkey_Click(int intFkey)
        {
            switch (intFkey)
            {
                case 5:         // 抽出
                    sub顧客抽出();
                    break;
                case 6:         // 前回取消
                    Sub前回抽出取消();
                    break;
                case 12:        // 確定
                    SubKMF_DataTable_Out();
                    // gblnOutFlag is set only after the modal list form has closed.
                    ModH1003MT_Main.gFrm顧客抽出一覧.ShowDialog(this);
                    ModH1003MT_Main.gblnOutFlag = true;
                    break;
            }
        }

        private void sub顧客抽出()
        {
            string strSQL;

            sub抽出条件_Set();

            // 今までの抽出分は前回取消の対象外
            foreach (DataRow dtr in ModH1003MT_Main.gdtbKMF.Rows)
                dtr["NEW"] = 0;

            // RbnUri2 selects customers with no matching sales, so the sales SQL is joined with
            // the customer WHERE clause; otherwise one combined customer-and-sales query is built.
            if (RbnUri2.Checked)
            {               // 該当する売上のない顧客
                strSQL = Fnc売上_MakeSQL_Not() + Fnc顧客_Where();
            }
            else
            {
                strSQL = Fnc顧客売上_MakeSQL();
            }

            if (fncSQL_EXEC("H1003MT", strSQL))
            {
                // Only a successful query merges rows and enables F6, so a failed run leaves the
                // table and the keys unchanged.
                Sub顧客_DataTable_Set(ModH1003MT_Main.gDBTable);
                ModH1003MT_Main.gFkey[6] = true;
                subFkey_Function();
            }
        }

        /// <summary>
        /// 顧客の抽出条件を画面から取る（To を使わない項目は To = From）
        /// </summary>
        private void sub抽出条件_Set()
        {
            mudt抽出条件.郵便番号 = Fnc範囲_Get(1);
            mudt抽出条件.加入店舗 = Fnc範囲_Get(2);
            mudt抽出条件.担当者 = Fnc範囲_Get(3);
            mudt抽出条件.地区 = Fnc範囲_Get(4);
            mudt抽出条件.ランク = Fnc範囲_Get(5);
            mudt抽出条件.誕生月 = Fnc範囲_Get(8);
            mudt抽出条件.性別 = Fnc範囲_Get(9);
            mudt抽出条件.結婚 = Fnc範囲_Get(10);
            mudt抽出条件.職業 = Fnc範囲_Get(11);
            mudt抽出条件.DM発行 = Fnc範囲_Get(12);
            mudt抽出条件.入会日付 = Fnc範囲_Get(13);
            mudt抽出条件.最終来店日 = Fnc範囲_Get(15);
            mudt抽出条件.自由区分1 = Fnc範囲_Get(17);
            mudt抽出条件.自由区分2 = Fnc範囲_Get(18);
            mudt抽出条件.自由区分3 = Fnc範囲_Get(19);
            mudt抽出条件.自由区分4 = Fnc範囲_Get(20);
            mudt抽出条件.自由区分5 = Fnc範囲_Get(21);
            mudt抽出条件.自由区分6 = Fnc範囲_Get(22);
            mudt抽出条件.ポイント = Fnc範囲_Get(28);
            mudt抽出条件.有効日付 = Fnc範囲_Get(29);
            mudt抽出条件.顧客番号 = Fnc範囲_Get(31);
            mudt抽出条件.MAIL発行 = Fnc範囲_Get(36);
            mudt抽出条件.顧客区分 = Fnc範囲_Get(38);
            mudt抽出条件.変更日付 = Fnc範囲_Get(39);
        }

        private 範囲 Fnc範囲_Get(int Idx)
        {
            範囲 udt範囲;
            udt範囲.FromData = Fnc項目_Value(mtxt項目F[Idx]);
            // To is read from the To box only when the item's mintToTxtFlag is mintON; otherwise
            // To = From, so a From of 5 gives the range 5..5.
            udt範囲.ToData = ModH1003MT_Main.gudt項目Data[Idx].mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON ? Fnc項目_Value(mtxt項目T[Idx]) : udt範囲.FromData;
            return udt範囲;
        }
    }
}
