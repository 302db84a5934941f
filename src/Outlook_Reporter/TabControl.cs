using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Outlook_Reporter.BAL;
using Outlook_Reporter.Common;
using Outlook_Reporter.DAL;
using PrinoVex.Gadgets;
using PrinoVex.Recovery.Email;

namespace Outlook_Reporter
{
    /// <summary>
    /// The main window: the user picks a .pst file and scans it into the store; the reports of
    /// that scan are then shown in grids, a summary and a pie chart, and can be exported.
    /// </summary>
    public class TabControl : System.Windows.Forms.Form
    {
        #region Report Tables

        /// <summary>
        /// The reports of the last scan, as ExportForm writes them.
        /// </summary>
        internal static DataTable f_objSenderDtTble;
        /// <summary>
        /// All five are replaced in ShowReports after each scan and are null before the first one.
        /// ExportForm reads whatever they hold when it opens.
        /// </summary>
        internal static DataTable f_objRecipentDtTble;
        internal static DataTable f_objDataTbleAttachType;
        internal static DataTable f_dbTableYear;
        internal static DataTable f_dbTableFolderWise;

        #endregion

        #region Variable

        /// <summary>
        /// The chosen archive; null until a file is picked.
        /// </summary>
        private string m_strPstPath;

        #endregion

        #region Constructor

        public TabControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Private Methods

        private void btnBrowse_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog objFileDialog = new OpenFileDialog();
                objFileDialog.Filter = "Outlook data files (*.pst)|*.pst|All files (*.*)|*.*";
                // Cancel leaves the earlier path, if any, in place.
                if (objFileDialog.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
                m_strPstPath = objFileDialog.FileName;
                this.txtPstPath.Text = m_strPstPath;
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("btnBrowse_Click", ex.Message, ex);
            }
        }

