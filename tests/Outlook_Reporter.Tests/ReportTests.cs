using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.PieChart;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Outlook_Reporter.BAL;
using Outlook_Reporter.Common;
using Outlook_Reporter.DAL;
using PrinoVex.Gadgets;
using Xunit;

namespace Outlook_Reporter.Tests
{
    public class ReportTests
    {
        private static string Hidden(int p_iIndex)
        {
            return CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(p_iIndex);
        }

        [Fact]
        public void CsvHasHeaderRowAndSeparatorsBetweenFieldsOnly()
        {
            DataTable objTable = new DataTable();
            objTable.Columns.Add("Address");
            objTable.Columns.Add("Data");
            objTable.Columns.Add("Count");
            objTable.Rows.Add("ann@example.com", DBNull.Value, "2");
            string strFile = Path.GetTempFileName();

            new CSVReport().CreateCSVfile(objTable, strFile, false);

            string[] lines = File.ReadAllLines(strFile);
            Assert.Equal(new[] { "Address" + Hidden(52752) + "Data" + Hidden(52752) + "Count", "ann@example.com" + Hidden(52806) + Hidden(52806) + "2" }, lines);
        }

        [Fact]
        public void PieChartIsFilledFromLongCounts()
        {
            Hashtable objCounts = new Hashtable { { ".jpg", 300L }, { ".pdf", 100L }, { ".txt", 0L } };
            PieChartControl objChart = new PieChartControl();

            new DrawPieChart().DrawPie(objCounts, objChart);

            Assert.Equal(objCounts.Values.Cast<long>().Select(l => (decimal)l), objChart.Values);
            Assert.Equal(new[] { Color.FromArgb(122, Color.Red), Color.FromArgb(122, Color.Yellow), Color.FromArgb(122, Color.Pink) }, objChart.Colors);
            Assert.Equal(new[] { "", "", "" }, objChart.Texts);
            Assert.Equal(EdgeColorType.DarkerThanSurface, objChart.EdgeColorType);

            Hashtable objEightCounts = new Hashtable();
            for (long l = 1; l <= 8; l++)
                objEightCounts[l.ToString()] = l;
            new DrawPieChart().DrawPie(objEightCounts, objChart);
            Assert.Equal(8, objChart.Colors.Length);
            Assert.Equal(objChart.Colors[0], objChart.Colors[7]);
        }

        [Fact]
        public void ExportWritesTheSelectedReportsIntoTheChosenFolder()
        {
            DataTable objTable = new DataTable();
            objTable.Columns.Add("Name");
            objTable.Rows.Add("Inbox");
            TabControl.f_objSenderDtTble = TabControl.f_objRecipentDtTble = TabControl.f_objDataTbleAttachType = TabControl.f_dbTableYear = TabControl.f_dbTableFolderWise = objTable;
            string strFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);

            ExportForm objForm = new ExportForm();
            objForm.Show();
            WinFormsTest.Set(objForm, "m_strDestPath", strFolder);
            WinFormsTest.Get<CheckBox>(objForm, "ChkBoxAll").Checked = false;
            WinFormsTest.Get<CheckBox>(objForm, "chkBoxTopSender").Checked = true;
            WinFormsTest.Get<CheckBox>(objForm, "chboxFolderWise").Checked = true;
            string strAlert = WinFormsTest.AnswerMessageBox(objForm, () => WinFormsTest.Get<Button>(objForm, "btnExport").PerformClick());

