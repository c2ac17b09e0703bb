/*
 * Gives the tests a shared way to reset the database, write and read the form's definition file,
 * and drive the form through raised events and dialog handlers. Seed and Sale build SQL that Sql
 * runs in one batch. Open clears the definition file, optionally writes an edited XmlData, then
 * shows the form and pumps its load. Tests share the database, the definition file and static
 * tables, so the assembly turns off parallel test runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace H1003MT.Tests
{
    /// <summary>Opens the form against the stand-in database and drives it as a user would.</summary>
    internal static class TestHelper
    {
        /// <summary>
        /// The file next to the test binaries that the form reads and writes; tests delete it to go
        /// back to the default layout.
        /// </summary>
        public static readonly string DefinitionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "H1003MT.xml");
        /// <summary>
        /// Where a refused SQL statement is logged, as checked in ExtractionTests.
        /// </summary>
        public static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "H1003MT_ERR.log");
        /// <summary>
        /// XmlData is a struct, so Open takes it as a nullable and ReadDefinition returns a copy
        /// the test can edit and pass back.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(mFrmH1003MT.XmlData));

        public static void Sql(string sql)
        {
            // Only the connection string from the settings is needed, so the connection the object
            // holds is closed at once.
            var ini = new clsCommDB.mclsCommDB();
            ini.mcnnMate.Close();
            using (var cn = new MySqlConnection(ini.Xml初期設定.Xml接続))
            {
                cn.Open();
                // The whole string runs as one batch, so Seed's statements or several concatenated
                // Sale inserts go in a single call.
                using (var cmd = new MySqlCommand(sql, cn))
                    cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Masters, customers 1-4 of company 1 and a customer of company 2; sales are left to each test.</summary>
        public static void Seed()
        {
            // Clears the sales too, so every test adds exactly the slips it needs.
            Sql(@"DELETE FROM KMF; DELETE FROM URTZM; DELETE FROM CLASSMF; DELETE FROM MAKERMF; DELETE FROM BUMONMF;
                INSERT INTO CLASSMF VALUES (1, 10, 'シャツ'), (1, 20, 'パンツ'), (2, 30, '他社');
                INSERT INTO MAKERMF VALUES (1, 100, 'メーカーA'), (1, 200, 'メーカーB');
                INSERT INTO BUMONMF VALUES (1, 1, '衣料'), (1, 2, '雑貨'), (1, 3, '食品');
                INSERT INTO KMF (KAISYA, CD, CCD, TENPO, TYMD, SEX) VALUES
                  (1, 1, 1, 10, 19800315, 1), (1, 2, 2, 20, 19850712, 2), (1, 3, 3, 30, 19900301, 1), (1, 4, 4, 40, 19950101, 2), (2, 5, 5, 10, 19800315, 1);");
        }

        /// <summary>One slip line for customer kyaku.</summary>
        public static string Sale(int kyaku, int date, int denp, int kubn = 1, int bumon = 1, int maker = 100, int urkei = 1000, int ukin = 1000, int ukins = 1100)
        {
            // Dates are yyyymmdd numbers, and URKEIS gets the same value as URKEI.
            return $"INSERT INTO URTZM (KAISYA, TENPO, S_DATE, REGNO, DENP, GYO, KUBN, KYAKU, BUMON, MAKER, UKIN, UKINS, URKEI, URKEIS) VALUES (1, 1, {date}, 1, {denp}, 1, {kubn}, {kyaku}, {bumon}, {maker}, {ukin}, {ukins}, {urkei}, {urkei});";
        }

        public static mFrmH1003MT Open(mFrmH1003MT.XmlData? definition = null)
        {
            // Without a file the form writes its default; with one it reads the edited layout.
            File.Delete(DefinitionFile);
            if (definition != null)
                WriteDefinition(definition.Value);
            var frm = new mFrmH1003MT();
            // Show runs the form's load, and DoEvents pumps the messages it queued before the test
            // looks at the controls.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        public static mFrmH1003MT.XmlData ReadDefinition()
        {
            // Shift_JIS matches the encoding the form declares in the file.
            using (var reader = new StreamReader(DefinitionFile, Encoding.GetEncoding("Shift_JIS")))
                return (mFrmH1003MT.XmlData)Serializer.Deserialize(reader);
        }

        public static void WriteDefinition(mFrmH1003MT.XmlData definition)
        {
            using (var writer = new StreamWriter(DefinitionFile, false, Encoding.GetEncoding("Shift_JIS")))
                Serializer.Serialize(writer, definition);
        }

        /// <summary>Raises a control's event (OnKeyDown, OnLostFocus, ...) as the window system would.</summary>
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            // Finds the protected On method whose parameter type is exactly that of e, so a
            // KeyEventArgs picks OnKeyDown(KeyEventArgs).
            control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        public static void Key(Control control, Keys key) => Raise(control, "OnKeyDown", new KeyEventArgs(key));

        /// <summary>Runs act on the next modal dialog that opens, from inside its modal loop.</summary>
        public static void OnDialog(Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread through the message loop, so it still
            // fires while a ShowDialog modal loop is running.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Polls every 100 ms until a modal form is open, then stops the timer so act
                    // runs only once.
                    if (f.Modal)
                    {
                        timer.Stop();
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