        /// <summary>
        /// Opens the archive, writes its master row, walks every folder of its tree through
        /// ReadPST, marks the scan done and shows the reports.
        /// </summary>
        private void btnScan_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Operation objOperation = new Operation();
                // With no file picked the path is null, so opening fails and the scan ends in the
                // alert below.
                Folder objRoot = PSTReaderManager.OpenPST(m_strPstPath);
                // The master row comes first because its ID is what IterateFolder and every report
                // query below are given. Status "0" marks the scan unfinished.
                int intMasterID = objOperation.creatreDatabaseMasterTable(new string[] { m_strPstPath, "0", PSTReaderManager.m_bUnicode ? "Unicode" : "ANSI" });
                new ReadPST().IterateFolder(objRoot, intMasterID);
                // Runs only after the walk returns, so a scan that throws keeps status 0.
                objOperation.UpdateScanStaus(new string[] { MasterField.StrPSTStatus }, new string[] { "1" }, intMasterID);
                ShowReports(objOperation, intMasterID);
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("btnScan_Click", ex.Message, ex);
                Util.ShowAlert(MessageClass.APPTITLE, ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the busy cursor never stays.
                Cursor = Cursors.Default;
            }
        }

        private void ShowReports(Operation p_objOperation, int p_intMasterID)
        {
            f_objSenderDtTble = p_objOperation.ReadTopSender(10, p_intMasterID);
            f_objRecipentDtTble = p_objOperation.ReadTopRecipent(10, p_intMasterID);
            f_objDataTbleAttachType = p_objOperation.ReadAttachMentType(p_intMasterID);
            f_dbTableYear = p_objOperation.YearWise(p_intMasterID);
            f_dbTableFolderWise = p_objOperation.FolderWise(p_intMasterID);
            this.gridSenders.DataSource = f_objSenderDtTble;
            this.gridRecipients.DataSource = f_objRecipentDtTble;
            this.gridAttachmentTypes.DataSource = f_objDataTbleAttachType;
            this.gridYearWise.DataSource = f_dbTableYear;
            this.gridFolderWise.DataSource = f_dbTableFolderWise;

            StringBuilder strSummary = new StringBuilder();
            strSummary.AppendLine("PST file: " + m_strPstPath);
            strSummary.AppendLine("PST type: " + p_objOperation.ReadPSTType(m_strPstPath));
            strSummary.AppendLine("Scan status: " + p_objOperation.ReadScanDetail(m_strPstPath));
            strSummary.AppendLine("Total attachment size: " + p_objOperation.AttachmentSize(p_intMasterID));
            DataTable objItemTypes = p_objOperation.ReadItemType(p_intMasterID);
            // A null result leaves the per-type lines out of the summary.
            if (objItemTypes != null)
            {
                foreach (DataRow row in objItemTypes.Rows)
                {
                    string strType = row[0].ToString();
                    strSummary.AppendLine(strType + ": " + p_objOperation.ReadItemCount(strType, p_intMasterID) + " items, " + p_objOperation.ReadItemSize(strType, p_intMasterID) + " bytes");
                }
            }
            this.txtSummary.Text = strSummary.ToString();

            // The pie shows each attachment type by its total size.
            Hashtable objAttachmentSizes = new Hashtable();
            if (f_objDataTbleAttachType != null)
            {
                foreach (DataRow row in f_objDataTbleAttachType.Rows)
                {
                    object objSize = p_objOperation.ReadAttachMent(row[0].ToString(), p_intMasterID);
                    // A type with no sized rows yields DBNull and is shown as 0. A repeated type
                    // name overwrites its slice.
                    objAttachmentSizes[row[0].ToString()] = objSize == DBNull.Value ? 0L : Convert.ToInt64(objSize);
                }
            }
            new DrawPieChart().DrawPie(objAttachmentSizes, this.pieChart);
        }

        private void btnExport_Click(System.Object sender, System.EventArgs e)
        {
            // Modal: the main window waits until the export dialog closes.
            new ExportForm().ShowDialog(this);
        }

        #endregion

        #region Methods

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>  
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Each call appends a tab, so tab order is call order: Summary, the five grids, then the
        /// pie chart.
        /// </summary>
        private DataGridView AddGridPage(string p_strTitle)
        {
            DataGridView objGrid = new DataGridView();
            objGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            objGrid.ReadOnly = true;
            objGrid.AllowUserToAddRows = false;
            objGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            TabPage objPage = new TabPage(p_strTitle);
            objPage.Controls.Add(objGrid);
            this.tabReports.TabPages.Add(objPage);
            return objGrid;
        }

        /// <summary>
        /// tabReports (Fill) is added before panelTop (Top) because docking lays out the last-added
        /// control first. The panel therefore takes the top strip and the tabs fill the rest.
        /// Swapping the two lets the tabs cover the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblPstFile = new System.Windows.Forms.Label();
            this.txtPstPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.tabReports = new System.Windows.Forms.TabControl();
            this.pageSummary = new System.Windows.Forms.TabPage();
            this.txtSummary = new System.Windows.Forms.TextBox();
            this.pagePieChart = new System.Windows.Forms.TabPage();
            this.pieChart = new System.Drawing.PieChart.PieChartControl();
            this.panelTop.SuspendLayout();
            this.tabReports.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackgroundImage = global::Outlook_Reporter.Properties.Resources.back;
            this.panelTop.Controls.Add(this.lblPstFile);
            this.panelTop.Controls.Add(this.txtPstPath);
            this.panelTop.Controls.Add(this.btnBrowse);
            this.panelTop.Controls.Add(this.btnScan);
            this.panelTop.Controls.Add(this.btnExport);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Size = new System.Drawing.Size(760, 48);
            // 
            // lblPstFile
            // 
            this.lblPstFile.AutoSize = true;
            this.lblPstFile.BackColor = System.Drawing.Color.Transparent;
            this.lblPstFile.Location = new System.Drawing.Point(12, 16);
            this.lblPstFile.Text = "PST file";
            // 
            // txtPstPath
            // 
            this.txtPstPath.BackColor = System.Drawing.Color.White;
            this.txtPstPath.Location = new System.Drawing.Point(70, 13);
            this.txtPstPath.ReadOnly = true;
            this.txtPstPath.Size = new System.Drawing.Size(420, 20);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(498, 11);
            this.btnBrowse.Size = new System.Drawing.Size(40, 24);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(550, 11);
            this.btnScan.Size = new System.Drawing.Size(78, 24);
            this.btnScan.Text = "Scan";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(636, 11);
            this.btnExport.Size = new System.Drawing.Size(78, 24);
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // tabReports
            // 
            this.tabReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabReports.TabPages.Add(this.pageSummary);
            this.gridSenders = AddGridPage("Top Senders");
            this.gridRecipients = AddGridPage("Top Recipients");
            this.gridAttachmentTypes = AddGridPage("Attachment Types");
            this.gridYearWise = AddGridPage("Year Wise");
            this.gridFolderWise = AddGridPage("Folder Wise");
            this.tabReports.TabPages.Add(this.pagePieChart);
            // 
            // pageSummary
            // 
            this.pageSummary.Controls.Add(this.txtSummary);
            this.pageSummary.Text = "Summary";
            this.txtSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSummary.Multiline = true;
            this.txtSummary.ReadOnly = true;
            // 
            // pagePieChart
            // 
            this.pagePieChart.Controls.Add(this.pieChart);
            this.pagePieChart.Text = "Attachment Sizes";
            this.pieChart.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // TabControl
            // 
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.tabReports);
            this.Controls.Add(this.panelTop);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Outlook Reporter";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.tabReports.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Variables

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblPstFile;
        private System.Windows.Forms.TextBox txtPstPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.TabControl tabReports;
        private System.Windows.Forms.TabPage pageSummary;
        private System.Windows.Forms.TextBox txtSummary;
        private System.Windows.Forms.TabPage pagePieChart;
        private System.Drawing.PieChart.PieChartControl pieChart;
        private System.Windows.Forms.DataGridView gridSenders;
        private System.Windows.Forms.DataGridView gridRecipients;
        private System.Windows.Forms.DataGridView gridAttachmentTypes;
        private System.Windows.Forms.DataGridView gridYearWise;
        private System.Windows.Forms.DataGridView gridFolderWise;

        #endregion

        #endregion
    }
}
