/*
 * Copies the screen definition in mXml画面定義, one comma-separated string per item, into the shared
 * gudt項目Data entries 0 to 39. It then lays out each item's caption, From box, から label and To box
 * from those entries. subXml_to_項目Data must run before sub画面項目セット処理, and the mlbl項目, mtxt項目F,
 * mlbl項目から and mtxt項目T arrays must already hold their controls. Fnc項目_Format shows the stored
 * numbers as dates, 郵便番号 or amounts, and Fnc項目_Value strips those separators again.
 */
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace H1003MT
{
    public partial class mFrmH1003MT : System.Windows.Forms.Form
    {
        /// <summary>
        /// XML画面定義（各項目は "," 区切り：0 Dummy, 1 Name, 2 Flag, 3 Key, 4 PosX, 5 PosY, 6 Index, 7 TabStop,
        /// 8 Home, 9 Order, 10 Note, 11 NoteContents, 12 ToTxtFlag, 13 InitFrom, 14 InitTo, 15 NnsMaxByte, 16 CopyFlag）
        /// </summary>
        public struct XmlData
        {
            public string Xml名称;
            public string Xmlタイトル;
            public string Xml郵便番号;
            public string Xml加入店舗;
            public string Xml担当者;
            public string Xml地区;
            public string Xmlランク;
            public string Xml商圏;
            public string Xml抽出リスト;
            public string Xml誕生月;
            public string Xml性別;
            public string Xml結婚;
            public string Xml職業;
            public string XmlDM発行;
            public string Xml入会日付;
            public string Xml有効日付;
            public string Xml集計期間;
            public string Xml最終来店日;
            public string Xml期間買上額;
            public string Xml自由区分1;
            public string Xml自由区分2;
            public string Xml自由区分3;
            public string Xml自由区分4;
            public string Xml自由区分5;
            public string Xml自由区分6;
            public string Xml売上日付;
            public string Xml売上店舗;
            public string Xml売上メーカー;
            public string Xml売上部門;
            public string Xml売上品番;
            public string Xml売上商品;
            public string Xml売上金額;
            public string Xml売上回数;
            public string Xml顧客番号;
            public string Xmlポイント;
            public string Xml発行店舗;
            public string Xml売上単価;
            public string Xmlメール発行;
            public string Xmlクラス;
            public string Xml顧客区分;
            public string Xml変更日付;
            public string Xmlチェック1;
            public string Xmlチェック2;
            public string Xmlラジオ1;
            public string Xmlラジオ2;
            public string Xmlラジオ3;
            public string Xml帳票ヘッダーA;
            public string Xml帳票ヘッダーB;
            public string Xml帳票ヘッダーC;
            public string Xml帳票ヘッダーD;
            public string Xmlプリンター;
        }

        private static readonly Encoding Shift_JIS = Encoding.GetEncoding("Shift_JIS");
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(XmlData));
        private readonly string mstr画面定義_File = "H1003MT.xml";
        private string mstrXml画面定義_File;
        private XmlData mXml画面定義;

        /// <summary>
        /// XML読込メモリデータ　→　項目データ（gudt項目Data の添字順）
        /// </summary>
        private void subXml_to_項目Data()
        {
            // The order of this array, not of the XmlData fields, fixes each item's index in
            // gudt項目Data: 1 is 郵便番号, 25 売上部門, 27 売上金額, 30 売上回数, 32 売上品番, 34 売上メーカー, 35 売上単価, 37
            // クラス and 39 変更日付.
            string[] str項目 = {
                mXml画面定義.Xmlタイトル, mXml画面定義.Xml郵便番号, mXml画面定義.Xml加入店舗, mXml画面定義.Xml担当者, mXml画面定義.Xml地区,
                mXml画面定義.Xmlランク, mXml画面定義.Xml商圏, mXml画面定義.Xml抽出リスト, mXml画面定義.Xml誕生月, mXml画面定義.Xml性別,
                mXml画面定義.Xml結婚, mXml画面定義.Xml職業, mXml画面定義.XmlDM発行, mXml画面定義.Xml入会日付, mXml画面定義.Xml集計期間,
                mXml画面定義.Xml最終来店日, mXml画面定義.Xml期間買上額, mXml画面定義.Xml自由区分1, mXml画面定義.Xml自由区分2, mXml画面定義.Xml自由区分3,
                mXml画面定義.Xml自由区分4, mXml画面定義.Xml自由区分5, mXml画面定義.Xml自由区分6, mXml画面定義.Xml売上日付, mXml画面定義.Xml売上店舗,
                mXml画面定義.Xml売上部門, mXml画面定義.Xml売上商品, mXml画面定義.Xml売上金額, mXml画面定義.Xmlポイント, mXml画面定義.Xml有効日付,
                mXml画面定義.Xml売上回数, mXml画面定義.Xml顧客番号, mXml画面定義.Xml売上品番, mXml画面定義.Xml発行店舗, mXml画面定義.Xml売上メーカー,
                mXml画面定義.Xml売上単価, mXml画面定義.Xmlメール発行, mXml画面定義.Xmlクラス, mXml画面定義.Xml顧客区分, mXml画面定義.Xml変更日付
            };

            // Each string must split into at least 17 fields, because field 16 is read; fewer
            // fields throw IndexOutOfRangeException. Fields 0, 3, 9, 10, 11 and 15 are not copied.
            for (int i = 0; i <= 39; i++)
            {
                string[] strCol = Strings.Split(str項目[i], ",");
                // A ref local, so each assignment below writes into the array element itself and
                // not into a copy.
                ref ModH1003MT_Main.項目 udt項目 = ref ModH1003MT_Main.gudt項目Data[i];
                udt項目.mstrName = Strings.Trim(strCol[1]);
                udt項目.mintFlag = Conversions.ToInteger(strCol[2]);
                udt項目.mintPosX = Conversions.ToInteger(strCol[4]);
                udt項目.mintPosY = Conversions.ToInteger(strCol[5]);
                udt項目.mintIndex = Conversions.ToInteger(strCol[6]);
                udt項目.mintTabStop = Conversions.ToInteger(strCol[7]);
                udt項目.mintHome = Conversions.ToInteger(strCol[8]);
                udt項目.mintToTxtFlag = Conversions.ToInteger(strCol[12]);
                // Conversion.Val reads the leading number and does not throw, so "123abc" gives
                // 123, while Conversions.ToInteger above throws on text that is not a number.
                udt項目.mlngInitFrom = (long)Conversion.Val(strCol[13]);
                udt項目.mlngInitTo = (long)Conversion.Val(strCol[14]);
                udt項目.mintCopyFlag = Conversions.ToInteger(strCol[16]);
            }
        }

        /// <summary>
        /// Main - 画面項目セット処理：見出し・From・から・To の位置、タブ順、表示、初期値
        /// </summary>
        private void sub画面項目セット処理()
        {
            // Starting at 1 means entry 0 (タイトル) gets no row, and items with no From box are
            // skipped.
            for (int i = 1; i <= 39; i++)
            {
                if (mtxt項目F[i] == null)
                    continue;
                ModH1003MT_Main.項目 udt項目 = ModH1003MT_Main.gudt項目Data[i];
                bool blnShow = udt項目.mintFlag != 0;
                // The To half is shown only when the item is shown and its ToTxtFlag equals
                // mintON.
                bool blnT = blnShow && udt項目.mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON;

                mlbl項目[i].Text = udt項目.mstrName;
                // The columns are measured from mintPosX: the caption at X (150 wide), From at
                // +152 (120 wide), から at +297 and To at +320. For example, X 10 puts From at
                // 162–282 and To at 330–450.
                mlbl項目[i].SetBounds(udt項目.mintPosX, udt項目.mintPosY, 150, 20);
                mlbl項目[i].Visible = blnShow;
                mtxt項目F[i].SetBounds(udt項目.mintPosX + 152, udt項目.mintPosY, 120, 20);
                // From takes tab slot 2n-1 and To takes 2n, so mintIndex 5 gives 9 and 10 and the
                // pair stays adjacent in the tab order; checked throws instead of wrapping.
                mtxt項目F[i].TabIndex = checked(udt項目.mintIndex * 2 - 1);
                mtxt項目F[i].TabStop = udt項目.mintTabStop != 0;
                mtxt項目F[i].Text = Fnc項目_Format(i, udt項目.mlngInitFrom);
                mtxt項目F[i].Visible = blnShow;
                if (mtxt項目T[i] != null)
                {
                    mlbl項目から[i].SetBounds(udt項目.mintPosX + 297, udt項目.mintPosY, 23, 20);
                    mtxt項目T[i].SetBounds(udt項目.mintPosX + 320, udt項目.mintPosY, 120, 20);
                    mtxt項目T[i].TabIndex = checked(udt項目.mintIndex * 2);
                    mtxt項目T[i].TabStop = udt項目.mintTabStop != 0;
                    mtxt項目T[i].Text = Fnc項目_Format(i, udt項目.mlngInitTo);
                    mlbl項目から[i].Visible = blnT;
                    mtxt項目T[i].Visible = blnT;
                }
            }

            // 売上品番は文字のまま
            string[] strCol = Strings.Split(mXml画面定義.Xml売上品番, ",");
            // Fields 13 and 14 are read again as text because mlngInitFrom holds Val's number,
            // which would lose leading zeros or letters; "00A1" would give 0.
            txt売上品番F.Text = Strings.Trim(strCol[13]);
            txt売上品番T.Text = Strings.Trim(strCol[14]);

            // 変更日付 passes null labels, so only its combos are moved.
            sub画面項目セットCombo_SUb(37, cbo売上クラスF, cbo売上クラスT, lbl売上クラスF, lbl売上クラスT);
            sub画面項目セットCombo_SUb(34, cbo売上メーカーF, cbo売上メーカーT, lbl売上メーカーF, lbl売上メーカーT);
            sub画面項目セットCombo_SUb(39, cbo変更日付F, cbo変更日付T, null, null);

            // These calls come last, so for 売上部門 or 売上メーカー in individual or list selection, the
            // button layout overrides both the loop and the combo step.
            if (ModH1003MT_Main.gudt項目Data[25].mintFlag == ModH1003MT_Main.const_Kbn.mint個別選択 | ModH1003MT_Main.gudt項目Data[25].mintFlag == ModH1003MT_Main.const_Kbn.mint一覧選択)
                sub画面項目セット部門_SUb();
            if (ModH1003MT_Main.gudt項目Data[34].mintFlag == ModH1003MT_Main.const_Kbn.mint個別選択 | ModH1003MT_Main.gudt項目Data[34].mintFlag == ModH1003MT_Main.const_Kbn.mint一覧選択)
                sub画面項目セットメーカー_SUb();
        }

        /// <summary>
        /// 一覧ボタン（ComboBox）は From の右 +277、To の右 +445 に幅 20 で、名称ラベルは各ボックスの下に置く
        /// </summary>
        private void sub画面項目セットCombo_SUb(int Idx, ComboBox cboF, ComboBox cboT, Label lblF, Label lblT)
        {
            ModH1003MT_Main.項目 udt項目 = ModH1003MT_Main.gudt項目Data[Idx];
            cboF.SetBounds(udt項目.mintPosX + 277, udt項目.mintPosY, 20, 20);
            cboT.SetBounds(udt項目.mintPosX + 445, udt項目.mintPosY, 20, 20);
            // Visibility follows the loop's rule: the From side shows when the flag is non-zero,
            // and the To side shows only when ToTxtFlag is also mintON.
            bool blnT = udt項目.mintFlag != 0 && udt項目.mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON;
            cboF.Visible = udt項目.mintFlag != 0;
            cboT.Visible = blnT;
            // Only lblF is checked, yet lblT is then used, so both labels must be passed together
            // or both be null.
            if (lblF != null)
            {
                lblF.SetBounds(udt項目.mintPosX + 152, udt項目.mintPosY + 20, 145, 18);
                lblT.SetBounds(udt項目.mintPosX + 320, udt項目.mintPosY + 20, 145, 18);
                lblF.Visible = udt項目.mintFlag != 0;
                lblT.Visible = blnT;
            }
        }

        /// <summary>
        /// 項目の値の表示形式：日付 0000/00/00、郵便番号 000-0000、金額は桁区切り、コードはそのまま
        /// </summary>
        private string Fnc項目_Format(int Idx, long lngValue)
        {
            // mintHome 900 marks a date item whatever its index, and it is tested before the
            // switch, so 12345678 shows as "1234/56/78".
            if (ModH1003MT_Main.gudt項目Data[Idx].mintHome == 900)
                return Strings.Format(lngValue, "0000/00/00");
            switch (Idx)
            {
                // For example, 1234567 becomes "123-4567".
                case 1:
                    return Strings.Format(lngValue, "000-0000");
                case 27:
                case 30:
                case 35:
                    // For example, 1234567 becomes "1,234,567"; every other index gets plain
                    // digits.
                    return Strings.Format(lngValue, "#,##0");
                default:
                    return Strings.Format(lngValue, "#0");
            }
        }

        /// <summary>
        /// 画面の値から "/", "-", "," を除いた数値
        /// </summary>
        private long Fnc項目_Value(TextBox txtBox)
        {
            // Undoes Fnc項目_Format, so "1,234,567", "123-4567" and "1234/56/78" all come back as
            // their digits. Text that is still not a number makes Conversions.ToLong throw.
            return Conversions.ToLong(txtBox.Text.Replace("/", "").Replace("-", "").Replace(",", ""));
        }
    }
}
