/*
 * Turns the 売上部門 row (gudt項目Data entry 25) and the 売上メーカー row (entry 34) into a caption button
 * with a wide name label beside it. It hides that row's From, から and To boxes and list combos.
 * sub画面項目セット処理 calls these methods last, only for individual or list selection, so what they set
 * overrides the generic layout.
 */
namespace H1003MT
{
	public partial class mFrmH1003MT : System.Windows.Forms.Form
	{
		private void sub画面項目セット部門_SUb()
		{
			ModH1003MT_Main.項目[] p_udt項目Data = ModH1003MT_Main.gudt項目Data;
			int Idx = 25;

			btn売上部門.Text = p_udt項目Data[Idx].mstrName;
			btn売上部門.Top = p_udt項目Data[Idx].mintPosY;
			btn売上部門.Left = p_udt項目Data[Idx].mintPosX;

			// The button takes the odd tab slot 2n-1 that the From box would have had, so
			// mintIndex 13 gives 25.
			btn売上部門.TabIndex = checked(p_udt項目Data[Idx].mintIndex * 2 - 1);
			btn売上部門.TabStop = p_udt項目Data[Idx].mintTabStop != 0;

			lbl売上部門F.Top = p_udt項目Data[Idx].mintPosY;
			// The label starts where the From box would start (+152), and its width of 314 reaches
			// +466, which covers the から, To and list columns.
			lbl売上部門F.Left = checked(p_udt項目Data[Idx].mintPosX + 152);
			lbl売上部門F.Width = 314;
			lbl売上部門F.Height = 38;
			lbl売上部門F.TextAlign = System.Drawing.ContentAlignment.TopLeft;

			btn売上部門.Visible = true;
			lbl売上部門.Visible = false;
			txt売上部門F.Visible = false;
			cbo売上部門F.Visible = false;
			lbl売上部門F.Visible = true;
			lbl売上部門から.Visible = false;
			txt売上部門T.Visible = false;
			cbo売上部門T.Visible = false;

			lbl売上部門F.Text = "";
		}

		private void sub画面項目セットメーカー_SUb()
		{
			ModH1003MT_Main.項目[] p_udt項目Data = ModH1003MT_Main.gudt項目Data;
			int Idx = 34;

			btn売上メーカー.Text = p_udt項目Data[Idx].mstrName;
			btn売上メーカー.Top = p_udt項目Data[Idx].mintPosY;
			btn売上メーカー.Left = p_udt項目Data[Idx].mintPosX;

			btn売上メーカー.TabIndex = checked(p_udt項目Data[Idx].mintIndex * 2 - 1);
			btn売上メーカー.TabStop = p_udt項目Data[Idx].mintTabStop != 0;

			// This replaces the placement below the box that sub画面項目セットCombo_SUb gave lbl売上メーカーF,
			// since this method runs after it.
			lbl売上メーカーF.Top = p_udt項目Data[Idx].mintPosY;
			lbl売上メーカーF.Left = checked(p_udt項目Data[Idx].mintPosX + 152);
			lbl売上メーカーF.Width = 314;
			lbl売上メーカーF.Height = 38;
			lbl売上メーカーF.TextAlign = System.Drawing.ContentAlignment.TopLeft;

			btn売上メーカー.Visible = true;
			lbl売上メーカー.Visible = false;
			txt売上メーカーF.Visible = false;
			cbo売上メーカーF.Visible = false;
			lbl売上メーカーF.Visible = true;
			lbl売上メーカーから.Visible = false;
			txt売上メーカーT.Visible = false;
			cbo売上メーカーT.Visible = false;

			lbl売上メーカーF.Text = "";
		}
	}
}
