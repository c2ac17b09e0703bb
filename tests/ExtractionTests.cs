/*
 * Checks what F5 extracts into the shared result tables, how F6 takes an extraction back, and how
 * F12 hands the set to the caller and to the list. Each test seeds company 1's customers 1 to 4
 * and company 2's customer 5, adds its own slips with TestHelper.Sale, sets boxes on the form and
 * compares customer codes. ModH1003MT_Main.gDBTable holds the rows of the latest extraction only.
 * gdtbKMF keeps the customers gathered over all extractions so far.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace H1003MT.Tests
{
    public class ExtractionTests
    {
        /// <summary>
        /// Presses F5 and returns the customer codes of that one extraction, sorted so the
        /// comparison does not depend on row order.
        /// </summary>
        private static long[] Extract(mFrmH1003MT frm)
        {
            TestHelper.Key(frm, Keys.F5);
            return ModH1003MT_Main.gDBTable.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["CD"])).OrderBy(c => c).ToArray();
        }

        /// <summary>
        /// Same reading for any table; used on the gathered set and on the caller's table.
        /// </summary>
        private static long[] Extracted(DataTable dtb) => dtb.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["CD"])).OrderBy(c => c).ToArray();

        [Fact]
        public void F5ExtractsByCustomerConditions()
        {
            TestHelper.Seed();
            TestHelper.Sql(TestHelper.Sale(1, 20240105, 1) + TestHelper.Sale(2, 20240105, 2) + TestHelper.Sale(3, 20240105, 3) + TestHelper.Sale(4, 20240105, 4) + TestHelper.Sale(5, 20240105, 5));
            var frm = TestHelper.Open();
            try
            {
                // Default ranges take every company-1 customer; customer 5 belongs to company 2
                // and never comes back.
                Assert.Equal(new long[] { 1, 2, 3, 4 }, Extract(frm));

                frm.mtxt項目F[2].Text = "20";           // 加入店舗 20 - 30
                frm.mtxt項目T[2].Text = "30";
                // Bounds are inclusive, so TENPO 20 and 30 bring back customers 2 and 3.
                Assert.Equal(new long[] { 2, 3 }, Extract(frm));
                // Widened back so the next condition is tested alone.
                frm.mtxt項目F[2].Text = "0";
                frm.mtxt項目T[2].Text = "99999";

                frm.mtxt項目F[9].Text = "2";            // 性別 2
                frm.mtxt項目T[9].Text = "2";
                // SEX is 2 for customers 2 and 4.
                Assert.Equal(new long[] { 2, 4 }, Extract(frm));
                frm.mtxt項目F[9].Text = "0";
                frm.mtxt項目T[9].Text = "9";

                frm.mtxt項目F[8].Text = "3";            // 誕生月 3
                frm.mtxt項目T[8].Text = "3";
                // The birth month comes from TYMD: 19800315 and 19900301 give March, so customers
                // 1 and 3 are found.
                Assert.Equal(new long[] { 1, 3 }, Extract(frm));
                // The counter shows the customers gathered over all four extractions, 1 to 4, not
                // the two of the last one.
                Assert.Equal("4", frm.lbl抽出顧客.Text);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void F5ExtractsBySalesConditions()
        {
            TestHelper.Seed();
            // Customer 1 has two January slips of 1000 with maker 100; customer 2 has a February
            // slip of 500 and customer 3 a January slip of 3000, both with maker 200.
            TestHelper.Sql(TestHelper.Sale(1, 20240105, 1, maker: 100, urkei: 1000) + TestHelper.Sale(1, 20240110, 2, maker: 100, urkei: 1000)
                + TestHelper.Sale(2, 20240205, 3, maker: 200, urkei: 500) + TestHelper.Sale(3, 20240120, 4, maker: 200, urkei: 3000));
            TestHelper.Open().Close();
            var def = TestHelper.ReadDefinition();
            def.Xml売上メーカー = def.Xml売上メーカー.Replace(",0001,034,", ",0003,034,");   // 一覧選択
            var frm = TestHelper.Open(def);
            try
            {
                frm.TabCon.SelectedTab = frm.Tab売上選択;
                // Ticking both makers keeps the maker condition from narrowing the first two
                // checks.
                TestHelper.OnDialog(f => { ((CheckedListBox)f.Controls[0]).SetItemChecked(0, true); ((CheckedListBox)f.Controls[0]).SetItemChecked(1, true); f.Close(); });
                frm.btn売上メーカー.PerformClick();
                frm.txt売上日付F.Text = "2024/01/01";
                frm.txt売上日付T.Text = "2024/01/31";
                // Only customers 1 and 3 have slips dated in January.
                Assert.Equal(new long[] { 1, 3 }, Extract(frm));
                frm.txt売上日付F.Text = "0000/00/00";
                frm.txt売上日付T.Text = "9999/99/99";

                frm.txt売上金額F.Text = "1,500";
                // Amounts are summed per customer: customer 1's two slips make 2000 and pass
                // 1,500, customer 2's 500 does not, and customer 3's 3000 does.
                Assert.Equal(new long[] { 1, 3 }, Extract(frm));
                frm.txt売上金額F.Text = "0";

                // The picker opens with the earlier ticks, so unticking row 0 leaves only maker
                // 200.
                TestHelper.OnDialog(f => { ((CheckedListBox)f.Controls[0]).SetItemChecked(0, false); f.Close(); });
                frm.btn売上メーカー.PerformClick();
                Assert.Equal("200 ", frm.lbl売上メーカーF.Text);
                // With dates and amount back at their defaults, maker 200 gives customers 2 and 3.
                Assert.Equal(new long[] { 2, 3 }, Extract(frm));
            }
            finally
            {
                frm.Close();
                File.Delete(TestHelper.DefinitionFile);
            }
        }

        [Fact]
        public void GrossProfitListCountsKubn93SlipsAndSumsOnlySalesKubnInTheAmount()
        {
            TestHelper.Seed();
            TestHelper.Sql(TestHelper.Sale(1, 20240105, 1, urkei: 1000) + TestHelper.Sale(2, 20240105, 2, kubn: 93, urkei: 5000));
            var frm = TestHelper.Open();
            try
            {
                // The default list leaves out customer 2, whose only slip has KUBN 93.
                Assert.Equal(new long[] { 1 }, Extract(frm));
                frm.intListType = ModH1003MT_Main.const_List.mint粗利;
                // The gross profit list counts KUBN 93 slips, so customer 2 is now found.
                Assert.Equal(new long[] { 1, 2 }, Extract(frm));
                frm.txt売上金額F.Text = "500";
                // That slip's 5000 is not summed into the amount, so customer 2's total stays
                // below 500 and only customer 1 passes.
                Assert.Equal(new long[] { 1 }, Extract(frm));
            }
            finally
            {
                frm.intListType = 0;
                frm.Close();
            }
        }

        [Fact]
        public void F6TakesBackOnlyTheLastExtraction()
        {
            TestHelper.Seed();
            TestHelper.Sql(TestHelper.Sale(1, 20240105, 1) + TestHelper.Sale(2, 20240105, 2) + TestHelper.Sale(3, 20240105, 3));
            var frm = TestHelper.Open();
            try
            {
                frm.mtxt項目T[2].Text = "20";           // 加入店舗 0 - 20
                Extract(frm);
                frm.mtxt項目F[2].Text = "20";           // 加入店舗 20 - 30
                frm.mtxt項目T[2].Text = "30";
                Extract(frm);
                // The gathered set is the union of the first extraction's {1, 2} and the second's
                // {2, 3}.
                Assert.Equal(new long[] { 1, 2, 3 }, Extracted(ModH1003MT_Main.gdtbKMF));

                TestHelper.Key(frm, Keys.F6);
                // F6 returns the set to what it was before the last extraction rather than
                // removing that extraction's customers, so customer 2 stays because the first
                // extraction found it too.
                Assert.Equal(new long[] { 1, 2 }, Extracted(ModH1003MT_Main.gdtbKMF));
                Assert.Equal("2", frm.lbl抽出顧客.Text);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void CallersSetIsFilledAndF12HandsItToTheListAndSetsBlnOutFlag()
        {
            TestHelper.Seed();
            TestHelper.Sql(TestHelper.Sale(1, 20240105, 1) + TestHelper.Sale(3, 20240105, 2));
            var commDB = new clsCommDB.mclsCommDB();
            var dtbCaller = new DataTable();
            // Opened as if by a calling program, with the caller's database object, its connection
            // and an empty table that the test expects to be filled in place.
            var frm = new mFrmH1003MT { blnInFlag = true, objCOMMDB = commDB, cnnMate = commDB.mcnnMate, dtbTable = dtbCaller };
            // Deleted after construction but before Show, so the form builds the default layout
            // when it loads.
            File.Delete(TestHelper.DefinitionFile);
            try
            {
                frm.Show();
                TestHelper.Key(frm, Keys.F12);          // off while the set is empty
                Assert.False(frm.blnOutFlag);
                Extract(frm);

                long[] listed = null;
                // The list form gets the codes in mlngKMF and their count in mintKMF_Max, so only
                // that many entries are read.
                TestHelper.OnDialog(f => { var frmList = (Frm顧客抽出一覧.mFrm顧客抽出一覧)f; listed = frmList.mlngKMF.Take(frmList.mintKMF_Max).ToArray(); f.Close(); });
                TestHelper.Key(frm, Keys.F12);

                Assert.Equal(new long[] { 1, 3 }, listed);
                Assert.True(frm.blnOutFlag);
                // The caller's table object is kept, not replaced, and holds the handed-over
                // customers.
                Assert.Same(dtbCaller, frm.dtbTable);
                Assert.Equal(new long[] { 1, 3 }, Extracted(dtbCaller));
            }
            finally
            {
                frm.Close();
                // The caller mode is also held in the shared gblnInFlag, which is cleared so later
                // tests open the form on its own.
                ModH1003MT_Main.gblnInFlag = false;
                // The test opened this connection through mclsCommDB and closes it itself.
                commDB.mcnnMate.Close();
            }
        }

        [Fact]
        public void WithoutSuchSalesF5ExtractsTheCustomersWithNoSalesInTheRange()
        {
            TestHelper.Seed();
            // Customer 1 has a January slip, customers 2, 4 and 5 have only February slips, and
            // customer 3 has none.
            TestHelper.Sql(TestHelper.Sale(1, 20240105, 1) + TestHelper.Sale(2, 20240205, 2) + TestHelper.Sale(4, 20240205, 3) + TestHelper.Sale(5, 20240205, 4));
            File.Delete(TestHelper.LogFile);
            var frm = TestHelper.Open();
            try
            {
                // RbnUri2 turns the sales condition around, so customers with no slip in the date
                // range are extracted.
                frm.RbnUri2.Checked = true;
                frm.txt売上日付F.Text = "2024/01/01";
                frm.txt売上日付T.Text = "2024/01/31";
                // Customers 2, 3 and 4 have no January slip; customer 5 is left out as a company 2
                // customer.
                Assert.Equal(new long[] { 2, 3, 4 }, Extract(frm));
                Assert.Equal("3", frm.lbl抽出顧客.Text);

                frm.mtxt項目F[2].Text = "10";           // 加入店舗 10 - 30
                frm.mtxt項目T[2].Text = "30";
                // Customer conditions still apply: TENPO 10 to 30 drops customer 4, whose TENPO is
                // 40.
                Assert.Equal(new long[] { 2, 3 }, Extract(frm));
                // No log file means no SQL was refused along the way.
                Assert.False(File.Exists(TestHelper.LogFile));
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void RefusedSqlReturnsFalseLogsAndLeavesTheResultAsItWas()
        {
            TestHelper.Seed();
            TestHelper.Sql(TestHelper.Sale(2, 20240105, 1));
            File.Delete(TestHelper.LogFile);
            var frm = TestHelper.Open();
            try
            {
                Assert.Equal(new long[] { 2 }, Extract(frm));
                // A missing table makes the form's query runner return false rather than throw.
                Assert.False(frm.fncSQL_EXEC("H1003MT", "SELECT CD FROM NOSUCHTABLE"));
                string log = File.ReadAllText(TestHelper.LogFile);
                Assert.Contains("H1003MT", log);
                Assert.Contains("SELECT CD FROM NOSUCHTABLE", log);
                // The log holds the program id, the SQL text and the server's error message.
                Assert.Contains("NOSUCHTABLE' doesn't exist", log);
                // A failed query leaves gDBTable holding the previous extraction.
                Assert.Equal(new long[] { 2 }, Extracted(ModH1003MT_Main.gDBTable));
            }
            finally
            {
                frm.Close();
            }
        }
    }
}
