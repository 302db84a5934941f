using System;
using System.IO;
using Outlook_Reporter.Common;
using Xunit;

// The store's connection string and the report tables are static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Outlook_Reporter.Tests
{
    /// <summary>
    /// Where the tests find the sample archives, and a fresh store for each test that writes one.
    /// </summary>
    internal static class TestFiles
    {
        internal static string Pst(string p_strName)
        {
            DirectoryInfo objDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(objDir.FullName, "Outlook_Reporter.csproj")))
                objDir = objDir.Parent;
            return Path.Combine(objDir.Parent.FullName, "shared", "pst", p_strName);
        }

        internal static string NewStore()
        {
            string strFile = Path.Combine(Path.GetTempPath(), "OutlookReporterTest_" + Guid.NewGuid().ToString("N") + ".db");
            DataAccess.m_ConnectionString = "Data Source=" + strFile + ";Version=3;";
            return strFile;
        }
    }
}
