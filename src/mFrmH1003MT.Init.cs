/*
 * Builds the customer-extraction form in code and prepares its data on load. InitializeComponent
 * creates a customer tab and a sales tab and generates a heading/From/から/To set for each numbered
 * item through sub項目_New. It then points the named text-box and label fields at those array slots,
 * so both names reach the same control. Load creates its own database objects only when not
 * started from a caller, reads company and user settings, and fills the class and maker combo
 * boxes from their masters. It then creates the child forms, enables F5 only, sets up gdtbKMF and
 * applies the screen definition.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Oracle.DataAccess.Client;

namespace H1003MT
{
    public partial class mFrmH1003MT : System.Windows.Forms.Form
    {
        private ComboBox _cbo売上メーカーT;
        private ComboBox _cbo売上メーカーF;
        private Label _lbl売上メーカー;
        private Label _lbl売上メーカーF;
        private Label _lbl売上メーカーT;
        private Label _lbl売上単価から;
        private global::NnsTextBox.NnsTextBox _txt売上単価T;
        private global::NnsTextBox.NnsTextBox _txt売上単価F;
        private Label _lbl売上単価;
        private GroupBox _GrpBoxTax;
        private RadioButton _rbnTaxI;
        private RadioButton _rbnTaxO;
        private Label _lblMail発行Note;
        private Label _lblMail発行;
        private Label _lblMail発行から;
        private global::NnsTextBox.NnsTextBox _txtMail発行F;
        private global::NnsTextBox.NnsTextBox _txtMail発行T;
        private global::NnsTextBox.NnsTextBox _txt売上クラスT;
        private global::NnsTextBox.NnsTextBox _txt売上クラスF;
        private Label _lbl売上クラスから;
        private ComboBox _cbo売上クラスT;
        private ComboBox _cbo売上クラスF;
        private Label _lbl売上クラス;
        private Label _lbl売上クラスF;
        private Label _lbl売上クラスT;
        private Label _lbl顧客区分から;
        private global::NnsTextBox.NnsTextBox _txt顧客区分T;
        private global::NnsTextBox.NnsTextBox _txt顧客区分F;
        private Label _lbl顧客区分;
        private Label _lbl変更日付から;
        private ComboBox _cbo変更日付T;
        private ComboBox _cbo変更日付F;
        private global::NnsTextBox.NnsTextBox _txt変更日付T;
        private global::NnsTextBox.NnsTextBox _txt変更日付F;
        private Label _lbl変更日付;

        internal TabControl TabCon;
        internal TabPage Tab顧客選択;
        internal TabPage Tab売上選択;
        internal global::CntFP.mCntFP CntFP;
        internal RadioButton rbn全対象;
        internal RadioButton RbnUri1;
        internal RadioButton RbnUri2;
        internal Label lbl抽出顧客;
        internal global::NnsTextBox.NnsTextBox txt入会日付F, txt入会日付T, txt集計期間F, txt集計期間T, txt最終来店日F, txt最終来店日T;
        internal global::NnsTextBox.NnsTextBox txt有効日付F, txt有効日付T, txt売上日付F, txt売上日付T, txt売上店舗F, txt売上店舗T;
        internal global::NnsTextBox.NnsTextBox txt売上部門F, txt売上部門T, txt売上商品F, txt売上金額F, txt売上金額T, txt売上回数F, txt売上回数T;
        internal global::NnsTextBox.NnsTextBox txt売上品番F, txt売上品番T, txt売上メーカーF, txt売上メーカーT;
        internal Label lbl売上部門, lbl売上部門から, lbl売上部門F, lbl売上メーカーから;
        internal ComboBox cbo売上部門F, cbo売上部門T;
        internal Button btn売上部門, btn売上メーカー;

        // 項目の画面コントロール（添字は gudt項目Data と同じ）: 見出し, From, から, To
        internal readonly Label[] mlbl項目 = new Label[40];
        /// <summary>
        /// Size 40 covers item numbers up to 39; index 0 and the numbers never passed to sub項目_New
        /// stay null.
        /// </summary>
        internal readonly global::NnsTextBox.NnsTextBox[] mtxt項目F = new global::NnsTextBox.NnsTextBox[40];
        internal readonly Label[] mlbl項目から = new Label[40];
        internal readonly global::NnsTextBox.NnsTextBox[] mtxt項目T = new global::NnsTextBox.NnsTextBox[40];

        private bool mblnDBOpen;

        public mFrmH1003MT()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            TabCon = new TabControl { DrawMode = TabDrawMode.OwnerDrawFixed, Bounds = new Rectangle(0, 0, 1000, 440) };
            TabCon.DrawItem += TabCon_Draw;
            Tab顧客選択 = new TabPage("顧客選択");
            Tab売上選択 = new TabPage("売上選択");
            Tab売上選択.GotFocus += Tab売上選択_GotFocus;
            TabCon.TabPages.AddRange(new[] { Tab顧客選択, Tab売上選択 });

            foreach (int i in new[] { 1, 2, 3, 4, 5, 8, 9, 10, 11, 12, 13, 14, 15, 17, 18, 19, 20, 21, 22, 28, 29, 31, 36, 38, 39 })
                sub項目_New(i, Tab顧客選択);
            foreach (int i in new[] { 23, 24, 25, 26, 27, 30, 32, 34, 35, 37 })
                sub項目_New(i, Tab売上選択);

            txt入会日付F = mtxt項目F[13]; txt入会日付T = mtxt項目T[13];
            txt集計期間F = mtxt項目F[14]; txt集計期間T = mtxt項目T[14];
            txt最終来店日F = mtxt項目F[15]; txt最終来店日T = mtxt項目T[15];
            txt売上日付F = mtxt項目F[23]; txt売上日付T = mtxt項目T[23];
            txt売上店舗F = mtxt項目F[24]; txt売上店舗T = mtxt項目T[24];
            txt売上部門F = mtxt項目F[25]; txt売上部門T = mtxt項目T[25]; lbl売上部門 = mlbl項目[25]; lbl売上部門から = mlbl項目から[25];
            txt売上商品F = mtxt項目F[26];
            txt売上金額F = mtxt項目F[27]; txt売上金額T = mtxt項目T[27];
            txt有効日付F = mtxt項目F[29]; txt有効日付T = mtxt項目T[29];
            txt売上回数F = mtxt項目F[30]; txt売上回数T = mtxt項目T[30];
            txt売上品番F = mtxt項目F[32]; txt売上品番T = mtxt項目T[32];
            txt売上メーカーF = mtxt項目F[34]; txt売上メーカーT = mtxt項目T[34]; lbl売上メーカー = mlbl項目[34]; lbl売上メーカーから = mlbl項目から[34];
            txt売上単価F = mtxt項目F[35]; txt売上単価T = mtxt項目T[35]; lbl売上単価 = mlbl項目[35]; lbl売上単価から = mlbl項目から[35];
            txtMail発行F = mtxt項目F[36]; txtMail発行T = mtxt項目T[36]; lblMail発行 = mlbl項目[36]; lblMail発行から = mlbl項目から[36];
            txt売上クラスF = mtxt項目F[37]; txt売上クラスT = mtxt項目T[37]; lbl売上クラス = mlbl項目[37]; lbl売上クラスから = mlbl項目から[37];
            txt顧客区分F = mtxt項目F[38]; txt顧客区分T = mtxt項目T[38]; lbl顧客区分 = mlbl項目[38]; lbl顧客区分から = mlbl項目から[38];
            txt変更日付F = mtxt項目F[39]; txt変更日付T = mtxt項目T[39]; lbl変更日付 = mlbl項目[39]; lbl変更日付から = mlbl項目から[39];

            txt売上メーカーF.DoubleClick += txt売上メーカーF_DoubleClick;
            txt売上メーカーF.LostFocus += txt売上メーカーF_LostFocus;
            txt売上メーカーF.KeyDown += txt売上メーカーF_KeyDown;
            txt売上メーカーT.DoubleClick += txt売上メーカーT_DoubleClick;
            txt売上メーカーT.LostFocus += txt売上メーカーT_LostFocus;

            cbo売上部門F = new ComboBox { Visible = false };
            cbo売上部門T = new ComboBox { Visible = false };
            lbl売上部門F = new Label { Visible = false };
            btn売上部門 = new Button { Visible = false };
            btn売上部門.Click += btn売上部門_Click;
            cbo売上メーカーF = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, TabStop = false };
            cbo売上メーカーT = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, TabStop = false };
            lbl売上メーカーF = new Label();
            lbl売上メーカーT = new Label();
            btn売上メーカー = new Button { Visible = false };
            btn売上メーカー.Click += btn売上メーカー_Click;
            cbo売上クラスF = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, TabStop = false };
            cbo売上クラスT = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, TabStop = false };
            lbl売上クラスF = new Label();
            lbl売上クラスT = new Label();
            Tab売上選択.Controls.AddRange(new Control[] { cbo売上部門F, cbo売上部門T, lbl売上部門F, btn売上部門, cbo売上メーカーF, cbo売上メーカーT, lbl売上メーカーF, lbl売上メーカーT, btn売上メーカー, cbo売上クラスF, cbo売上クラスT, lbl売上クラスF, lbl売上クラスT });
            cbo変更日付F = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, TabStop = false };
            cbo変更日付T = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, TabStop = false };
            lblMail発行Note = new Label { AutoSize = true };
            Tab顧客選択.Controls.AddRange(new Control[] { cbo変更日付F, cbo変更日付T, lblMail発行Note });

            RbnUri1 = new RadioButton { Text = "該当する売上のある顧客", Bounds = new Rectangle(20, 20, 220, 22) };
            RbnUri1.CheckedChanged += RbnUri1_CheckedChanged;
            RbnUri2 = new RadioButton { Text = "該当する売上のない顧客", Bounds = new Rectangle(20, 45, 220, 22) };
            RbnUri2.CheckedChanged += RbnUri2_CheckedChanged;
            GrpBoxTax = new GroupBox { Text = "売上単価", Bounds = new Rectangle(20, 255, 200, 70) };
            rbnTaxO = new RadioButton { Text = "税抜", Bounds = new Rectangle(15, 25, 80, 22) };
            rbnTaxI = new RadioButton { Text = "税込", Bounds = new Rectangle(100, 25, 80, 22) };
            GrpBoxTax.Controls.AddRange(new Control[] { rbnTaxO, rbnTaxI });
            Tab売上選択.Controls.AddRange(new Control[] { RbnUri1, RbnUri2, GrpBoxTax });
            RbnUri1.Checked = true;
            rbnTaxO.Checked = true;

            rbn全対象 = new RadioButton { Text = "顧客・売上 両対象", Bounds = new Rectangle(25, 450, 200, 22), Checked = true };
            lbl抽出顧客 = new Label { Text = "0", Bounds = new Rectangle(900, 452, 80, 20), TextAlign = ContentAlignment.MiddleRight };
            CntFP = new global::CntFP.mCntFP { Dock = DockStyle.Bottom };
            CntFP.cntFkey_Click += CntFP_cntFkey_Click;
            Controls.AddRange(new Control[] { TabCon, rbn全対象, new Label { Text = "抽出顧客数", Bounds = new Rectangle(800, 452, 100, 20) }, lbl抽出顧客, CntFP });

            Text = "顧客抽出";
            ClientSize = new Size(1000, 545);
            KeyPreview = true;
            KeyDown += FrmH1003MT_KeyDown;
            KeyUp += FrmH1003MT_KeyUp;
            Load += mFrmH1003MT_Load;
            FormClosed += mFrmH1003MT_FormClosed;
        }

        /// <summary>
        /// 項目 i の見出し・From・から・To を作る（Tag は From が 2*i-1、To が 2*i）
        /// </summary>
        private void sub項目_New(int i, TabPage tabPage)
        {
            mlbl項目[i] = new Label();
            // The tags make the item recoverable from either box: for i = 13 the From box gets 25
            // and the To box 26, and the Home key handler's (Tag + 1) / 2 turns both back into 13
            // by integer division.
            mtxt項目F[i] = new global::NnsTextBox.NnsTextBox { Tag = i * 2 - 1 };
            tabPage.Controls.AddRange(new Control[] { mlbl項目[i], mtxt項目F[i] });
            // Item 26 therefore has no から label or To box, and its mlbl項目から and mtxt項目T slots stay
            // null.
            if (i != 26)
            {                   // 売上商品は From のみ
                mlbl項目から[i] = new Label { Text = "から" };
                mtxt項目T[i] = new global::NnsTextBox.NnsTextBox { Tag = i * 2 };
                tabPage.Controls.AddRange(new Control[] { mlbl項目から[i], mtxt項目T[i] });
            }
        }

        private void mFrmH1003MT_Load(object sender, EventArgs e)
        {
            // When gblnInFlag is set, gobjCommDB, gcnnMate and gdtbKMF must already be set,
            // because the code below uses them unconditionally; otherwise the form creates them
            // and records that in mblnDBOpen.
            if (!ModH1003MT_Main.gblnInFlag)
            {                   // 単独起動 - 自前で DB を開く
                ModH1003MT_Main.gobjCommDB = new clsCommDB.mclsCommDB();
                ModH1003MT_Main.gcnnMate = ModH1003MT_Main.gobjCommDB.mcnnMate;
                ModH1003MT_Main.gdtbKMF = new DataTable();
                mblnDBOpen = true;
            }

            clsCommDB.XmlIniData objIni = ModH1003MT_Main.gobjCommDB.Xml初期設定;
            ModH1003MT_Main.gintIni会社 = Conversions.ToInteger(objIni.Xml会社);
            ModH1003MT_Main.glngIni担当者 = Conversions.ToLong(objIni.Xml担当者);
            ModH1003MT_Main.gintIni担当Level = Conversions.ToInteger(objIni.Xml担当Level);
            ModH1003MT_Main.gintIni週開始曜日 = Conversions.ToInteger(objIni.Xml週開始曜日);
            ModH1003MT_Main.gstrIniCSV_WRITE_PATHLast = objIni.XmlCSV_WRITE_PATHLast;
            // Any trailing separator is trimmed and exactly one is added back, so the path always
            // ends in a single separator.
            ModH1003MT_Main.gstrAPL_PATH = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Today as an eight-digit integer in yyyyMMdd order.
            ModH1003MT_Main.gintSTART_Date = Conversions.ToInteger(DateTime.Today.ToString("yyyyMMdd"));
            ModH1003MT_Main.gblnOutFlag = false;

            ModH1003MT_Main.gcmdMate = new OracleCommand();
            ModH1003MT_Main.gdtbClass = Fncマスタ_Get("CLASSMF");
            ModH1003MT_Main.gdtbMaker = Fncマスタ_Get("MAKERMF");
            // Rows come back ordered by CD, so combo index i lines up with row i of gdtbClass or
            // gdtbMaker.
            foreach (DataRow dtr in ModH1003MT_Main.gdtbClass.Rows)
            {
                cbo売上クラスF.Items.Add(dtr["NM"]);
                cbo売上クラスT.Items.Add(dtr["NM"]);
            }
            foreach (DataRow dtr in ModH1003MT_Main.gdtbMaker.Rows)
            {
                cbo売上メーカーF.Items.Add(dtr["NM"]);
                cbo売上メーカーT.Items.Add(dtr["NM"]);
            }

            ModH1003MT_Main.gFrm顧客抽出一覧 = new Frm顧客抽出一覧.mFrm顧客抽出一覧();
            ModH1003MT_Main.gFrm部門選択 = new Frm部門選択.mFrm部門選択(ModH1003MT_Main.gcnnMate, ModH1003MT_Main.gintIni会社);
            ModH1003MT_Main.gFrmメーカー選択 = new Frmメーカー選択.mFrmメーカー選択(ModH1003MT_Main.gcnnMate, ModH1003MT_Main.gintIni会社);

            // Thirteen flags let keys 1-12 index directly; slot 0 is unused.
            ModH1003MT_Main.gFkey = new bool[13];
            ModH1003MT_Main.gFkey[5] = true;     // 抽出
            subFkey_Function();

            // gdtbKMF gets its columns before the screen definition is read; a failure while
            // reading the definition closes the form from inside subXml_画面定義_Read.
            SubKMF_DataTable_New();
            subXml_画面定義_Read();
        }

        /// <summary>
        /// マスタ（CD, NM）を会社で読み、CD を主キーにした DataTable を返す
        /// </summary>
        private DataTable Fncマスタ_Get(string strTable)
        {
            DataTable dtb = new DataTable();
            // The table name is joined into the SQL text, while the company number is bound as the
            // :KAISYA parameter.
            OracleCommand cmd = new OracleCommand { Connection = ModH1003MT_Main.gcnnMate, CommandText = "SELECT CD, NM FROM " + strTable + " WHERE KAISYA = :KAISYA ORDER BY CD" };
            cmd.Parameters.Add(":KAISYA", ModH1003MT_Main.gintIni会社);
            dtb.Load(cmd.ExecuteReader());
            // Making CD the primary key lets callers look rows up by code with Rows.Find.
            dtb.PrimaryKey = new[] { dtb.Columns["CD"] };
            return dtb;
        }
    }
}
