using Microsoft.VisualBasic;
using Oracle.DataAccess.Client;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace H1003MT;

public partial class mFrmH1003MT : Form
{
    public bool blnInFlag
    {
        set
        {
            ModH1003MT_Main.gblnInFlag = value;
        }
    }

    public clsCommDB.mclsCommDB objCOMMDB
    {
        set
        {
            ModH1003MT_Main.gobjCommDB = value;
        }
    }

    public OracleConnection cnnMate
    {
        set
        {
            ModH1003MT_Main.gcnnMate = value;
        }
    }

    public DataTable dtbTable
    {
        get
        {
            return ModH1003MT_Main.gdtbKMF;
        }
        set
        {
            ModH1003MT_Main.gdtbKMF = value;
        }
    }

    public bool blnOutFlag => ModH1003MT_Main.gblnOutFlag;

    private void mFrmH1003MT_FormClosed(object sender, FormClosedEventArgs e)
    {
        if (mblnDBOpen)
        {
            ModH1003MT_Main.gobjCommDB.Xml初期設定.Xml担当者 = Strings.Format(ModH1003MT_Main.glngIni担当者, "#0");
            ModH1003MT_Main.gobjCommDB.Xml初期設定.Xml担当Level = Strings.Format(ModH1003MT_Main.gintIni担当Level, "0");
            ModH1003MT_Main.gobjCommDB.Xml初期設定.XmlCSV_WRITE_PATHLast = ModH1003MT_Main.gstrIniCSV_WRITE_PATHLast;
            ModH1003MT_Main.gobjCommDB.psb共通終了();
            ModH1003MT_Main.gobjCommDB.mcnnMate.Close();
            ModH1003MT_Main.gobjTenpo = null;
            ModH1003MT_Main.gobjTanto = null;
            ModH1003MT_Main.gobjZipmf = null;
            ModH1003MT_Main.gobjSName = null;
            ModH1003MT_Main.gobjBumon = null;
            ModH1003MT_Main.gobjSyohn = null;
            ModH1003MT_Main.gFrmMs_Get = null;
            ModH1003MT_Main.gFrm部門選択 = null;
            ModH1003MT_Main.gobjHINBAN = null;
            ModH1003MT_Main.gobjMaker = null;
            ModH1003MT_Main.gFrmメーカー選択 = null;
            ModH1003MT_Main.gobjClass = null;
        }
    }

    internal virtual ComboBox cbo売上メーカーT
    {
        get
        {
            return _cbo売上メーカーT;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = cbo売上メーカーT_SelectionChangeCommitted;
            EventHandler value3 = cbo売上メーカーT_DropDownClosed;
            EventHandler value4 = cbo売上メーカーT_DropDown;
            if (_cbo売上メーカーT != null)
            {
                _cbo売上メーカーT.SelectionChangeCommitted -= value2;
                _cbo売上メーカーT.DropDownClosed -= value3;
                _cbo売上メーカーT.DropDown -= value4;
            }

            _cbo売上メーカーT = value;
            if (_cbo売上メーカーT != null)
            {
                _cbo売上メーカーT.SelectionChangeCommitted += value2;
                _cbo売上メーカーT.DropDownClosed += value3;
                _cbo売上メーカーT.DropDown += value4;
            }
        }
    }

    internal virtual ComboBox cbo売上メーカーF
    {
        get
        {
            return _cbo売上メーカーF;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = cbo売上メーカーF_SelectionChangeCommitted;
            EventHandler value3 = cbo売上メーカーF_DropDownClosed;
            EventHandler value4 = cbo売上メーカーF_DropDown;
            if (_cbo売上メーカーF != null)
            {
                _cbo売上メーカーF.SelectionChangeCommitted -= value2;
                _cbo売上メーカーF.DropDownClosed -= value3;
                _cbo売上メーカーF.DropDown -= value4;
            }

            _cbo売上メーカーF = value;
            if (_cbo売上メーカーF != null)
            {
                _cbo売上メーカーF.SelectionChangeCommitted += value2;
                _cbo売上メーカーF.DropDownClosed += value3;
                _cbo売上メーカーF.DropDown += value4;
            }
        }
    }