            Assert.Equal(MessageClass.APPTITLE, strAlert);
            Assert.True(objForm.IsDisposed);
            string[] files = Directory.GetFiles(strFolder).Select(Path.GetFileName).OrderBy(s => s).ToArray();
            Assert.Equal(2, files.Length);
            Assert.StartsWith("FolderWise_", files[0]);
            Assert.StartsWith("TopSenders_", files[1]);
            Assert.Equal(new[] { "Name", "Inbox" }, File.ReadAllLines(Path.Combine(strFolder, files[1])));
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(false, true)]
        [InlineData(false, false)]
        public void ExportThatWritesNoFileSaysSoAndKeepsTheDialogOpen(bool p_bAll, bool p_bFolderExists)
        {
            DataTable objTable = new DataTable();
            objTable.Columns.Add("Name");
            TabControl.f_objSenderDtTble = TabControl.f_objRecipentDtTble = TabControl.f_objDataTbleAttachType = TabControl.f_dbTableYear = TabControl.f_dbTableFolderWise = p_bFolderExists ? null : objTable;
            string strFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            if (p_bFolderExists)
                Directory.CreateDirectory(strFolder);

            using (ExportForm objForm = new ExportForm())
            {
                objForm.Show();
                WinFormsTest.Set(objForm, "m_strDestPath", strFolder);
                WinFormsTest.Get<CheckBox>(objForm, "ChkBoxAll").Checked = p_bAll;
                WinFormsTest.Get<CheckBox>(objForm, "chkBoxTopSender").Checked = true;

                Assert.Equal(MessageClass.APPTITLE, WinFormsTest.AnswerMessageBox(objForm, () => WinFormsTest.Get<Button>(objForm, "btnExport").PerformClick()));
                Assert.False(objForm.IsDisposed);
                Assert.True(WinFormsTest.Get<Button>(objForm, "btnExport").Enabled);
            }
        }

        private static TabControl Scan(string p_strFile)
        {
            TestFiles.NewStore();
            TabControl objWindow = new TabControl();
            WinFormsTest.Set(objWindow, "m_strPstPath", TestFiles.Pst(p_strFile));
            WinFormsTest.Click(objWindow, "btnScan_Click");
            return objWindow;
        }

        [Theory]
        [InlineData("sample1.pst", "Sample1", 96808)]
        [InlineData("sample2.pst", "Sample2", 96760)]
        public void ScanFillsTheReportsAndTheChart(string p_strFile, string p_strFolder, long p_lAttachmentSize)
        {
            TabControl objWindow = Scan(p_strFile);

            DataRow objSender = Assert.Single(TabControl.f_objSenderDtTble.Select());
            Assert.Equal("/O=MICROSOFT/OU=NORTHAMERICA/CN=RECIPIENTS/CN=TERRYMAH1", objSender[0]);
            Assert.Equal(1L, Convert.ToInt64(objSender["Count"]));
            Assert.Equal("terry mahaffey", Assert.Single(TabControl.f_objRecipentDtTble.Select())[0]);
            Assert.Equal(".jpg", Assert.Single(TabControl.f_objDataTbleAttachType.Select())[0]);
            Assert.Equal(p_strFolder, Assert.Single(TabControl.f_dbTableFolderWise.Select())["Name"]);
            Assert.Equal(new decimal[] { p_lAttachmentSize }, WinFormsTest.Get<PieChartControl>(objWindow, "pieChart").Values);
            Assert.Equal(1, new Operation().ReadScanDetail(TestFiles.Pst(p_strFile)));
        }

        [Fact]
        public void ScanOfContactsListAndCalendarWritesAnItemRowForEach()
        {
            Scan("dist-list.pst");

            Operation objOperation = new Operation();
            Assert.Equal(1L, Convert.ToInt64(objOperation.ReadItemCount(Hidden(33948), 1)));
            Assert.Equal(1L, Convert.ToInt64(objOperation.ReadItemCount(Hidden(34488), 1)));
            Assert.Equal(1L, Convert.ToInt64(objOperation.ReadItemCount(Hidden(34050), 1)));
            string[] folders = TabControl.f_dbTableFolderWise.Select().Select(r => (string)r["Name"]).ToArray();
            Assert.Contains("Calendar", folders);
            Assert.Contains("Contacts", folders);
        }

        [Fact]
        public void ScanOfAFileThatIsNotAnArchiveIsShownAndLeavesNoMasterRow()
        {
            TestFiles.NewStore();
            TabControl objWindow = new TabControl();
            string strFile = Path.GetTempFileName();
            WinFormsTest.Set(objWindow, "m_strPstPath", strFile);

            Assert.Equal(MessageClass.APPTITLE, WinFormsTest.AnswerMessageBox(objWindow, () => WinFormsTest.Click(objWindow, "btnScan_Click")));
            Assert.Null(new Operation().ReadPSTType(strFile));
        }
    }
}
