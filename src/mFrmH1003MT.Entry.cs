/*
 * Handles typing into the From and To range fields of the extract form. A field's numeric Tag maps
 * to a gudt項目Data row as (tag + 1) / 2, and an odd tag marks the From half. A double-click or
 * label click opens the row's reference: the calendar, the class list or the maker list. The exit
 * handlers share global flags. gblnChk_Cancel makes the next exit skip its checks. gblnFromTo is
 * set by an Enter press in a From field and is used up by that field's exit to copy From into To.
 * gblnERR_On reports whether an exit replaced or rejected a value. The maker combos resize around
 * their drop-down, and the department and maker buttons list the selected codes in a label.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace H1003MT
{
    public partial class mFrmH1003MT : System.Windows.Forms.Form
    {
        /// <summary>
        /// ダブルクリック・見出しクリック：アクティブコントロールの Tag の項目の参照を開く
        /// </summary>
        private void subタグ処理()
        {
            // Both halves of a pair reach the same row: tag 77 gives 78 / 2 = 39 and tag 78 gives
            // 79 / 2 = 39. The checked cast throws if the result does not fit in an int, rather
            // than wrapping.
            subHome_Key_Down(checked((int)((Conversions.ToLong(ActiveControl.Tag) + 1) / 2)));
        }

        /// <summary>
        /// 項目の Home コードで参照を開く（900 カレンダー、23 クラス一覧、9 メーカー一覧）
        /// </summary>
        private void subHome_Key_Down(int li_Pos)
        {
            // Odd tags are From fields. For a negative odd tag, C# gives a remainder of -1, so
            // such a tag counts as To.
            bool blnFrom = Conversions.ToLong(ActiveControl.Tag) % 2 == 1;
            // Home codes other than 900, 23 and 9 do nothing.
            switch (ModH1003MT_Main.gudt項目Data[li_Pos].mintHome)
            {
                case 900:
                    subCalender_Syori();
                    break;
                case 23:
                    (blnFrom ? cbo売上クラスF : cbo売上クラスT).DroppedDown = true;
                    break;
                case 9:
                    (blnFrom ? cbo売上メーカーF : cbo売上メーカーT).DroppedDown = true;
                    break;
            }
        }

        /// <summary>
        /// カレンダーで選ばれた日付を日付欄に入れて次へ
        /// </summary>
        private void mclMCalender_Get(DateTime dtmDate)
        {
            // The target is whatever has focus. This works only while the date field that opened
            // the calendar still has focus.
            Control objTextBox = ActiveControl;
            // The date is packed as yyyymmdd and formatted back. 2024-03-05 gives 20240305 and
            // then "2024/03/05", the same form the calendar's start-date check accepts.
            objTextBox.Text = Strings.Format(dtmDate.Year * 10000 + dtmDate.Month * 100 + dtmDate.Day, "0000/00/00");
            // Moves forward through tab stops with wrapping, as a Tab press would.
            SelectNextControl(objTextBox, true, true, true, true);
        }

        /// <summary>
        /// From の入力チェック：空なら初期値、表示形式に整え、コピー指定なら To へ
        /// </summary>
        private void sub範囲F_LostFocus(global::NnsTextBox.NnsTextBox txtF, int Idx)
        {
            // Cleared first and set only when a value had to be supplied. After the call it tells
            // whether this exit changed the input.
            ModH1003MT_Main.gblnERR_On = false;
            ModH1003MT_Main.gconCONTROL = this.ActiveControl;
            // Checks are skipped when the previous exit left gblnChk_Cancel set or when this box
            // reports NnsErrValue. In both cases gblnChk_Cancel is reset from this box at the end.
            if (!(ModH1003MT_Main.gblnChk_Cancel | txtF.NnsErrValue))
            {
                // CompareString treats null and the empty string as equal, so a cleared box
                // matches.
                if (Operators.CompareString(txtF.Text, null, false) == 0)
                {
                    // The row's initial From value fills an empty box.
                    txtF.Text = Fnc項目_Format(Idx, ModH1003MT_Main.gudt項目Data[Idx].mlngInitFrom);
                    ModH1003MT_Main.gblnERR_On = true;
                }
                // Formatting runs on every checked exit, including right after the default is
                // filled, so the box always ends in the display form for row Idx.
                txtF.Text = Fnc項目_Format(Idx, Fnc項目_Value(txtF));
                // gblnFromTo is set only by sub範囲F_KeyDown, after Enter on a non-empty, non-zero
                // value in a row whose copy flag is on.
                if (ModH1003MT_Main.gblnFromTo == true)
                {
                    // The To box of the same row receives the From text after it has been
                    // formatted.
                    mtxt項目T[Idx].Text = txtF.Text;
                }
            }
            // Cleared even when checks were skipped, so a copy request never lasts past the next
            // From exit.
            ModH1003MT_Main.gblnFromTo = false;
            ModH1003MT_Main.gblnChk_Cancel = txtF.NnsErrValue;
        }

        /// <summary>
        /// To の入力チェック：空なら初期値、表示形式に整え、From より小さければメッセージ 16
        /// </summary>
        private void sub範囲T_LostFocus(global::NnsTextBox.NnsTextBox txtT, int Idx)
        {
            ModH1003MT_Main.gblnERR_On = false;
            ModH1003MT_Main.gconCONTROL = this.ActiveControl;
            if (!(ModH1003MT_Main.gblnChk_Cancel | txtT.NnsErrValue))
            {
                if (Operators.CompareString(txtT.Text, null, false) == 0)
                {
                    // Unlike the From side, focus is pulled back to the To box after the default
                    // is filled.
                    txtT.Text = Fnc項目_Format(Idx, ModH1003MT_Main.gudt項目Data[Idx].mlngInitTo);
                    txtT.Focus();
                    ModH1003MT_Main.gblnERR_On = true;
                }
                txtT.Text = Fnc項目_Format(Idx, Fnc項目_Value(txtT));

                // Both boxes are compared through Fnc項目_Value. Equal values pass, and only a From
                // value greater than the To value is rejected.
                if (Fnc項目_Value(mtxt項目F[Idx]) > Fnc項目_Value(txtT))
                {
                    clsCommDB.mclsCommDB objCommDB = ModH1003MT_Main.gobjCommDB;
                    // When FncGET_MSG does not find message 16, the message text is not replaced,
                    // but cntsubFP_Disp(5) still runs.
                    if (objCommDB.FncGET_MSG(16, 16))
                    {
                        CntFP.mcntFPstrMsg = objCommDB.mstrMsg_1;
                    }
                    CntFP.cntsubFP_Disp(5);
                    txtT.Focus();
                    ModH1003MT_Main.gblnERR_On = true;
                }
                else
                {
                    // A valid pair clears the message area, which removes any earlier range error.
                    CntFP.mcntFPstrMsg = "";
                    CntFP.cntsubFP_Disp(5);
                }
            }
            ModH1003MT_Main.gblnChk_Cancel = txtT.NnsErrValue;
        }

        /// <summary>
        /// Enter でコピー指定の項目は From を To へ写す
        /// </summary>
        private void sub範囲F_KeyDown(TextBox txtF, int Idx, KeyEventArgs e)
        {
            // Only Enter triggers a copy request, and only in rows whose mintCopyFlag is
            // const_Kbn.mintON.
            if (ModH1003MT_Main.gudt項目Data[Idx].mintCopyFlag == ModH1003MT_Main.const_Kbn.mintON && e.KeyCode == Keys.Return)
            {
                if (Operators.CompareString(txtF.Text, null, false) != 0)
                {
                    // Val reads the leading number. "0" or text that starts with a non-digit gives
                    // 0 and requests no copy, while "12ab" gives 12 and does.
                    if (Conversion.Val(txtF.Text) != 0d)
                    {
                        ModH1003MT_Main.gblnFromTo = true;
                    }
                }
            }
        }

        /// <summary>
        /// The row number is passed in directly here rather than derived from a tag.
        /// </summary>
        private void txt売上単価F_LostFocus(object sender, EventArgs e) => sub範囲F_LostFocus(txt売上単価F, 35);

        private void txt売上単価T_LostFocus(object sender, EventArgs e) => sub範囲T_LostFocus(txt売上単価T, 35);

        private void txtMAIL発行F_LostFocus(object sender, EventArgs e) => sub範囲F_LostFocus(txtMail発行F, 36);

        private void txtMAIL発行T_LostFocus(object sender, EventArgs e) => sub範囲T_LostFocus(txtMail発行T, 36);

        private void txtMAIL発行F_KeyDown(object sender, KeyEventArgs e) => sub範囲F_KeyDown(txtMail発行F, 36, e);

        private void txtMAIL発行F_DoubleClick(object sender, EventArgs e) => subタグ処理();

        private void txtMAIL発行T_DoubleClick(object sender, EventArgs e) => subタグ処理();

        private void txt変更日付F_LostFocus(object sender, EventArgs e) => sub範囲F_LostFocus(txt変更日付F, 39);

        private void txt変更日付T_LostFocus(object sender, EventArgs e) => sub範囲T_LostFocus(txt変更日付T, 39);

        private void txt変更日付F_KeyDown(object sender, KeyEventArgs e) => sub範囲F_KeyDown(txt変更日付F, 39, e);

        private void txt変更日付F_DoubleClick(object sender, EventArgs e) => subタグ処理();

        private void txt変更日付T_DoubleClick(object sender, EventArgs e) => subタグ処理();

        /// <summary>
        /// ActiveControl is set first because subCalender_Syori reads the Tag of the active control
        /// to choose the field.
        /// </summary>
        private void cbo変更日付F_Click(object sender, EventArgs e)
        {
            ActiveControl = txt変更日付F;
            subCalender_Syori();
        }

        private void cbo変更日付T_Click(object sender, EventArgs e)
        {
            ActiveControl = txt変更日付T;
            subCalender_Syori();
        }

        private void lbl変更日付_MouseClick(object sender, MouseEventArgs e)
        {
            // The label opens the reference only while the row's mintToTxtFlag is not on.
            if (ModH1003MT_Main.gudt項目Data[39].mintToTxtFlag != ModH1003MT_Main.const_Kbn.mintON)
            {
                subタグ処理();
            }
        }

        private void lbl売上メーカー_MouseClick(object sender, MouseEventArgs e)
        {
            if (ModH1003MT_Main.gudt項目Data[34].mintToTxtFlag != ModH1003MT_Main.const_Kbn.mintON)
            {
                subタグ処理();
            }
        }

        /// <summary>
        /// Each button writes gintTax_Type only when it becomes checked. The event from the button
        /// being unchecked changes nothing.
        /// </summary>
        private void rbntaxi_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnTaxI.Checked)
                ModH1003MT_Main.gintTax_Type = ModH1003MT_Main.const_Tax.mint税込;
        }

        private void rbntaxo_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnTaxO.Checked)
                ModH1003MT_Main.gintTax_Type = ModH1003MT_Main.const_Tax.mint税抜;
        }

        private void txt売上メーカーF_KeyDown(object sender, KeyEventArgs e) => sub範囲F_KeyDown(txt売上メーカーF, 34, e);

        private void txt売上メーカーT_LostFocus(object sender, EventArgs e)
        {
            int intCd;
            ModH1003MT_Main.gblnERR_On = false;   // エラー処理用
            ModH1003MT_Main.gconCONTROL = this.ActiveControl;
            // Unlike the shared To handler, this one also sets gblnChk_Cancel inside this branch
            // before setting it again at the end.
            if (ModH1003MT_Main.gblnChk_Cancel | (txt売上メーカーT.NnsErrValue))
            {
                ModH1003MT_Main.gblnChk_Cancel = txt売上メーカーT.NnsErrValue;
            }
            else
            {
                // 空だったら初期表示に戻す
                if (Operators.CompareString(txt売上メーカーT.Text, null, false) == 0)
                {
                    // The default is written as a plain number, without Fnc項目_Format.
                    txt売上メーカーT.Text = Conversions.ToString(ModH1003MT_Main.gudt項目Data[34].mlngInitTo);
                    txt売上メーカーT.Focus();
                    ModH1003MT_Main.gblnERR_On = true;
                }

                // メーカーT < メーカーF の場合
                if (Conversions.ToInteger(txt売上メーカーF.Text) > Conversions.ToInteger(txt売上メーカーT.Text))
                {
                    var objCommDB = ModH1003MT_Main.gobjCommDB;
                    if (objCommDB.FncGET_MSG(16, 16))
                    {
                        this.CntFP.mcntFPstrMsg = objCommDB.mstrMsg_1;
                    }
                    this.CntFP.cntsubFP_Disp(5);
                    txt売上メーカーT.Focus();
                    ModH1003MT_Main.gblnERR_On = true;
                }
                else
                {
                    intCd = Conversions.ToInteger(txt売上メーカーT.Text);
                    // The name label is refreshed only when the range is valid.
                    lbl売上メーカーT.Text = fncMaker_Nm_Get(intCd);
                    CntFP.mcntFPstrMsg = "";
                    CntFP.cntsubFP_Disp(5);
                    ModH1003MT_Main.gblnERR_On = false;
                }
            }
            ModH1003MT_Main.gblnChk_Cancel = txt売上メーカーT.NnsErrValue;
        }

        private void cbo売上メーカーF_DropDown(object sender, EventArgs e)
        {
            // While open, the combo grows from the 20-pixel button at X + 277 to a 146-pixel list
            // starting at X + 152. The list ends at X + 298, next to the button's right edge at X
            // + 297.
            cbo売上メーカーF.SetBounds(ModH1003MT_Main.gudt項目Data[34].mintPosX + 152, ModH1003MT_Main.gudt項目Data[34].mintPosY, 146, 20);
            cbo売上メーカーF.MaxDropDownItems = 10;
        }

        private void cbo売上メーカーF_DropDownClosed(object sender, EventArgs e)
        {
            // Closing shrinks it back to the 20 by 20 button at X + 277.
            cbo売上メーカーF.SetBounds(ModH1003MT_Main.gudt項目Data[34].mintPosX + 277, ModH1003MT_Main.gudt項目Data[34].mintPosY, 20, 20);
            cbo売上メーカーF.Refresh();
            txt売上メーカーT.Focus();
        }

        private void cbo売上メーカーT_DropDown(object sender, EventArgs e)
        {
            // The To list spans X + 320 to X + 466, again ending next to the button's right edge
            // at X + 465.
            cbo売上メーカーT.SetBounds(ModH1003MT_Main.gudt項目Data[34].mintPosX + 320, ModH1003MT_Main.gudt項目Data[34].mintPosY, 146, 20);
            cbo売上メーカーT.MaxDropDownItems = 10;
        }

        private void cbo売上メーカーT_DropDownClosed(object sender, EventArgs e)
        {
            cbo売上メーカーT.SetBounds(ModH1003MT_Main.gudt項目Data[34].mintPosX + 445, ModH1003MT_Main.gudt項目Data[34].mintPosY, 20, 20);
            cbo売上メーカーT.Refresh();
            txt売上メーカーT.Focus();
            // Focus is placed on the To box and then moved one step forward.
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }

        private void cbo売上メーカーF_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectedIndex is used directly as a row index into gdtbMaker, so the combo items
            // must be in the same order as the table rows.
            DataRow dataRow = ModH1003MT_Main.gdtbMaker.Rows[cbo売上メーカーF.SelectedIndex];
            // The "####0" format shows the code without leading zeros, and 0 still shows as "0".
            txt売上メーカーF.Text = Strings.Format(Conversions.ToInteger(dataRow["CD"]), "####0");
            lbl売上メーカーF.Text = fncMaker_Nm_Get(Conversions.ToInteger(dataRow["CD"]));
            // When the row's copy flag is on, the To code and name follow the From pick at once.
            if (ModH1003MT_Main.gudt項目Data[34].mintCopyFlag == ModH1003MT_Main.const_Kbn.mintON)
            {
                txt売上メーカーT.Text = txt売上メーカーF.Text;
                lbl売上メーカーT.Text = lbl売上メーカーF.Text;
            }
        }

        private void cbo売上メーカーT_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DataRow dataRow = ModH1003MT_Main.gdtbMaker.Rows[cbo売上メーカーT.SelectedIndex];
            txt売上メーカーT.Text = Strings.Format(Conversions.ToInteger(dataRow["CD"]), "####0");
            lbl売上メーカーT.Text = fncMaker_Nm_Get(Conversions.ToInteger(dataRow["CD"]));
        }

        private void btn売上部門_Click(object sender, EventArgs e)
        {
            Frm部門選択.mFrm部門選択 frmWK = ModH1003MT_Main.gFrm部門選択;
            // The same form instance is reused on every click. The label is rebuilt afterwards
            // from every entry flagged as selected.
            frmWK.ShowDialog(this);
            lbl売上部門F.Text = "";
            for (int i = 0; i < frmWK.mintBumon_Max; i++)
            {
                if (frmWK.mudtBUMON_SET[i].blnBSEL)
                    lbl売上部門F.Text = lbl売上部門F.Text + Strings.Format(frmWK.mudtBUMON_SET[i].intCd, "#0") + " ";
            }
        }

        private void btn売上メーカー_Click(object sender, EventArgs e)
        {
            Frmメーカー選択.mFrmメーカー選択 frmWK = ModH1003MT_Main.gFrmメーカー選択;
            frmWK.ShowDialog(this);
            lbl売上メーカーF.Text = "";
            for (int i = 0; i < frmWK.mintmaker_Max; i++)
            {
                if (frmWK.mudtmaker_SET[i].blnSEL)
                    lbl売上メーカーF.Text = lbl売上メーカーF.Text + Strings.Format(frmWK.mudtmaker_SET[i].intCd, "#0") + " ";
            }
        }
    }
}