    internal virtual Label lbl売上メーカー
    {
        get
        {
            return _lbl売上メーカー;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            MouseEventHandler value2 = lbl売上メーカー_MouseClick;
            if (_lbl売上メーカー != null)
            {
                _lbl売上メーカー.MouseClick -= value2;
            }

            _lbl売上メーカー = value;
            if (_lbl売上メーカー != null)
            {
                _lbl売上メーカー.MouseClick += value2;
            }
        }
    }

    internal virtual Label lbl売上メーカーF
    {
        get
        {
            return _lbl売上メーカーF;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lbl売上メーカーF = value;
        }
    }

    internal virtual Label lbl売上メーカーT
    {
        get
        {
            return _lbl売上メーカーT;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lbl売上メーカーT = value;
        }
    }

    internal virtual Label lbl売上単価から
    {
        get
        {
            return _lbl売上単価から;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lbl売上単価から = value;
        }
    }

    internal virtual global::NnsTextBox.NnsTextBox txt売上単価T
    {
        get
        {
            return _txt売上単価T;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = txt売上単価T_LostFocus;
            if (_txt売上単価T != null)
            {
                _txt売上単価T.LostFocus -= value2;
            }

            _txt売上単価T = value;
            if (_txt売上単価T != null)
            {
                _txt売上単価T.LostFocus += value2;
            }
        }
    }

    internal virtual global::NnsTextBox.NnsTextBox txt売上単価F
    {
        get
        {
            return _txt売上単価F;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = txt売上単価F_LostFocus;
            if (_txt売上単価F != null)
            {
                _txt売上単価F.LostFocus -= value2;
            }

            _txt売上単価F = value;
            if (_txt売上単価F != null)
            {
                _txt売上単価F.LostFocus += value2;
            }
        }
    }

    internal virtual Label lbl売上単価
    {
        get
        {
            return _lbl売上単価;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lbl売上単価 = value;
        }
    }

    internal virtual GroupBox GrpBoxTax
    {
        get
        {
            return _GrpBoxTax;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _GrpBoxTax = value;
        }
    }

    internal virtual RadioButton rbnTaxI
    {
        get
        {
            return _rbnTaxI;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = rbntaxi_CheckedChanged;
            if (_rbnTaxI != null)
            {
                _rbnTaxI.CheckedChanged -= value2;
            }

            _rbnTaxI = value;
            if (_rbnTaxI != null)
            {
                _rbnTaxI.CheckedChanged += value2;
            }
        }
    }

    internal virtual RadioButton rbnTaxO
    {
        get
        {
            return _rbnTaxO;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = rbntaxo_CheckedChanged;
            if (_rbnTaxO != null)
            {
                _rbnTaxO.CheckedChanged -= value2;
            }

            _rbnTaxO = value;
            if (_rbnTaxO != null)
            {
                _rbnTaxO.CheckedChanged += value2;
            }
        }
    }

    internal virtual Label lblMail発行Note
    {
        get
        {
            return _lblMail発行Note;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblMail発行Note = value;
        }
    }

    internal virtual Label lblMail発行
    {
        get
        {
            return _lblMail発行;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblMail発行 = value;
        }
    }

    internal virtual Label lblMail発行から
    {
        get
        {
            return _lblMail発行から;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblMail発行から = value;
        }
    }

    internal virtual global::NnsTextBox.NnsTextBox txtMail発行F
    {
        get
        {
            return _txtMail発行F;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = txtMAIL発行F_LostFocus;
            EventHandler value3 = txtMAIL発行F_DoubleClick;
            KeyEventHandler value4 = txtMAIL発行F_KeyDown;
            if (_txtMail発行F != null)
            {
                _txtMail発行F.LostFocus -= value2;
                _txtMail発行F.DoubleClick -= value3;
                _txtMail発行F.KeyDown -= value4;
            }

            _txtMail発行F = value;
            if (_txtMail発行F != null)
            {
                _txtMail発行F.LostFocus += value2;
                _txtMail発行F.DoubleClick += value3;
                _txtMail発行F.KeyDown += value4;
            }
        }
    }

