/*
 * Holds the program's shared state and its entry point. The item struct describes one on-screen
 * field: position, tab stop, reference code, copy flag and initial From and To values. The form
 * code reads these rows by index. Static fields carry settings, flags and lookup tables that the
 * form handlers read and write between events, such as the error, cancel and copy flags. Main
 * enables visual styles and then runs the main form on a single-threaded apartment thread until
 * that form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Oracle.DataAccess.Client;

namespace H1003MT
{
    internal static class ModH1003MT_Main
    {
        /// <summary>画面定義の項目データ（添字は subXml_to_項目Data の並び）</summary>
        public struct 項目
        {
            public string mstrName;
            public int mintFlag;
            public int mintPosX;
            public int mintPosY;
            public int mintIndex;
            public int mintTabStop;
            public int mintHome;
            public int mintToTxtFlag;
            public long mlngInitFrom;
            public long mlngInitTo;
            public int mintCopyFlag;
        }

        public static class const_Kbn
        {
            public const int mintNyuuryoku = 1;      // 入力
            public const int mint個別選択 = 2;
            public const int mint一覧選択 = 3;
            public const int mintON = 1;
        }

        public static class const_Tax
        {
            public const int mint税抜 = 1;
            public const int mint税込 = 2;
        }

        public static class const_List
        {
            public const int mint粗利 = 1;
        }

        /// <summary>
        /// Forty rows, indexed 0 to 39. Form tags map to rows as (tag + 1) / 2, so tag 78 reaches
        /// row 39, the last valid index.
        /// </summary>
        public static 項目[] gudt項目Data = new 項目[40];

        public static int gintListType;
        public static int gintIni会社;
        public static int gintIni週開始曜日;
        public static int gintIni担当Level;
        public static int gintSTART_Date;
        public static int gintTax_Type;
        public static long glngIni担当者;
        public static string gstrAPL_PATH;
        public static string gstrIniCSV_WRITE_PATHLast;
        public static bool gblnInFlag;
        public static bool gblnOutFlag;
        public static bool gblnFromTo;
        public static bool gblnERR_On;
        public static bool gblnChk_Cancel;
        /// <summary>
        /// Index 0 is left unused so that each key number matches its index.
        /// </summary>
        public static bool[] gFkey = new bool[13];         // 1 - 12 : F1 - F12
        public static Control gconCONTROL;

        public static clsCommDB.mclsCommDB gobjCommDB;
        public static OracleConnection gcnnMate;
        public static OracleCommand gcmdMate;
        public static DataTable gDBTable = new DataTable();
        public static DataTable gdtbKMF = new DataTable();
        public static DataTable gdtbClass;
        public static DataTable gdtbMaker;

        public static Frm顧客抽出一覧.mFrm顧客抽出一覧 gFrm顧客抽出一覧;
        public static Frm部門選択.mFrm部門選択 gFrm部門選択;
        public static Frmメーカー選択.mFrmメーカー選択 gFrmメーカー選択;
        public static object gFrmMs_Get;
        public static object gobjTenpo;
        public static object gobjTanto;
        public static object gobjZipmf;
        public static object gobjSName;
        public static object gobjBumon;
        public static object gobjSyohn;
        public static object gobjHINBAN;
        public static object gobjMaker;
        public static object gobjClass;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // Run blocks until this form closes, and the program ends when it returns.
            Application.Run(new mFrmH1003MT());
        }
    }
}
