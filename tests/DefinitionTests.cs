/*
 * Checks how the form builds its layout from the screen definition file. With no file it writes a
 * Shift_JIS default and places its labels and boxes from it. An edited file moves, hides or
 * switches items. A file with another XML shape makes the form show an error message and close.
 * Each test seeds the database and lets TestHelper.Open write or replace the definition, and the
 * tests that change the file delete it so the next test starts from the default.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace H1003MT.Tests
{
    public class DefinitionTests
    {
        [Fact]
        public void WithoutFileTheDefaultIsWrittenInShiftJisAndLaidOut()
        {
            TestHelper.Seed();
            var frm = TestHelper.Open();
            try
            {
                // Open deletes any old file first, so this is the file the form wrote itself; it
                // is read back with the code page its XML declaration names.
                string text = File.ReadAllText(TestHelper.DefinitionFile, Encoding.GetEncoding("Shift_JIS"));
                Assert.Contains("encoding=\"shift_jis\"", text);
                Assert.Contains("郵便番号*:", text);

                // 郵便番号 (item 1) at PosX 25, PosY 50; 売上単価 (item 35) at 250, 270
                Assert.Equal("郵便番号*:", frm.mlbl項目[1].Text);
                // Label, From box and To box share PosY; the From box sits 152 and the To box 320
                // pixels right of PosX, so PosX 25 gives 25, 177 and 345.
                Assert.Equal(new System.Drawing.Point(25, 50), frm.mlbl項目[1].Location);
                Assert.Equal(new System.Drawing.Point(25 + 152, 50), frm.mtxt項目F[1].Location);
                Assert.Equal(new System.Drawing.Point(25 + 320, 50), frm.mtxt項目T[1].Location);
                Assert.Equal(3, frm.mtxt項目F[1].TabIndex);
                // Blank ranges are filled with the widest bounds in each item's own format, such
                // as 000-0000 to 999-9999 here and 9,999,999 for unit price.
                Assert.Equal("000-0000", frm.mtxt項目F[1].Text);
                Assert.Equal("999-9999", frm.mtxt項目T[1].Text);
                Assert.Equal("9999/99/99", frm.txt入会日付T.Text);
                Assert.Equal("9,999,999", frm.txt売上単価T.Text);
                Assert.Equal("", frm.txt売上品番F.Text);
                Assert.Equal("zzzzzzzzzzzzzzz", frm.txt売上品番T.Text);
                // The class combo goes 277 pixels right of its row's PosX 250, at 527, and is
                // narrowed to 20 wide.
                Assert.Equal(new System.Drawing.Point(250 + 277, 150), frm.cbo売上クラスF.Location);
                Assert.Equal(20, frm.cbo売上クラスF.Width);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void ChangedFileMovesHidesAndPutsDepartmentIntoSelectionMode()
        {
            TestHelper.Seed();
            // Opening once with no file writes the default definition, which ReadDefinition then
            // loads as the base for the edits.
            TestHelper.Open().Close();
            var def = TestHelper.ReadDefinition();
            // Each Replace edits one run of comma-separated fields in an item's string; the new
            // position is asserted as (30, 400) below.
            def.Xml郵便番号 = def.Xml郵便番号.Replace(",0025,0050,", ",0030,0400,");
            // After this change the test expects item 5's From box to be hidden.
            def.Xmlランク = def.Xmlランク.Replace(",0001,005,", ",0000,005,");
            // This change leaves item 4's From box shown but hides its To box.
            def.Xml地区 = def.Xml地区.Replace(",000000001,", ",000000000,");
            // This puts the department item into its button mode, where a button and a label take
            // the place of both boxes and the combo.
            def.Xml売上部門 = def.Xml売上部門.Replace(",0001,026,", ",0003,026,");
            var frm = TestHelper.Open(def);
            try
            {
                Assert.Equal(new System.Drawing.Point(30, 400), frm.mlbl項目[1].Location);
                Assert.False(frm.mtxt項目F[5].Visible);
                Assert.True(frm.mtxt項目F[4].Visible);
                Assert.False(frm.mtxt項目T[4].Visible);
                // Controls on an unselected tab report Visible as false, so the sales tab is
                // selected and its messages pumped before the checks.
                frm.TabCon.SelectedTab = frm.Tab売上選択;
                Application.DoEvents();
                Assert.True(frm.btn売上部門.Visible);
                Assert.True(frm.lbl売上部門F.Visible);
                Assert.False(frm.txt売上部門F.Visible);
                Assert.False(frm.txt売上部門T.Visible);
                Assert.False(frm.cbo売上部門F.Visible);
            }
            finally
            {
                frm.Close();
                File.Delete(TestHelper.DefinitionFile);
            }
        }

        [Fact]
        public void FileThatIsNotADefinitionShowsMessage90AndClosesTheForm()
        {
            TestHelper.Seed();
            // Well-formed XML whose root is not the definition's, so the file opens but cannot be
            // read as a definition.
            File.WriteAllText(TestHelper.DefinitionFile, "<other>not a definition</other>");
            bool blnDialog = false;
            // The error dialog is modal and opens while Show runs, so the handler must be queued
            // before Show; it records that a dialog came up and closes it.
            TestHelper.OnDialog(f => { blnDialog = true; f.Close(); });
            var frm = new mFrmH1003MT();
            frm.Show();
            Application.DoEvents();
            // Removed at once so later tests, which share this file, get the default again.
            File.Delete(TestHelper.DefinitionFile);

            Assert.True(blnDialog);
            // The text of the message shown is left in the shared database object's mstrMsg_1.
            Assert.Equal("画面定義ファイルが読めません。", ModH1003MT_Main.gobjCommDB.mstrMsg_1);
            Assert.False(frm.Visible);
        }
    }
}
