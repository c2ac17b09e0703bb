/*
 * Handles the form's look and keyboard, keeps the running set of extracted customers, and loads
 * the screen definition. gdtbKMF holds one row per customer code plus a NEW flag. Each extraction
 * adds only codes not yet present and marks them NEW = 1, so F6 can remove exactly the last run's
 * additions, while F12 copies all codes to the list form. Key handling maps F keys to function-bar
 * numbers, Home to the item behind the focused box, and arrow or page keys to focus moves. The
 * screen definition comes from an XML file read as Shift_JIS, or is built from defaults and
 * written out when the file is absent.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace H1003MT
{
    public partial class mFrmH1003MT : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owner draw for the tab headers: the selected tab shows red text over a transparent fill,
        /// the others show gray text on white, and the caption is centred both ways within the tab
        /// bounds.
        /// </summary>
        private void TabCon_Draw(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            Brush BrushFG;
            Brush BrushBG;
            System.Windows.Forms.TabControl tcon = (System.Windows.Forms.TabControl)sender;
            System.Drawing.StringFormat sf;
            // 描画処理のコード

            // 選択中のタブのページを取得
            string tpage = tcon.TabPages[e.Index].Text;

            // 文字列を描画する際の書式
            sf = new System.Drawing.StringFormat();

            // 文字列に対する水平方向の配置を取得または設定ダ
            sf.Alignment = System.Drawing.StringAlignment.Center;


            // 文字列に対する垂直方向の配置を取得または設定ダ
            sf.LineAlignment = System.Drawing.StringAlignment.Center;

            // Tabが選択されているかどうか
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                BrushFG = System.Drawing.Brushes.Red;
                BrushBG = System.Drawing.Brushes.Transparent;
            }
            else
            {
                BrushFG = System.Drawing.Brushes.Gray;
                BrushBG = System.Drawing.Brushes.White;
            }

            // The background is filled first so that the caption is drawn on top of it.
            e.Graphics.FillRectangle(BrushBG, e.Bounds);
            e.Graphics.DrawString(tpage, e.Font, BrushFG, e.Bounds, sf);
        }

        private void FrmH1003MT_KeyDown(object sender, KeyEventArgs e)
        {
            int li_Pos;

            // Holding Shift switches the function bar to display 2; FrmH1003MT_KeyUp switches it
            // back to 1 on release.
            if (e.KeyCode == Keys.ShiftKey)
            {                           // SHIFTキー押下なら

                CntFP.cntsubFP_Disp(2);

                // END
            }
            else if (e.KeyCode >= Keys.F1 & e.KeyCode <= Keys.F24)
            {                      // Fキー押下なら

                // Focus moves to the bar before the key is checked.
                CntFP.Focus();

                // The number passed is the key's offset from F1 plus one, so F5 gives 5 and F12
                // gives 12; F13 to F24 pass 13 to 24.
                CntFP.cntFkey_Down_Chk(e.KeyCode - Keys.F1 + 1);

                // END
            }
            else if (e.KeyCode == Keys.Home)
            {                      // Homeキー押下なら

                // The focused control's Tag is turned back into an item number, so Tag 25 or 26
                // gives 13; the Home action runs only when that item's mintHome is positive.
                li_Pos = checked((int)((Conversions.ToLong(ActiveControl.Tag) + 1) / 2));
                if (ModH1003MT_Main.gudt項目Data[li_Pos].mintHome > 0)
                    subHome_Key_Down(li_Pos);

                // END
            }
            else if (e.KeyCode == Keys.Up)
            {                      // ↑キー押下なら

                // The shared gblnChk_Cancel flag is set before focus moves, so it is already true
                // for any handler that runs during the move; the other movement keys follow the
                // same order.
                ModH1003MT_Main.gblnChk_Cancel = true;
                // バックタブ（前のフィールドへ移動）
                SelectNextControl(ActiveControl, false, true, true, true);

                // END 
            }
            else if (e.KeyCode == Keys.Down)
            {                      // ↓キー押下なら

                ModH1003MT_Main.gblnChk_Cancel = true;
                // 次のフィールドへ移動
                SelectNextControl(ActiveControl, true, true, true, true);

                // END 
            }
            else if (e.KeyCode == Keys.PageUp)
            {

                // The page keys move relative to rbn全対象, not the focused control: PageUp goes to
                // the control after it in tab order and PageDown to the one before it, with nested
                // controls included and wrapping at the ends.
                ModH1003MT_Main.gblnChk_Cancel = true;
                // 次のフィールドへ移動
                this.SelectNextControl(rbn全対象, true, true, true, true);

                // END 
            }
            else if (e.KeyCode == Keys.PageDown)
            {

                ModH1003MT_Main.gblnChk_Cancel = true;
                // 前のフィールドへ移動
                this.SelectNextControl(rbn全対象, false, true, true, true);

                // END 
            }
        }

        private void FrmH1003MT_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {                           // SHIFTキーならFキー標示変更

                CntFP.cntsubFP_Disp(1);

                // END
            }

            // Every key release is marked handled, not only Shift.
            e.Handled = true;
        }



        private void Tab売上選択_GotFocus(object sender, EventArgs e)
        {
        }





        /// <summary>
        /// 初期処理 - 項目データセット
        /// </summary>
        private void SubKMF_DataTable_New()
        {
            // 既存データ・クリア
            ModH1003MT_Main.gdtbKMF.Clear();

            // CD is a long primary key so Sub顧客_DataTable_Set can find codes with Rows.Find; NEW
            // is 1 for rows added by the latest extraction and 0 for earlier ones.
            DataColumn[] dcsPKey = new DataColumn[1];
            // CD 列の初期化

            dcsPKey[0] = ModH1003MT_Main.gdtbKMF.Columns.Add("CD", typeof(long));
            ModH1003MT_Main.gdtbKMF.Columns["CD"].DefaultValue = 0;

            ModH1003MT_Main.gdtbKMF.PrimaryKey = dcsPKey;

            // NEW 列の初期化 - 新規
            ModH1003MT_Main.gdtbKMF.Columns.Add("NEW", typeof(int));
            ModH1003MT_Main.gdtbKMF.Columns["NEW"].DefaultValue = 0;

        }

        /// <summary>
        /// 抽出顧客１ -  抽出顧客DataTable作成
        /// </summary>
        /// <param name="dtbDT"></param>
        /// 
        private void Sub顧客_DataTable_Set(System.Data.DataTable dtbDT)
        {
            DataRow dtr;
            int i;
            int intMax;

            // A one-element key array is reused for each Rows.Find call on the single-column
            // primary key.
            object[] objTmp = new object[1];

            intMax = dtbDT.Rows.Count - 1;
            for (i = 0; i <= intMax; i++)
            {
                DataRow dtrTmp = dtbDT.Rows[i];

                // The code is converted to long to match the type of the key column.
                objTmp[0] = Conversions.ToLong(dtrTmp["CD"]);

                // Codes already held are skipped, so the table is a union of all runs: with
                // existing codes 10 and 20 and a result of 20 and 30, only 30 is added, with NEW =
                // 1, and the count becomes 3.
                dtr = ModH1003MT_Main.gdtbKMF.Rows.Find(objTmp);
                if (dtr == null)
                {
                    dtr = ModH1003MT_Main.gdtbKMF.NewRow();
                    dtr["CD"] = Conversions.ToLong(dtrTmp["CD"]);
                    dtr["NEW"] = 1;
                    ModH1003MT_Main.gdtbKMF.Rows.Add(dtr);
                }
            }

            // F12 is first turned off and pushed to the bar, then turned back on only if at least
            // one customer is held, so confirming an empty set is never offered.
            ModH1003MT_Main.gFkey[12] = false;
            subFkey_Function();

            if (ModH1003MT_Main.gdtbKMF.Rows.Count > 0)
            {           // 前回取消 ＯＫ

                ModH1003MT_Main.gFkey[12] = true;
                subFkey_Function();
            }

            // The count label shows the total held across all runs, not just the latest one.
            lbl抽出顧客.Text = Strings.Format(ModH1003MT_Main.gdtbKMF.Rows.Count, "#0");

        }

        /// <summary>
        /// 抽出顧客２ -  抽出顧客DataTable作成
        /// </summary>
        private void SubKMF_DataTable_Out()
        {
            int i;
            int intMax = ModH1003MT_Main.gdtbKMF.Rows.Count;
            Frm顧客抽出一覧.mFrm顧客抽出一覧 frmWK = ModH1003MT_Main.gFrm顧客抽出一覧;

            // The array has one slot more than the row count, and mintKMF_Max is the count itself:
            // with 3 rows, indexes 0-2 receive codes and index 3 keeps its default 0.
            frmWK.mlngKMF = new long[intMax + 1];
            frmWK.mintKMF_Max = intMax;

            intMax = ModH1003MT_Main.gdtbKMF.Rows.Count - 1;
            for (i = 0; i <= intMax; i++)
            {
                DataRow dtrTmp = ModH1003MT_Main.gdtbKMF.Rows[i];

                frmWK.mlngKMF[i] = Conversions.ToLong(dtrTmp["CD"]);

            }

        }

        private void Sub前回抽出取消()
        {
            int i;

            // F6 is disabled first, so only one undo is possible per extraction; only a later
            // successful extraction enables it again.
            ModH1003MT_Main.gFkey[6] = false; subFkey_Function();

            // The loop walks backwards so RemoveAt never shifts a row that has not yet been
            // checked; only NEW = 1 rows go, so codes 10 and 20 plus a newly added 30 return to 10
            // and 20.
            for (i = ModH1003MT_Main.gdtbKMF.Rows.Count - 1; i >= 0; i--)
            {
                int intNew;
                DataRow dtrTmp = ModH1003MT_Main.gdtbKMF.Rows[i];
                intNew = Conversions.ToInteger(dtrTmp["NEW"]);
                if (intNew == 1)
                {
                    ModH1003MT_Main.gdtbKMF.Rows.RemoveAt(i);
                }
            }

            // F12 follows the same off-then-on rule as after an extraction, depending on whether
            // any rows remain.
            ModH1003MT_Main.gFkey[12] = false;
            subFkey_Function();

            if (ModH1003MT_Main.gdtbKMF.Rows.Count > 0)
            {           // 前回取消 ＯＫ

                ModH1003MT_Main.gFkey[12] = true;
                subFkey_Function();
            }

            lbl抽出顧客.Text = Strings.Format(ModH1003MT_Main.gdtbKMF.Rows.Count, "#0");
        }

        private void RbnUri1_CheckedChanged(object sender, EventArgs e)
        {
            // The checked option is shown in red and the unchecked one in black;
            // RbnUri2_CheckedChanged does the same for the other button.
            if (RbnUri1.Checked)
            {
                RbnUri1.ForeColor = Color.Red;
            }
            else
            {
                RbnUri1.ForeColor = Color.Black;
            }
        }

        private void RbnUri2_CheckedChanged(object sender, EventArgs e)
        {
            if (RbnUri2.Checked)
            {
                RbnUri2.ForeColor = Color.Red;
            }
            else
            {
                RbnUri2.ForeColor = Color.Black;
            }
        }



        #region "---- XML画面定義 - 関係 Sub ----"

        /// <summary>
        /// XML画面定義読込 ―  項目データセット
        /// </summary>
        private void subXml_画面定義_Read()
        {
            StreamReader cls_file = null;

            clsCommDB.mclsCommDB objWK = ModH1003MT_Main.gobjCommDB;

            // With gintSYS_TYPE 1 the definition is looked for in the system directory first,
            // falling back to the application path when it is missing; any other type uses the
            // application path only. Because of the fallback, a definition created by
            // subXML_NoFile always goes to the application path.
            if (objWK.gintSYS_TYPE == 1)
            {                                       // サーバー

                mstrXml画面定義_File = objWK.mstrSYSTEM_DIR + mstr画面定義_File;

                if (!File.Exists(mstrXml画面定義_File))
                {
                    mstrXml画面定義_File = ModH1003MT_Main.gstrAPL_PATH + mstr画面定義_File;
                }


            }
            else
            {                                                   // ローカル

                mstrXml画面定義_File = ModH1003MT_Main.gstrAPL_PATH + mstr画面定義_File;

            }

            if (File.Exists(mstrXml画面定義_File))
            {                           // XML画面定義ファイル有り

                // The reader is opened before the try, so an exception while opening the file is
                // not handled by the catch below.
                cls_file = new StreamReader(mstrXml画面定義_File, Shift_JIS);

                try
                {
                    object objXml = serializer.Deserialize(cls_file);
                    // A null deserialization result leaves mXml画面定義 at the default value of
                    // XmlData.
                    mXml画面定義 = (objXml == null) ? default(XmlData) : (XmlData)objXml;

                    // The reader is closed before the definition is applied, so the file is not
                    // held open during that work.
                    cls_file.Close();

                    // XML読込メモリデータ　→　項目データ
                    subXml_to_項目Data();

                    // Main - 画面項目セット処理
                    sub画面項目セット処理();


                    // END
                }
                catch (Exception)
                {
                    // XML画面定義読込エラー

                    clsCommDB.mclsCommDB objT = ModH1003MT_Main.gobjCommDB;
                    // Any exception from deserializing or from applying the definition lands here:
                    // message 90/90 is shown when it is found, then the reader is closed and the
                    // form is closed.
                    if (objT.FncGET_MSG(90, 90))
                    {
                        Interaction.MsgBox(objT.mstrMsg_1, MsgBoxStyle.OkOnly
                                       );
                    }

                    cls_file.Close();
                    this.Close();


                    // END
                }

            }
            else
            {                                               // XML画面定義ファイル無し→新規作成


                //サーバー　→　ローカル　→　（XMLヲ作る(ローカル)）
                //ローカル　→　（XMLヲ作る(ローカル)）

                // XML初期値

                subXML_NoFile();

                // XML読込メモリデータ　→　項目データ
                subXml_to_項目Data();




                // Main - 画面項目セット処理
                sub画面項目セット処理();
            }



        }


        /// <summary>
        /// XML画面定義ファイル無し→新規作成用定義
        /// </summary>
        private void subXML_NoFile()
        {
            #region 設定値Dim
            // Xml名称 names, in order, the comma-separated columns that the per-item strings through
            // Xml変更日付 follow, starting with a Dummy column; a change to that layout has to be made
            // in every one of those strings.
            mXml画面定義.Xml名称 = "Dummy,Name               ,Flag,Key,PosX,PosY,Inde,Tabs,Home,Order,Note,NoteContents          ,ToTxtFlag,InitFrom,     InitTo       ,NnsMaxByte,CopyFlag,Memo1                                                    ,Meno2             ,";
            mXml画面定義.Xmlタイトル = "Dummy,               ,0000,000,0000,0000,0000,0000,0999,00000,0000,                      ,000000000,0000000000000,0000000000000,0000000000,00000000,顧 客 抽 出                                   ,                  ,";
            mXml画面定義.Xml郵便番号 = "Dummy,郵便番号*:     ,0001,001,0025,0050,0002,0001,0024,00000,0000,郵便番号              ,000000001,0000000000000,0000009999999,0000000008,00000001,郵便番号を設定してください。\u3000０－９９９９９             ,                  ,";
            mXml画面定義.Xml加入店舗 = "Dummy,加入店舗*:     ,0001,002,0025,0090,0003,0001,0003,00000,0002,加入店舗              ,000000001,0000000000000,0000000099999,0000000005,00000000,加入店舗を設定してください。  ０－９９９９９             ,                  ,                  ,";
            mXml画面定義.Xml担当者 = "Dummy,担当者*:         ,0001,003,0025,0130,0004,0001,0014,00000,0002,担当者                ,000000001,0000000000000,9999999999999,0000000013,00000000,担当者を設定してください。  ０－９９９９９               ,                  ,";
            mXml画面定義.Xml地区 = "Dummy,地区*:             ,0001,004,0025,0170,0005,0001,0013,00000,0000,地区                  ,000000001,0000000000000,0000000099999,0000000005,00000001,地区を設定してください。\u3000０－９９９９９                 ,                  ,";
            mXml画面定義.Xmlランク = "Dummy,ランク :         ,0001,005,0025,0210,0006,0001,0000,00000,0000,ランク                ,000000001,0000000000000,0000000000099,0000000002,00000001,ランクを設定してください。\u3000０－９９                     ,                  ,";
            mXml画面定義.Xml商圏 = "Dummy,使用禁止 :         ,0000,006,0025,0310,0099,0000,0000,00000,0000,商圏\u3000\u3000              ,000000001,0000000000000,0000000000099,0000000002,00000001,商圏を設定してください。\u3000０－９９                       ,                  ,";
            mXml画面定義.Xml抽出リスト = "Dummy,使用禁止 :   ,0000,007,0025,0230,0099,0000,0000,00000,0000,抽出リスト            ,000000001,0000000000000,0000000000099,0000000002,00000001,抽出リストを設定してください。\u3000０－９９                 ,                  ,";
            mXml画面定義.Xml誕生月 = "Dummy,誕生月 :         ,0001,008,0025,0250,0009,0001,0000,00000,0002,誕生月                ,000000001,0000000000000,0000000000012,0000000002,00000000,誕生月を設定してください。\u3000０－９９                     ,                  ,";
            mXml画面定義.Xml性別 = "Dummy,性別 : \u3000\u3000\u3000  \u3000  ,0001,009,0025,0270,0010,0001,0000,00000,0000,性別\u3000\u3000\u3000            ,000000001,0000000000000,0000000000009,0000000001,00000001,性別を設定してください。\u3000０－２                         ,                  ,";
            mXml画面定義.Xml結婚 = "Dummy,結婚 : \u3000\u3000\u3000  \u3000  ,0001,010,0025,0290,0011,0001,0000,00000,0000,結婚\u3000\u3000\u3000            ,000000001,0000000000000,0000000000009,0000000001,00000001,結婚を設定してください。\u3000０－２                         ,                  ,";
            mXml画面定義.Xml職業 = "Dummy,職業 : \u3000\u3000\u3000  \u3000  ,0001,011,0025,0330,0012,0001,0000,00000,0000,職業\u3000\u3000\u3000            ,000000001,0000000000000,0000000009999,0000000004,00000001,職業を設定してください。\u3000０－９９９９                   ,                  ,";
            mXml画面定義.XmlDM発行 = "Dummy,DM発行 : \u3000\u3000\u3000  ,0001,012,0510,0010,0020,0001,0000,00000,0000,DM発行\u3000\u3000\u3000          ,000000001,0000000000000,0000000000009,0000000001,00000001,DM発行を設定してください。\u3000０－１                       ,                  ,";
            mXml画面定義.Xml入会日付 = "Dummy,入会日付*: \u3000\u3000,0001,013,0025,0350,0013,0001,0900,00000,0000,入会日付\u3000\u3000          ,000000001,0000000000000,0000099999999,0000000010,00000000,入会日付を設定してください。\u3000０－９９９９９９９９       ,                  ,";
            mXml画面定義.Xml有効日付 = "Dummy,有効日付*: \u3000\u3000,0001,013,0025,0370,0014,0001,0900,00000,0000,有効日付\u3000\u3000          ,000000001,0000000000000,0000099999999,0000000010,00000000,有効日付を設定してください。\u3000０－９９９９９９９９       ,                  ,";
            mXml画面定義.Xml集計期間 = "Dummy,使用禁止 : \u3000  ,0000,014,0510,0070,0099,0000,0900,00000,0000,集計期間\u3000            ,000000001,0000000000000,0000099999999,0000000010,00000001,集計期間を設定してください。\u3000０－９９９９９９９９       ,                  ,";
            mXml画面定義.Xml最終来店日 = "Dummy,最終来店日*: ,0001,015,0510,0050,0022,0001,0900,00000,0000,最終来店日            ,000000001,0000000000000,0000099999999,0000000010,00000001,最終来店日を設定してください。\u3000０－９９９９９９９９     ,                  ,";
            mXml画面定義.Xml期間買上額 = "Dummy,期間買上額 : ,0000,016,0510,0090,0099,0000,0000,00000,0000,期間買上額            ,000000001,0000000000000,0009999999999,0000000010,00000001,期間買上額してください。\u3000０－９９９９９９９９９９       ,                  ,";
            mXml画面定義.Xml自由区分1 = "Dummy,顧客区分1*: \u3000,0001,017,0510,0130,0026,0001,0013,00000,0000,顧客区分1\u3000           ,000000001,0000000000000,0000000009999,0000000004,00000001,顧客区分1を設定してください。\u3000０－９９９９              ,                  ,";
            mXml画面定義.Xml自由区分2 = "Dummy,顧客区分2*:   ,0001,018,0510,0170,0027,0001,0013,00000,0000,顧客区分2\u3000           ,000000001,0000000000000,0000000009999,0000000004,00000001,顧客区分2を設定してください。\u3000０－９９９９              ,                  ,";
            mXml画面定義.Xml自由区分3 = "Dummy,顧客区分3*:   ,0001,019,0510,0210,0028,0001,0013,00000,0000,顧客区分3\u3000           ,000000001,0000000000000,0000000009999,0000000004,00000001,顧客区分3を設定してください。\u3000０－９９９９              ,                  ,";
            mXml画面定義.Xml自由区分4 = "Dummy,顧客区分4*:   ,0001,021,0510,0250,0029,0001,0013,00000,0000,顧客区分4\u3000           ,000000001,0000000000000,0000000009999,0000000004,00000001,顧客区分4を設定してください。\u3000０－９９９９              ,                  ,";
            mXml画面定義.Xml自由区分5 = "Dummy,顧客区分5*:   ,0001,022,0510,0290,0030,0001,0013,00000,0000,顧客区分5\u3000           ,000000001,0000000000000,0000000009999,0000000004,00000001,顧客区分5を設定してください。\u3000０－９９９９              ,                  ,";
            mXml画面定義.Xml自由区分6 = "Dummy,自由区分6*:   ,0001,023,0510,0330,0031,0001,0013,00000,0000,顧客区分6\u3000           ,000000001,0000000000000,0000000009999,0000000004,00000001,自由区分6を設定してください。\u3000０－９９９９              ,                  ,";
            mXml画面定義.Xml売上日付 = "Dummy,売上日付 :     ,0001,024,0250,0010,0040,0001,0900,00000,0000,売上日付              ,000000001,0000000000000,0000099999999,0000000010,00000001,売上日付を設定してください。\u3000０－９９９９９９９９     ,                  ,";
            mXml画面定義.Xml売上店舗 = "Dummy,売上店舗*:     ,0001,025,0250,0030,0041,0001,0003,00000,0000,売上店舗              ,000000001,0000000000000,0000000099999,0000000005,00000000,売上店舗を設定してください。  ０－９９９９９             ,                  ,                  ,";
            mXml画面定義.Xml売上メーカー = "Dummy,売上ﾒｰｶｰ*: ,0001,034,0250,0070,0042,0001,0009,00000,0000,売上メーカー          ,000000001,0000000000000,0000999999999,0000000009,00000000,売上メーカーを設定してください。  ０－９９９９９９９９９             ,                  ,                  ,";
            mXml画面定義.Xml売上部門 = "Dummy,売上部門*:     ,0001,026,0250,0110,0043,0001,0005,00000,0000,売上部門              ,000000001,0000000000000,0000000009999,0000000004,00000000,売上部門を設定してください。  ０－９９９９             ,                  ,                  ,";
            mXml画面定義.Xml売上品番 = "Dummy,売上品番 :     ,0001,032,0250,0190,0045,0001,0999,00000,0000,売上品番              ,000000001,,zzzzzzzzzzzzzzz,0000000015,00000001,売上品番を設定してください。  \u3000\u3000       ,                  ,                  ,";
            mXml画面定義.Xml売上商品 = "Dummy,売上商品 :     ,0001,027,0250,0230,0046,0001,0999,00000,0000,売上商品              ,000000000,0000000000000,0000000099999,0000000013,00000000,売上商品を設定してください。  ０－９９９９９９９９９９９９９             ,                  ,                  ,";
            mXml画面定義.Xml売上金額 = "Dummy,売上金額 :     ,0001,028,0250,0300,0048,0001,0999,00000,0000,売上金額              ,000000001,0000000000000,0000099999999,0000000008,00000000,売上金額を設定してください。  ０－９９９９９９９９             ,                  ,                  ,";
            mXml画面定義.Xml売上回数 = "Dummy,売上回数 :     ,0001,030,0250,0320,0049,0001,0999,00000,0000,売上回数              ,000000001,0000000000000,0000099999999,0000000008,00000000,売上回数を設定してください。  ０－９９９９９９９９             ,                  ,                  ,";
            mXml画面定義.Xml顧客番号 = "Dummy,顧客番号 :     ,0001,031,0025,0010,0001,0001,0999,00000,0000,顧客番号              ,000000001,0000000000000,9999999999999,0000000013,00000000,顧客番号を設定してください。  ０－９９９９９９９９９９９９９        ,                  ,                  ,";
            mXml画面定義.Xmlポイント = "Dummy,ポイント :     ,0001,029,0510,0110,0025,0001,0999,00000,0000,ポイント              ,000000001,0000000000000,0000099999999,0000000008,00000000,ポイントを設定してください。  ０－９９９９９９９９             ,                  ,                  ,";
            mXml画面定義.Xml発行店舗 = "Dummy,発行店舗*: \u3000\u3000,0000,033,0510,0370,0099,0001,0003,00000,0000,発行店舗\u3000\u3000          ,000000000,0000000000000,0000000099999,0000000005,00000000,発行店舗を設定してください。\u3000０－９９９９９\u3000\u3000\u3000       ,                  ,";
            mXml画面定義.Xml売上単価 = "Dummy,売上単価\u3000：    ,0001,034,0250,0270,0047,0001,0999,00000,0000,売上単価              ,000000001,0000000000000,0000009999999,0000000007,00000000,売上単価を設定してください。  ０－９９９９９９９             ,                  ,                  ,";
            mXml画面定義.Xmlメール発行 = "Dummy,メール発行 : ,0001,012,0510,0030,0021,0001,0000,00000,0000,メール発行\u3000\u3000\u3000\u3000    ,000000001,0000000000000,0000000000009,0000000001,00000001,メール発行を設定してください。\u3000０－１                   ,                  ,";
            mXml画面定義.Xmlクラス = "\u3000Dummy,売上ｸﾗｽ*:     ,0001,037,0250,0150,0044,0001,0023,00000,0000,売上クラス            ,000000001,0000000000000,0000000009999,0000000004,00000000,売上クラスを設定してください。  ０－９９９９             ,                  ,                  ,";
            mXml画面定義.Xml顧客区分 = "Dummy,顧客区分 : \u3000\u3000,0001,012,0510,0070,0023,0001,0000,00000,0000,顧客区分\u3000\u3000\u3000\u3000\u3000    ,000000001,0000000000000,0000000000009,0000000001,00000001,顧客区分を設定してください。\u3000０－９                   ,                  ,";
            mXml画面定義.Xml変更日付 = "Dummy,変更日付*: ,0000,039,0510,0370,0039,0001,0900,00000,0000,変更日付            ,000000001,0000000000000,0000099999999,0000000010,00000001,変更日付を設定してください。\u3000０－９９９９９９９９     ,                  ,";
            // The check-box, radio and report-header strings use their own comma-separated
            // layouts, not the Xml名称 columns.
            mXml画面定義.Xmlチェック1 = "使用禁止,0,NotUse  ,000,000,000,000,0,000,000,NotUse           ,0,000,000,NotUse       ,0,000,000,NotUse    ,0,000,000,NotUse      ,0,000,000,NotUse    ,0,000,000,NoyUse  ,,,";
            mXml画面定義.Xmlチェック2 = "使用禁止,0,NotUse  ,000,000,000,000,0,000,000,NotUse           ,0,000,000,NotUse       ,0,000,000,NotUse    ,0,000,000,NotUse      ,0,000,000,NotUse    ,0,000,000,NotUse  ,,,";
            mXml画面定義.Xmlラジオ1 = "\u3000Use     ,1,対象範囲,025,105,963,050,1,500,021,顧客・売上 両対象,1,100,021,顧客のみ 対象,1,300,021,売上のみ 対象,0,000,000,NotUse      ,0,000,000,NotUse    ,0,000,000,NotUse  ,,,";
            mXml画面定義.Xmlラジオ2 = "\u3000使用禁止,0,NotUse  ,000,000,000,000,0,000,000,NotUse           ,0,000,000,NotUse       ,0,000,000,NotUse    ,0,000,000,NotUse      ,0,000,000,NotUse    ,0,000,000,NotUse  ,,,";
            mXml画面定義.Xmlラジオ3 = "\u3000使用禁止,0,NotUse  ,000,000,000,000,0,000,000,NotUse           ,0,000,000,NotUse       ,0,000,000,NotUse    ,0,000,000,NotUse      ,0,000,000,NotUse    ,0,000,000,NotUse  ,,,";
            mXml画面定義.Xml帳票ヘッダーA = "Dummy,顧客番号  ,カナ氏名  ,性別      ,生年月日  ,店舗      ,備考      ,電話番号  ,郵便番号  ,住所－１      ,住所－２      ,商圏      ,DM発行    ,履歴集計    ,ﾗﾝｸ       ,,,,,,,,,,,,,,,,,,";
            mXml画面定義.Xml帳票ヘッダーB = "Dummy,          ,顧客氏名  ,結婚      ,入会日付  ,担当      ,連絡先    ,電話番号  ,郵便番号  ,連絡先住所－１,連絡先住所－２,職業      ,DM送付    ,売掛管理    ,締日      ,,,,,,,,,,,,,,,,,,";
            mXml画面定義.Xml帳票ヘッダーC = "Dummy,          ,抽出リスト,誕生月    ,          ,          ,          ,          ,          ,              ,              ,          ,集計期間  ,期間買上金額,最終来店日,,,,,,,,,,,,,,,,,,";
            mXml画面定義.Xml帳票ヘッダーD = "Dummy,          ,          ,          ,          ,          ,          ,          ,          ,              ,              ,          ,          ,            ,          ,,,,,,,,,,,,,,,,,,";
            mXml画面定義.Xmlプリンター = "";
            #endregion




            System.IO.StreamWriter cls_file;
            // The defaults are written to mstrXml画面定義_File, replacing any existing content, in
            // Shift_JIS so that the same serializer and encoding read them back next time; the
            // caller then applies the in-memory mXml画面定義 directly.
            cls_file = new StreamWriter(mstrXml画面定義_File, false, Shift_JIS);
            serializer.Serialize(cls_file, mXml画面定義);
            cls_file.Close();
        }

        #endregion
    }
}