    internal virtual global::NnsTextBox.NnsTextBox txtMail発行T
    {
        get
        {
            return _txtMail発行T;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = txtMAIL発行T_LostFocus;
            EventHandler value3 = txtMAIL発行T_DoubleClick;
            if (_txtMail発行T != null)
            {
                _txtMail発行T.LostFocus -= value2;
                _txtMail発行T.DoubleClick -= value3;
            }

            _txtMail発行T = value;
            if (_txtMail発行T != null)
            {
                _txtMail発行T.LostFocus += value2;
                _txtMail発行T.DoubleClick += value3;
            }
        }
    }

    internal virtual global::NnsTextBox.NnsTextBox txt売上クラスT
    {
        get
        {
            return _txt売上クラスT;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = txt売上クラスT_DoubleClick;
            EventHandler value3 = txt売上クラスT_LostFocus;
            if (_txt売上クラスT != null)
            {
                _txt売上クラスT.DoubleClick -= value2;
                _txt売上クラスT.LostFocus -= value3;
            }

            _txt売上クラスT = value;
            if (_txt売上クラスT != null)
            {
                _txt売上クラスT.DoubleClick += value2;
                _txt売上クラスT.LostFocus += value3;
            }
        }
    }

    internal virtual global::NnsTextBox.NnsTextBox txt売上クラスF
    {
        get
        {
            return _txt売上クラスF;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = txt売上クラスF_LostFocus;
            EventHandler value3 = txt売上クラスF_DoubleClick;
            KeyEventHandler value4 = txt売上クラスF_KeyDown;
            if (_txt売上クラスF != null)
            {
                _txt売上クラスF.LostFocus -= value2;
                _txt売上クラスF.DoubleClick -= value3;
                _txt売上クラスF.KeyDown -= value4;
            }

            _txt売上クラスF = value;
            if (_txt売上クラスF != null)
            {
                _txt売上クラスF.LostFocus += value2;
                _txt売上クラスF.DoubleClick += value3;
                _txt売上クラスF.KeyDown += value4;
            }
        }
    }

    internal virtual Label lbl売上クラスから
    {
        get
        {
            return _lbl売上クラスから;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lbl売上クラスから = value;
        }
    }

    internal virtual ComboBox cbo売上クラスT
    {
        get
        {
            return _cbo売上クラスT;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = cbo売上クラスT_SelectionChangeCommitted;
            EventHandler value3 = cbo売上クラスT_DropDownClosed;
            EventHandler value4 = cbo売上クラスT_DropDown;
            if (_cbo売上クラスT != null)
            {
                _cbo売上クラスT.SelectionChangeCommitted -= value2;
                _cbo売上クラスT.DropDownClosed -= value3;
                _cbo売上クラスT.DropDown -= value4;
            }

            _cbo売上クラスT = value;
            if (_cbo売上クラスT != null)
            {
                _cbo売上クラスT.SelectionChangeCommitted += value2;
                _cbo売上クラスT.DropDownClosed += value3;
                _cbo売上クラスT.DropDown += value4;
            }
        }
    }

    internal virtual ComboBox cbo売上クラスF
    {
        get
        {
            return _cbo売上クラスF;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = cbo売上クラスF_SelectionChangeCommitted;
            EventHandler value3 = cbo売上クラスF_DropDownClosed;
            EventHandler value4 = cbo売上クラスF_DropDown;
            if (_cbo売上クラスF != null)
            {
                _cbo売上クラスF.SelectionChangeCommitted -= value2;
                _cbo売上クラスF.DropDownClosed -= value3;
                _cbo売上クラスF.DropDown -= value4;
            }

            _cbo売上クラスF = value;
            if (_cbo売上クラスF != null)
            {
                _cbo売上クラスF.SelectionChangeCommitted += value2;
                _cbo売上クラスF.DropDownClosed += value3;
                _cbo売上クラスF.DropDown += value4;
            }
        }
    }

    internal virtual Label lbl売上クラス
    {
        get
        {
            return _lbl売上クラス;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            MouseEventHandler value2 = lbl売上クラス_MouseClick;
            if (_lbl売上クラス != null)
            {
                _lbl売上クラス.MouseClick -= value2;
            }

            _lbl売上クラス = value;
            if (_lbl売上クラス != null)
            {
                _lbl売上クラス.MouseClick += value2;
            }
        }
    }

