/*
 * Drives the entry boxes of the customer and sales tabs through keys and focus events. It covers
 * the Home key calendar, name lookup with the From-to-To copy, the reversed-range check, maker
 * combo selection, department ticking and the choice of unit price column. Most tests use the
 * default definition. Those that need another input mode first open the form once to get the
 * default file, edit one item string and reopen with it. Keys go through TestHelper.Key, and
 * leaving a box is simulated by raising OnLostFocus, since the window under test takes no real
 * focus.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace H1003MT.Tests
{
    public class EntryTests
    {
        /// <summary>
        /// Selects the sales tab and pumps messages so its controls are visible before a test works
        /// on them.
        /// </summary>
        private static mFrmH1003MT OpenSalesTab(mFrmH1003MT.XmlData? definition = null)
        {
            var frm = TestHelper.Open(definition);
            frm.TabCon.SelectedTab = frm.Tab売上選択;
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// Calls the box's protected OnLostFocus, which fires whatever LostFocus handlers the form
        /// attached.
        /// </summary>
        private static void LostFocus(Control box) => TestHelper.Raise(box, "OnLostFocus", EventArgs.Empty);

        [Fact]
        public void HomeKeyOpensTheCalendarOnTheBoxDateAndThePickedDateLandsInTheBox()
        {
            TestHelper.Seed();
            var frm = TestHelper.Open();
            try
            {
                frm.txt入会日付F.Text = "2024/03/05";
                // The form acts on whichever control is active when Home arrives, so the date box
                // is made active first.
                frm.ActiveControl = frm.txt入会日付F;
                DateTime shown = default;
                // Runs inside the calendar's modal loop: it notes the date the calendar opened on,
                // then raises a pick of 10 April 2024 as a user click would.
                TestHelper.OnDialog(f =>
                {
                    var cal = ((FrmMCalendar.mFrmMCalendar)f).mclMCalender1;
                    shown = cal.SelectionStart;
                    TestHelper.Raise(cal, "OnDateSelected", new DateRangeEventArgs(new DateTime(2024, 4, 10), new DateTime(2024, 4, 10)));
                });
                // The key goes to the form itself, not to the box.
                TestHelper.Key(frm, Keys.Home);

                Assert.Equal(new DateTime(2024, 3, 5), shown);
                Assert.Equal("2024/04/10", frm.txt入会日付F.Text);
                // After a pick, focus moves on to another control.
                Assert.NotSame(frm.txt入会日付F, frm.ActiveControl);

                frm.txt入会日付F.Text = "2024/03/o5";     // a mistyped digit opens on the start date
                frm.ActiveControl = frm.txt入会日付F;
                TestHelper.OnDialog(f =>
                {
                    shown = ((FrmMCalendar.mFrmMCalendar)f).mclMCalender1.SelectionStart;
                    f.Close();
                });
                TestHelper.Key(frm, Keys.Home);

                // 2024/03/o5 does not parse as a date, so the calendar opens on today instead.
                Assert.Equal(DateTime.Today, shown);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void CancelledCalendarMovesOnFromTheSalesDateBox()
        {
            TestHelper.Seed();
            var frm = OpenSalesTab();
            try
            {
                frm.ActiveControl = frm.txt売上日付F;
                // Closing the calendar without a pick counts as a cancel.
                TestHelper.OnDialog(f => f.Close());
                TestHelper.Key(frm, Keys.Home);

                // The box keeps its lowest-bound default and focus still moves on.
                Assert.Equal("0000/00/00", frm.txt売上日付F.Text);
                Assert.NotSame(frm.txt売上日付F, frm.ActiveControl);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void ClassFromBoxShowsTheNameAndCopiesToAfterEnter()
        {
            TestHelper.Seed();
            TestHelper.Open().Close();
            var def = TestHelper.ReadDefinition();
            def.Xmlクラス = def.Xmlクラス.Replace(",00000000,売上クラス", ",00000001,売上クラス");     // CopyFlag on
            var frm = OpenSalesTab(def);
            try
            {
                // Code 20 is company 1's class seeded as パンツ.
                frm.txt売上クラスF.Text = "20";
                TestHelper.Key(frm.txt売上クラスF, Keys.Return);
                // Both Enter and leaving the box are raised, as a user would do; after them the
                // name shows and, with the copy flag set, the code and name are copied to the To
                // side.
                LostFocus(frm.txt売上クラスF);

                Assert.Equal("パンツ", frm.lbl売上クラスF.Text);
                Assert.Equal("20", frm.txt売上クラスT.Text);
                Assert.Equal("パンツ", frm.lbl売上クラスT.Text);
            }
            finally
            {
                frm.Close();
                File.Delete(TestHelper.DefinitionFile);
            }
        }

        [Fact]
        public void ToBelowFromShowsMessage16ForClassUnitPriceAndChangeDate()
        {
            TestHelper.Seed();
            var frm = OpenSalesTab();
            try
            {
                // Each case gives a From value, a To value below it and a valid To at or above it;
                // unit price mixes formatted and plain digits, and both are read.
                var cases = new[]
                {
                    (F: frm.txt売上クラスF, T: frm.txt売上クラスT, From: "20", Below: "10", Valid: "30"),
                    (F: frm.txt売上単価F, T: frm.txt売上単価T, From: "5,000", Below: "1000", Valid: "6000"),
                    (F: frm.txt変更日付F, T: frm.txt変更日付T, From: "2024/05/01", Below: "2024/04/01", Valid: "2024/06/01"),
                };
                foreach (var c in cases)
                {
                    c.F.Text = c.From;
                    // The valid To is tried first, so the second and third rounds also show that a
                    // good entry clears the earlier message.
                    c.T.Text = c.Valid;
                    LostFocus(c.T);
                    Assert.Equal("", frm.CntFP.mcntFPstrMsg);
                    c.T.Text = c.Below;
                    LostFocus(c.T);
                    // The message is kept in the CntFP control's mcntFPstrMsg, where the test can
                    // read it.
                    Assert.Equal("範囲の指定が逆です。", frm.CntFP.mcntFPstrMsg);
                }
                // The reversed value is kept, not reverted, and is reformatted with a thousands
                // separator: 1000 becomes 1,000.
                Assert.Equal("1,000", frm.txt売上単価T.Text);

                frm.txt売上単価T.Text = "";
                LostFocus(frm.txt売上単価T);
                // An emptied To box falls back to its upper default, the same 9,999,999 the
                // default layout starts with.
                Assert.Equal("9,999,999", frm.txt売上単価T.Text);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void MakerPickedFromItsComboFillsCodeAndName()
        {
            TestHelper.Seed();
            var frm = OpenSalesTab();
            try
            {
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // test raises it to run the form's handler; index 1 is the second maker, 200.
                frm.cbo売上メーカーF.SelectedIndex = 1;
                TestHelper.Raise(frm.cbo売上メーカーF, "OnSelectionChangeCommitted", EventArgs.Empty);

                Assert.Equal("200", frm.txt売上メーカーF.Text);
                Assert.Equal("メーカーB", frm.lbl売上メーカーF.Text);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void DepartmentTicksNarrowTheExtractionToThoseDepartments()
        {
            TestHelper.Seed();
            // One slip each for customers 1, 2 and 3, in departments 1, 2 and 3.
            TestHelper.Sql(TestHelper.Sale(1, 20240105, 1, bumon: 1) + TestHelper.Sale(2, 20240105, 2, bumon: 2) + TestHelper.Sale(3, 20240105, 3, bumon: 3));
            TestHelper.Open().Close();
            var def = TestHelper.ReadDefinition();
            def.Xml売上部門 = def.Xml売上部門.Replace(",0001,026,", ",0002,026,");   // 個別選択
            var frm = OpenSalesTab(def);
            try
            {
                // The picker's first control is a CheckedListBox; ticking rows 0 and 2 picks
                // departments 1 and 3.
                TestHelper.OnDialog(f => { ((CheckedListBox)f.Controls[0]).SetItemChecked(0, true); ((CheckedListBox)f.Controls[0]).SetItemChecked(2, true); f.Close(); });
                frm.btn売上部門.PerformClick();
                // Picked codes are listed in the label, each followed by a space.
                Assert.Equal("1 3 ", frm.lbl売上部門F.Text);

                TestHelper.Key(frm, Keys.F5);
                // Only customers with a slip in a ticked department come back, so customer 2 of
                // department 2 is left out.
                Assert.Equal(new long[] { 1, 3 }, ModH1003MT_Main.gDBTable.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["CD"])).OrderBy(c => c));
            }
            finally
            {
                frm.Close();
                File.Delete(TestHelper.DefinitionFile);
            }
        }

        [Fact]
        public void TaxRadiosSwitchTheUnitPriceBetweenUkinAndUkins()
        {
            TestHelper.Seed();
            // Customer 1 has UKIN 1000 and UKINS 1100, customer 2 has UKIN 1050 and UKINS 1155.
            TestHelper.Sql(TestHelper.Sale(1, 20240105, 1, ukin: 1000, ukins: 1100) + TestHelper.Sale(2, 20240105, 2, ukin: 1050, ukins: 1155));
            var frm = OpenSalesTab();
            try
            {
                frm.txt売上単価F.Text = "1,050";
                frm.txt売上単価T.Text = "1,100";
                // With the default radio, the range 1,050 to 1,100 is tested on UKIN: 1050 is in
                // and 1000 is out, so only customer 2 is found.
                TestHelper.Key(frm, Keys.F5);
                Assert.Equal(2L, Convert.ToInt64(ModH1003MT_Main.gDBTable.Rows.Cast<DataRow>().Single()["CD"]));

                frm.rbnTaxI.Checked = true;
                // rbnTaxI switches the test to UKINS: 1100 is in and 1155 is out, so only customer
                // 1 is found.
                TestHelper.Key(frm, Keys.F5);
                Assert.Equal(1L, Convert.ToInt64(ModH1003MT_Main.gDBTable.Rows.Cast<DataRow>().Single()["CD"]));
            }
            finally
            {
                frm.Close();
            }
        }
    }
}
