/*
 * Opens a modal month-calendar picker for whichever date range field has focus, preset to that
 * field's date or to a fallback start date. The numeric Tag of the active control picks the
 * textbox to open under and the text to read. The same Tag picks the control from which focus
 * moves on after a cancel. The first day of the week comes from the gintIni週開始曜日 setting, and the
 * fallback date comes from gintSTART_Date. The caller must make the date field active before
 * calling, as cbo変更日付F_Click does. A picked date is handed to mclMCalender_Get, which writes into
 * ActiveControl, so the field must still be active when the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace H1003MT
{
    partial class mFrmH1003MT
    {

        //'''=========================================================================
        //'''<summary>カレンダー画面表示処理(XP)</summary>
        //'''<returns>なし</returns>
        //'''=========================================================================
        private void subCalender_Syori()
        {

            // The tag of the focused field picks the layout slot, the start date and the target
            // textbox. The same tag is read again after the dialog closes to decide where focus
            // goes on cancel.
            int ctl_Index;
            // A new dialog is built on every call and disposed at the end, so no selection or
            // position carries over from one opening to the next.
            FrmMCalendar.mFrmMCalendar frmMCalender = new FrmMCalendar.mFrmMCalendar();
            // Stays null unless the tag matches a case below. That null is what skips the Location
            // step after the switch.
            TextBox objTextBox = null;

            //================================================
            //▼カレンダーコントロールの'週の始まりの曜日'を設定
            //================================================
            switch (ModH1003MT_Main.gintIni週開始曜日)
            {
                // The setting maps 1 to Sunday through 7 to Saturday. Any other value leaves the
                // calendar's default first day unchanged.
                case 1:
                    // The setting is read on every opening, so a changed value takes effect the
                    // next time the dialog is shown.
                    frmMCalender.mclMCalender1.FirstDayOfWeek = Day.Sunday;

                    break;
                case 2:
                    frmMCalender.mclMCalender1.FirstDayOfWeek = Day.Monday;

                    break;
                case 3:
                    frmMCalender.mclMCalender1.FirstDayOfWeek = Day.Tuesday;

                    break;
                case 4:
                    frmMCalender.mclMCalender1.FirstDayOfWeek = Day.Wednesday;

                    break;
                case 5:
                    frmMCalender.mclMCalender1.FirstDayOfWeek = Day.Thursday;

                    break;
                case 6:
                    frmMCalender.mclMCalender1.FirstDayOfWeek = Day.Friday;

                    break;
                case 7:
                    frmMCalender.mclMCalender1.FirstDayOfWeek = Day.Saturday;

                    break;
            }

            //===============================
            //▼選択されたコントロールにより
            //  Top、Left、表示日を設定
            //===============================
            ctl_Index = Conversions.ToInteger(ActiveControl.Tag);

            // Each pair of cases shares one gudt項目Data row. The From field (F) sits at X + 277 and
            // the To field (T) at X + 445, and both open 21 pixels below the row's Y. A new tag
            // needs its own case both here and in the cancel switch below.
            switch (ctl_Index)
            {

                // Tag 25 is the From half of the row-13 pair. The row follows from the tag as (tag
                // + 1) / 2 in integer arithmetic: 25 gives 26 / 2 = 13 and 26 gives 27 / 2 = 13.
                // subタグ処理 uses the same rule, and in this switch odd tags are always From fields.
                case 25:        //入会日付F
                    // These Top and Left values last only until the Location assignment below.
                    // Every case here also sets objTextBox, so that assignment replaces them.
                    frmMCalender.Top = ModH1003MT_Main.gudt項目Data[13].mintPosY + 21;
                    frmMCalender.Left = ModH1003MT_Main.gudt項目Data[13].mintPosX + 277;

                    // The field text is normalised before it is trusted as a start date. Slashes
                    // are stripped, the digits are read as an integer and then re-formatted as
                    // "0000/00/00". For example, "2024/3/5" becomes 202435, which formats as
                    // "0020/24/35" and fails IsDate. "2024/03/05" becomes 20240305 and then
                    // "2024/03/05", which passes. Text that is not numeric, such as an empty box or a
                    // half-typed date, is not converted and gets the fallback start date.
                    if (Information.IsNumeric(Strings.Replace(txt入会日付F.Text, "/", "", 1, -1, CompareMethod.Binary)) && (Information.IsDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt入会日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")) && System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt入会日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("1900/01/01")) >= 0) && (System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt入会日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("9998/12/31")) <= 0))
                    {
                        // Setting SelectionEnd makes the dialog open on the field's current date.
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt入会日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00"));
                    }
                    else
                    {
                        // The fallback start date is stored as a yyyymmdd integer and formatted
                        // the same way. For example, 20240401 gives "2024/04/01".
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(ModH1003MT_Main.gintSTART_Date, "0000/00/00"));
                    }

                    frmMCalender.Text = "年月日の選択";
                    // Keeping the textbox here is what lets the dialog be placed under it. The
                    // picked date itself goes back through ActiveControl, not through this
                    // variable.
                    objTextBox = txt入会日付F;
                    break;
                // Tag 26 is the To half of the same pair: (26 + 1) / 2 = 13.
                case 26:        //入会日付T
                    frmMCalender.Top = ModH1003MT_Main.gudt項目Data[13].mintPosY + 21;
                    // Only the horizontal offset differs from the From case. The two halves of a
                    // row are 445 - 277 = 168 pixels apart.
                    frmMCalender.Left = ModH1003MT_Main.gudt項目Data[13].mintPosX + 445;

                    // The To box is checked on its own text with the same rule. A valid From date
                    // never seeds the To calendar, so an empty To box falls back to gintSTART_Date
                    // rather than to the From value.
                    if (Information.IsNumeric(Strings.Replace(txt入会日付T.Text, "/", "", 1, -1, CompareMethod.Binary)) && (Information.IsDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt入会日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")) && System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt入会日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("1900/01/01")) >= 0) && (System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt入会日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("9998/12/31")) <= 0))
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt入会日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00"));
                    }
                    else
                    {
                        // The fallback is the same configured start date for every field, whatever
                        // the other half of the pair holds.
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(ModH1003MT_Main.gintSTART_Date, "0000/00/00"));
                    }

                    frmMCalender.Text = "年月日の選択";
                    objTextBox = txt入会日付T;
                    break;
                // Tags 27 and 28 share row 14: (27 + 1) / 2 = 14 and (28 + 1) / 2 = 14.
                case 27:        //集計期間F
                    frmMCalender.Top = ModH1003MT_Main.gudt項目Data[14].mintPosY + 21;
                    frmMCalender.Left = ModH1003MT_Main.gudt項目Data[14].mintPosX + 277;

                    // Both bounds are inclusive. 19000101 and 99981231 are accepted, and 18991231
                    // fails the lower bound and takes the fallback.
                    if (Information.IsNumeric(Strings.Replace(txt集計期間F.Text, "/", "", 1, -1, CompareMethod.Binary)) && (Information.IsDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt集計期間F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")) && System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt集計期間F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("1900/01/01")) >= 0) && (System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt集計期間F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("9998/12/31")) <= 0))
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt集計期間F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00"));
                    }
                    else
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(ModH1003MT_Main.gintSTART_Date, "0000/00/00"));
                    }

                    frmMCalender.Text = "年月日の選択";
                    objTextBox = txt集計期間F;
                    break;
                // Tag 28 is the To half of row 14 and opens 168 pixels to the right of tag 27.
                case 28:        //集計期間T
                    frmMCalender.Top = ModH1003MT_Main.gudt項目Data[14].mintPosY + 21;
                    frmMCalender.Left = ModH1003MT_Main.gudt項目Data[14].mintPosX + 445;

                    if (Information.IsNumeric(Strings.Replace(txt集計期間T.Text, "/", "", 1, -1, CompareMethod.Binary)) && (Information.IsDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt集計期間T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")) && System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt集計期間T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("1900/01/01")) >= 0) && (System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt集計期間T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("9998/12/31")) <= 0))
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt集計期間T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00"));
                    }
                    else
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(ModH1003MT_Main.gintSTART_Date, "0000/00/00"));
                    }

                    frmMCalender.Text = "年月日の選択";
                    objTextBox = txt集計期間T;
                    break;
                // Tags 29 and 30 share row 15: (29 + 1) / 2 = 15.
                case 29:        //最終来店日F
                    frmMCalender.Top = ModH1003MT_Main.gudt項目Data[15].mintPosY + 21;
                    frmMCalender.Left = ModH1003MT_Main.gudt項目Data[15].mintPosX + 277;

                    // Slashes are removed before the digits are read, so their placement does not
                    // matter. "2024/0305", "20240305" and "2024/03/05" all give 20240305 and open
                    // on 2024/03/05.
                    if (Information.IsNumeric(Strings.Replace(txt最終来店日F.Text, "/", "", 1, -1, CompareMethod.Binary)) && (Information.IsDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt最終来店日F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")) && System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt最終来店日F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("1900/01/01")) >= 0) && (System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt最終来店日F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("9998/12/31")) <= 0))
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt最終来店日F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00"));
                    }
                    else
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(ModH1003MT_Main.gintSTART_Date, "0000/00/00"));
                    }

                    frmMCalender.Text = "年月日の選択";
                    objTextBox = txt最終来店日F;
                    break;
                // Tag 30 is the To half of row 15.
                case 30:        //最終来店日T
                    frmMCalender.Top = ModH1003MT_Main.gudt項目Data[15].mintPosY + 21;
                    frmMCalender.Left = ModH1003MT_Main.gudt項目Data[15].mintPosX + 445;

                    if (Information.IsNumeric(Strings.Replace(txt最終来店日T.Text, "/", "", 1, -1, CompareMethod.Binary)) && (Information.IsDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt最終来店日T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")) && System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt最終来店日T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("1900/01/01")) >= 0) && (System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt最終来店日T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("9998/12/31")) <= 0))
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt最終来店日T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00"));
                    }
                    else
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(ModH1003MT_Main.gintSTART_Date, "0000/00/00"));
                    }

                    frmMCalender.Text = "年月日の選択";
                    objTextBox = txt最終来店日T;
                    break;
                // Tags 45 and 46 share row 23: (45 + 1) / 2 = 23. No tag between 31 and 44 has a
                // case, so rows 16 to 22 never open this calendar.
                case 45:        //売上日付F
                    frmMCalender.Top = ModH1003MT_Main.gudt項目Data[23].mintPosY + 21;
                    frmMCalender.Left = ModH1003MT_Main.gudt項目Data[23].mintPosX + 277;

                    // Seven digits do not fill the pattern from the left. 2024315 formats as
                    // "0202/43/15", fails IsDate and falls back to the start date.
                    if (Information.IsNumeric(Strings.Replace(txt売上日付F.Text, "/", "", 1, -1, CompareMethod.Binary)) && (Information.IsDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt売上日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")) && System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt売上日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("1900/01/01")) >= 0) && (System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt売上日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("9998/12/31")) <= 0))
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt売上日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00"));
                    }
                    else
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(ModH1003MT_Main.gintSTART_Date, "0000/00/00"));
                    }

                    frmMCalender.Text = "年月日の選択";
                    objTextBox = txt売上日付F;
                    break;
                // Tag 46 is the To half of row 23.
                case 46:        //売上日付T
                    frmMCalender.Top = ModH1003MT_Main.gudt項目Data[23].mintPosY + 21;
                    frmMCalender.Left = ModH1003MT_Main.gudt項目Data[23].mintPosX + 445;

                    if (Information.IsNumeric(Strings.Replace(txt売上日付T.Text, "/", "", 1, -1, CompareMethod.Binary)) && (Information.IsDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt売上日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")) && System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt売上日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("1900/01/01")) >= 0) && (System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt売上日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("9998/12/31")) <= 0))
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt売上日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00"));
                    }
                    else
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(ModH1003MT_Main.gintSTART_Date, "0000/00/00"));
                    }

                    frmMCalender.Text = "年月日の選択";
                    objTextBox = txt売上日付T;
                    break;
                // Tags 57 and 58 share row 29: (57 + 1) / 2 = 29.
                case 57:        //有効日付F
                    frmMCalender.Top = ModH1003MT_Main.gudt項目Data[29].mintPosY + 21;
                    frmMCalender.Left = ModH1003MT_Main.gudt項目Data[29].mintPosX + 277;

                    // Zero-padding also hides short input. "305" gives "0000/03/05", which is
                    // either rejected as a date or falls below 1900/01/01, so it takes the
                    // fallback.
                    if (Information.IsNumeric(Strings.Replace(txt有効日付F.Text, "/", "", 1, -1, CompareMethod.Binary)) && (Information.IsDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt有効日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")) && System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt有効日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("1900/01/01")) >= 0) && (System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt有効日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("9998/12/31")) <= 0))
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt有効日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00"));
                    }
                    else
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(ModH1003MT_Main.gintSTART_Date, "0000/00/00"));
                    }

                    frmMCalender.Text = "年月日の選択";
                    objTextBox = txt有効日付F;
                    break;
                // Tag 58 is the To half of row 29.
                case 58:        //有効日付T
                    frmMCalender.Top = ModH1003MT_Main.gudt項目Data[29].mintPosY + 21;
                    frmMCalender.Left = ModH1003MT_Main.gudt項目Data[29].mintPosX + 445;

                    if (Information.IsNumeric(Strings.Replace(txt有効日付T.Text, "/", "", 1, -1, CompareMethod.Binary)) && (Information.IsDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt有効日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")) && System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt有効日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("1900/01/01")) >= 0) && (System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt有効日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("9998/12/31")) <= 0))
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt有効日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00"));
                    }
                    else
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(ModH1003MT_Main.gintSTART_Date, "0000/00/00"));
                    }

                    frmMCalender.Text = "年月日の選択";
                    objTextBox = txt有効日付T;
                    break;
                // Tags 77 and 78 are the highest handled. (77 + 1) / 2 = 39 is the last row of the
                // 40-element gudt項目Data array, so a higher tag pair would need a larger array.
                case 77:        //変更日付F
                    frmMCalender.Top = ModH1003MT_Main.gudt項目Data[39].mintPosY + 21;
                    frmMCalender.Left = ModH1003MT_Main.gudt項目Data[39].mintPosX + 277;

                    if (Information.IsNumeric(Strings.Replace(txt変更日付F.Text, "/", "", 1, -1, CompareMethod.Binary)) && (Information.IsDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt変更日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")) && System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt変更日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("1900/01/01")) >= 0) && (System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt変更日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("9998/12/31")) <= 0))
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt変更日付F.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00"));
                    }
                    else
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(ModH1003MT_Main.gintSTART_Date, "0000/00/00"));
                    }

                    frmMCalender.Text = "年月日の選択";
                    objTextBox = txt変更日付F;
                    break;
                // Tag 78 is the To half of row 39: (78 + 1) / 2 = 39.
                case 78:        //変更日付T
                    frmMCalender.Top = ModH1003MT_Main.gudt項目Data[39].mintPosY + 21;
                    frmMCalender.Left = ModH1003MT_Main.gudt項目Data[39].mintPosX + 445;

                    if (Information.IsNumeric(Strings.Replace(txt変更日付T.Text, "/", "", 1, -1, CompareMethod.Binary)) && (Information.IsDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt変更日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")) && System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt変更日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("1900/01/01")) >= 0) && (System.DateTime.Compare(Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt変更日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00")), Conversions.ToDate("9998/12/31")) <= 0))
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(Conversions.ToInteger(Strings.Replace(txt変更日付T.Text, "/", "", 1, -1, CompareMethod.Binary)), "0000/00/00"));
                    }
                    else
                    {
                        frmMCalender.mclMCalender1.SelectionEnd = Conversions.ToDate(Strings.Format(ModH1003MT_Main.gintSTART_Date, "0000/00/00"));
                    }

                    frmMCalender.Text = "年月日の選択";
                    objTextBox = txt変更日付T;
                    break;
            }

            //----------------------
            //カレンダー画面位置
            //----------------------
            if (objTextBox != null)
            {
                // The dialog's top-left corner is placed at the screen point just under the
                // textbox's bottom-left edge. This keeps it under the field wherever the form has
                // been moved. When the tag matches no case, objTextBox stays null, and the dialog
                // keeps its own location and default selection.
                frmMCalender.Location = objTextBox.PointToScreen(new Point(0, objTextBox.Height));
            }

            // The dialog is modal and owned by this form, so the code below runs only after it
            // closes.
            frmMCalender.ShowDialog(this);

            // The flag is true only when a date was picked. mclMCalender_Get receives that date.
            if (frmMCalender.mblnOutFlag == true)
            {

                // mclMCalender_Get fills the active control and then moves focus on by itself.
                // That is why the cancel branch below has to do the focus move here.
                mclMCalender_Get(frmMCalender.mdtmOutDate);

            }
            else
            {
                // On cancel, focus moves forward to the next tab-stop control after the field.
                // Nested controls are included and the order wraps at the end. Without this, focus
                // would return to the date field.
                switch (ctl_Index)
                {
                    // This case list must match the first switch exactly. A tag handled there but
                    // missing here gets no focus move after a cancel.
                    case 25:
                        SelectNextControl(txt入会日付F, true, true, true, true);
                        break;
                    case 26:
                        SelectNextControl(txt入会日付T, true, true, true, true);
                        break;
                    case 27:
                        SelectNextControl(txt集計期間F, true, true, true, true);
                        break;
                    case 28:
                        SelectNextControl(txt集計期間T, true, true, true, true);
                        break;
                    case 29:
                        SelectNextControl(txt最終来店日F, true, true, true, true);
                        break;
                    case 30:
                        SelectNextControl(txt最終来店日T, true, true, true, true);
                        break;
                    case 45:
                        SelectNextControl(txt売上日付F, true, true, true, true);
                        break;
                    case 46:
                        SelectNextControl(txt売上日付T, true, true, true, true);
                        break;
                    case 57:
                        SelectNextControl(txt有効日付F, true, true, true, true);
                        break;
                    case 58:
                        SelectNextControl(txt有効日付T, true, true, true, true);
                        break;
                    // Each case starts from its own field, so where focus lands depends on the tab
                    // order around that field.
                    case 77:
                        SelectNextControl(txt変更日付F, true, true, true, true);
                        break;
                    case 78:
                        SelectNextControl(txt変更日付T, true, true, true, true);
                        break;
                }
            }

            // The dialog has already closed here; its window is released.
            frmMCalender.Dispose();

            // The form is repainted once the modal dialog has closed over it.
            Refresh();

        }

    }

}
