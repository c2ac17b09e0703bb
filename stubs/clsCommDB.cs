// Stand-in for the suite's common DB object clsCommDB (not to be had here). It reads its settings
// file (CommDB.xml beside the program) into Xml初期設定, opens mcnnMate on the connection string
// found there, reads messages from the message table MSGMF and appends errors to H1003MT_ERR.log.
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Oracle.DataAccess.Client;

namespace clsCommDB
{
    public struct XmlIniData
    {
        public string Xml接続;
        public string Xml会社;
        public string Xml担当者;
        public string Xml担当Level;
        public string Xml週開始曜日;
        public string XmlCSV_WRITE_PATHLast;
        public string XmlSYS_TYPE;
        public string XmlSYSTEM_DIR;
    }

    public class mclsCommDB
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(XmlIniData));
        private readonly string mstrIni_File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommDB.xml");
        private readonly string mstrLog_File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "H1003MT_ERR.log");

        public XmlIniData Xml初期設定;
        public OracleConnection mcnnMate;
        public int gintSYS_TYPE;
        public string mstrSYSTEM_DIR;
        public string mstrMsg_1;

        public mclsCommDB()
        {
            using (var reader = new StreamReader(mstrIni_File, Encoding.UTF8))
                Xml初期設定 = (XmlIniData)serializer.Deserialize(reader);
            gintSYS_TYPE = (int)Conversion.Val(Xml初期設定.XmlSYS_TYPE);
            mstrSYSTEM_DIR = Xml初期設定.XmlSYSTEM_DIR;
            mcnnMate = new OracleConnection(Xml初期設定.Xml接続);
            mcnnMate.Open();
        }

        public void psb共通終了()
        {
            using (var writer = new StreamWriter(mstrIni_File, false, Encoding.UTF8))
                serializer.Serialize(writer, Xml初期設定);
        }

        public bool FncGET_MSG(int intFrom, int intTo)
        {
            var cmd = new OracleCommand { Connection = mcnnMate, CommandText = "SELECT MSG FROM MSGMF WHERE MSGNO BETWEEN :MSGF AND :MSGT ORDER BY MSGNO" };
            cmd.Parameters.Add(":MSGF", intFrom);
            cmd.Parameters.Add(":MSGT", intTo);
            using (OracleDataReader reader = cmd.ExecuteReader())
            {
                if (!reader.Read())
                    return false;
                mstrMsg_1 = reader.GetString(0);
            }
            return true;
        }

        public void psbログ出力ERR(string strPROGID, string strSQL, string strMsg)
        {
            File.AppendAllText(mstrLog_File, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + strPROGID + " ERR " + Information.Err().Number + " " + Information.Err().Description + " " + strMsg + Environment.NewLine + strSQL + Environment.NewLine);
        }
    }
}
