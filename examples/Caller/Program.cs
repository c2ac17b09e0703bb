// Example: another program of the suite showing H1003MT with its own DB objects and reading back
// the extracted customers. Run: bash stubs/setup.sh && dotnet build examples/Caller &&
// (cd examples/Caller/bin/Debug/net48 && mono Caller.exe), then extract (F5) and confirm (F12).
using System;
using System.Data;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        var objCommDB = new clsCommDB.mclsCommDB();
        var dtbKMF = new DataTable();
        var frm = new H1003MT.mFrmH1003MT
        {
            blnInFlag = true,
            objCOMMDB = objCommDB,
            cnnMate = objCommDB.mcnnMate,
            dtbTable = dtbKMF,
            intListType = 0,
        };
        frm.ShowDialog();

        Console.WriteLine("blnOutFlag = " + frm.blnOutFlag);
        foreach (DataRow dtr in frm.dtbTable.Rows)
            Console.WriteLine("CD = " + dtr["CD"]);
        objCommDB.mcnnMate.Close();
    }
}
