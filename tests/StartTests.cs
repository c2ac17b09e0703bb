/*
 * Opens the form on its own and checks that it loads company 1's class and maker masters, looks
 * names up by code and shows its two tabs.
 */
using System;
using System.Linq;
using Xunit;

namespace H1003MT.Tests
{
    public class StartTests
    {
        [Fact]
        public void FormOpensOnItsOwnWithClassAndMakerMastersKeyedByCd()
        {
            TestHelper.Seed();
            var frm = TestHelper.Open();
            try
            {
                Assert.True(frm.Visible);
                // Class 30 belongs to company 2, so only 10 and 20 are loaded, in code order.
                Assert.Equal(new[] { 10, 20 }, ModH1003MT_Main.gdtbClass.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r["CD"])));
                Assert.Equal("パンツ", frm.fncClass_Nm_Get(20));
                Assert.Equal("メーカーB", frm.fncMaker_Nm_Get(200));
                Assert.Equal(2, frm.TabCon.TabPages.Count);
            }
            finally
            {
                frm.Close();
            }
        }
    }
}