    internal virtual Label lbl売上クラスF
    {
        get
        {
            return _lbl売上クラスF;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lbl売上クラスF = value;
        }
    }

    internal virtual Label lbl売上クラスT
    {
        get
        {
            return _lbl売上クラスT;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lbl売上クラスT = value;
        }
    }

    internal virtual Label lbl顧客区分から
    {
        get
        {
            return _lbl顧客区分から;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lbl顧客区分から = value;
        }
    }

    internal virtual global::NnsTextBox.NnsTextBox txt顧客区分T
    {
        get
        {
            return _txt顧客区分T;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = txt顧客区分T_LostFocus;
            if (_txt顧客区分T != null)
            {
                _txt顧客区分T.LostFocus -= value2;
            }

            _txt顧客区分T = value;
            if (_txt顧客区分T != null)
            {
                _txt顧客区分T.LostFocus += value2;
            }
        }
    }

    internal virtual global::NnsTextBox.NnsTextBox txt顧客区分F
    {
        get
        {
            return _txt顧客区分F;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = txt顧客区分F_LostFocus;
            if (_txt顧客区分F != null)
            {
                _txt顧客区分F.LostFocus -= value2;
            }

            _txt顧客区分F = value;
            if (_txt顧客区分F != null)
            {
                _txt顧客区分F.LostFocus += value2;
            }
        }
    }

    internal virtual Label lbl顧客区分
    {
        get
        {
            return _lbl顧客区分;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lbl顧客区分 = value;
        }
    }

    internal virtual Label lbl変更日付から
    {
        get
        {
            return _lbl変更日付から;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lbl変更日付から = value;
        }
    }

    internal virtual ComboBox cbo変更日付T
    {
        get
        {
            return _cbo変更日付T;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = cbo変更日付T_Click;
            if (_cbo変更日付T != null)
            {
                _cbo変更日付T.Click -= value2;
            }

            _cbo変更日付T = value;
            if (_cbo変更日付T != null)
            {
                _cbo変更日付T.Click += value2;
            }
        }
    }

    internal virtual ComboBox cbo変更日付F
    {
        get
        {
            return _cbo変更日付F;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = cbo変更日付F_Click;
            if (_cbo変更日付F != null)
            {
                _cbo変更日付F.Click -= value2;
            }

            _cbo変更日付F = value;
            if (_cbo変更日付F != null)
            {
                _cbo変更日付F.Click += value2;
            }
        }
    }

    internal virtual global::NnsTextBox.NnsTextBox txt変更日付T
    {
        get
        {
            return _txt変更日付T;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = txt変更日付T_LostFocus;
            EventHandler value3 = txt変更日付T_DoubleClick;
            if (_txt変更日付T != null)
            {
                _txt変更日付T.LostFocus -= value2;
                _txt変更日付T.DoubleClick -= value3;
            }

            _txt変更日付T = value;
            if (_txt変更日付T != null)
            {
                _txt変更日付T.LostFocus += value2;
                _txt変更日付T.DoubleClick += value3;
            }
        }
    }

    internal virtual global::NnsTextBox.NnsTextBox txt変更日付F
    {
        get
        {
            return _txt変更日付F;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            KeyEventHandler value2 = txt変更日付F_KeyDown;
            EventHandler value3 = txt変更日付F_LostFocus;
            EventHandler value4 = txt変更日付F_DoubleClick;
            if (_txt変更日付F != null)
            {
                _txt変更日付F.KeyDown -= value2;
                _txt変更日付F.LostFocus -= value3;
                _txt変更日付F.DoubleClick -= value4;
            }

            _txt変更日付F = value;
            if (_txt変更日付F != null)
            {
                _txt変更日付F.KeyDown += value2;
                _txt変更日付F.LostFocus += value3;
                _txt変更日付F.DoubleClick += value4;
            }
        }
    }

    internal virtual Label lbl変更日付
    {
        get
        {
            return _lbl変更日付;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            MouseEventHandler value2 = lbl変更日付_MouseClick;
            if (_lbl変更日付 != null)
            {
                _lbl変更日付.MouseClick -= value2;
            }

            _lbl変更日付 = value;
            if (_lbl変更日付 != null)
            {
                _lbl変更日付.MouseClick += value2;
            }
        }
    }
}
