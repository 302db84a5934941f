/*
 * Exports up to five report tables to timestamped CSV files in a folder the user picks. The user
 * chooses a folder with the browse button, which stores it in a field and shows it in a read-only
 * box. The user then ticks report boxes and presses Export. The "All" box writes every table;
 * otherwise each ticked box writes its own table if that table exists. The tables are static
 * fields of TabControl that other code must fill before Export is pressed. A shared status flag
 * decides whether the form closes with a saved message or stays open with a no-data alert.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PrinoVex.Gadgets;
using log4net;
using Outlook_Reporter.Common;

namespace Outlook_Reporter
{
    public class ExportForm : System.Windows.Forms.Form
    {

        #region Constructor

        /// <summary>
        /// Builds the controls. Every checkbox starts checked, so an Export before any change takes
        /// the All path.
        /// </summary>
        public ExportForm()
        {
            this.InitializeComponent();
        }

        #endregion

        #region

        /// <summary>
        /// Holds the most recent folder dialog so it can be disposed when the next one replaces it.
        /// </summary>
        private FolderBrowserDialog objFolderObj;
        
        #endregion

        #region Variable

        /// <summary>
        /// Stays null until a folder is chosen, and Export refuses to run while it is null or
        /// empty. A cancelled dialog leaves the earlier choice in place.
        /// </summary>
        private string m_strDestPath;
        /// <summary>
        /// Set true after each file written and never cleared in this class, so it stays true for
        /// the rest of the form's life.
        /// </summary>
        private bool m_blnStatusFlag;
        
        #endregion

        #region Private Methods

        /// <summary>
        /// A choice is accepted only if the dialog returns something other than Cancel. The path
        /// goes both into the field Export reads and into the read-only text box, which can't be
        /// edited by hand.
        /// </summary>
        private void btnDest_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // A new dialog is created on every click, so it does not open at the last chosen
                // folder. The previous one is disposed first.
                if (objFolderObj != null)
                    objFolderObj.Dispose();
                objFolderObj = new FolderBrowserDialog();
                if (objFolderObj.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
                m_strDestPath = objFolderObj.SelectedPath;
                this.txtBxpathDest.Text = m_strDestPath;
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("btnDest_Click", ex.Message, ex);
            }
        }

        /// <summary>
        /// Disables both buttons while it runs. Every exit except a successful one enables them
        /// again; on success the form closes instead. Checks are made in order: first that a folder
        /// was chosen, then that at least one box is ticked, then which export path to take.
        /// </summary>
        private void btnExport_Click(System.Object sender, System.EventArgs e)
        {
            this.btnDest.Enabled = false;
            this.btnExport.Enabled = false;
            string strPath=null;           
            bool blnall = false;
            // One report writer is reused for every file written in this click.
            PrinoVex.Gadgets.CSVReport CSVReport1 = new CSVReport();            
            if (!string.IsNullOrEmpty(m_strDestPath))
            {
                if (ChkBoxAll.Checked || ChkBoxAttachment.Checked || chkBoxTopSender.Checked || chBoxYearWise.Checked || chBoxRecipient.Checked || chboxFolderWise.Checked)
                {
                    try
                    {
                        // All takes precedence: when it is checked the individual boxes are not
                        // read, so all five tables are written even if some were unticked by hand
                        // afterwards.
                        if (ChkBoxAll.Checked)
                        {
                            blnall = true;
                            try
                            {
                                try
                                {
                                    // The file name is the chosen folder, a report-name constant,
                                    // the current time formatted with date_format, and the CSV
                                    // extension, joined by plain concatenation with no separator
                                    // added here. The same scheme is used for all five reports.
                                    strPath = m_strDestPath + Constants.Database.Table_SenderReport + System.DateTime.Now.ToString(Constants.Database.date_format) + Constants.Database.ExtCsv;
                                    // Each table in the All path is written in its own try block.
                                    // If one write throws, it is logged and the remaining tables
                                    // are still attempted, and the status flag is set only for
                                    // writes that return normally.
                                    CSVReport1.CreateCSVfile(TabControl.f_objSenderDtTble, strPath,true);
                                    m_blnStatusFlag = true;
                                }
                                catch (Exception ex)
                                {
                                    ExceptionLogger.LogError("btnExport_Click Inner", ex.Message, ex);
                                }
                                strPath = null;
                                try
                                {
                                    strPath = m_strDestPath + Constants.Database.Table_ReceiverReport + System.DateTime.Now.ToString(Constants.Database.date_format) + Constants.Database.ExtCsv;
                                    CSVReport1.CreateCSVfile(TabControl.f_objRecipentDtTble, strPath,true);
                                    m_blnStatusFlag = true;
                                }
                                catch (Exception ex)
                                {
                                    ExceptionLogger.LogError("btnExport_Click Inner", ex.Message, ex);
                                }
                                strPath = null;
                                try
                                {
                                    strPath = m_strDestPath + Constants.Database.Table_AttachmentReport + System.DateTime.Now.ToString(Constants.Database.date_format) + Constants.Database.ExtCsv;
                                    CSVReport1.CreateCSVfile(TabControl.f_objDataTbleAttachType, strPath, true);
                                    m_blnStatusFlag = true;
                                }
                                catch (Exception ex)
                                {
                                    ExceptionLogger.LogError("btnExport_Click Inner", ex.Message, ex);
                                }
                                strPath = null;
                                try
                                {
                                    strPath = m_strDestPath + DefinedConstants.YEAR_WISE_DATASET + System.DateTime.Now.ToString(Constants.Database.date_format) + Constants.Database.ExtCsv;
                                    CSVReport1.CreateCSVfile(TabControl.f_dbTableYear, strPath, true);
                                    m_blnStatusFlag = true;
                                }
                                catch (Exception ex)
                                {
                                    ExceptionLogger.LogError("btnExport_Click Inner", ex.Message, ex);
                                }
                                strPath = null;
                                try
                                {
                                    //Writing Folder wise datatable to csv file
                                    strPath = m_strDestPath + DefinedConstants.FOLDER_WISE_DATASET + System.DateTime.Now.ToString(Constants.Database.date_format) + Constants.Database.ExtCsv;
                                    CSVReport1.CreateCSVfile(TabControl.f_dbTableFolderWise, strPath, true);
                                    m_blnStatusFlag = true;
                                }
                                catch (Exception ex)
                                {
                                    ExceptionLogger.LogError("btnExport_Click Inner", ex.Message, ex);
                                }
                            }
                            catch (Exception ex)
                            {
                                ExceptionLogger.LogError("btnExport_Click", ex.Message, ex);
                            }
                        }
                        // Runs only when All was not checked. Each report is written only if its
                        // box is ticked and its table is non-null, so a ticked report with no
                        // table is skipped quietly. The order here is attachment, sender,
                        // recipient, year, folder, which differs from the All path.
                        if (!blnall)
                        {
                            if (ChkBoxAttachment.Checked && TabControl.f_objDataTbleAttachType != null)
                            {
                                strPath = m_strDestPath + Constants.Database.Table_AttachmentReport + System.DateTime.Now.ToString(Constants.Database.date_format) + Constants.Database.ExtCsv;
                                // These writes share the outer try, so an exception here skips
                                // every later report in this block and goes to the outer catch.
                                CSVReport1.CreateCSVfile(TabControl.f_objDataTbleAttachType, strPath,true);
                                m_blnStatusFlag = true;
                            }
                            if (chkBoxTopSender.Checked &&  TabControl.f_objSenderDtTble != null)
                            {
                                strPath = m_strDestPath + Constants.Database.Table_SenderReport + System.DateTime.Now.ToString(Constants.Database.date_format) + Constants.Database.ExtCsv;
                                CSVReport1.CreateCSVfile(TabControl.f_objSenderDtTble, strPath,true );
                                m_blnStatusFlag = true;
                            }
                            if (chBoxRecipient.Checked && TabControl.f_objRecipentDtTble != null)
                            {
                                strPath = m_strDestPath + Constants.Database.Table_ReceiverReport + System.DateTime.Now.ToString(Constants.Database.date_format) + Constants.Database.ExtCsv;
                                CSVReport1.CreateCSVfile(TabControl.f_objRecipentDtTble, strPath, true);
                                m_blnStatusFlag = true;
                            }
                            if (chBoxYearWise.Checked && TabControl.f_dbTableYear != null)
                            {
                                strPath = m_strDestPath + DefinedConstants.YEAR_WISE_DATASET + System.DateTime.Now.ToString(Constants.Database.date_format) + Constants.Database.ExtCsv;
                                CSVReport1.CreateCSVfile(TabControl.f_dbTableYear, strPath,true);
                                m_blnStatusFlag = true;
                            }
                            if (chboxFolderWise.Checked && TabControl.f_dbTableFolderWise != null)
                            {
                                strPath = m_strDestPath + DefinedConstants.FOLDER_WISE_DATASET + System.DateTime.Now.ToString(Constants.Database.date_format) + Constants.Database.ExtCsv;
                                CSVReport1.CreateCSVfile(TabControl.f_dbTableFolderWise, strPath, true);
                                m_blnStatusFlag = true;
                            }
                        }

                        // On success the form closes. When no file was written, the no-data alert
                        // is shown and the buttons are re-enabled.
                        if (m_blnStatusFlag)
                        {
                            // The message is the saved-text constant, then the folder, then the
                            // in-path constant. Close ends the form right after the alert.
                            Util.ShowAlert(MessageClass.APPTITLE, DefinedConstants.CSV_FILE_SAVED + m_strDestPath + DefinedConstants.CSV_FILE_SAVED_IN_PATH);
                            Close();
                        }
                        else
                        {
                            PrinoVex.Gadgets.Util.ShowAlert(MessageClass.APPTITLE, DefinedConstants.NO_DATA_TO_EXPORT);
                            this.btnDest.Enabled = true;
                            this.btnExport.Enabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached by exceptions from the individual path or the alert and close.
                        // It logs the error, shows the raw exception message and lets the user try
                        // again.
                        ExceptionLogger.LogError("btnExport_Click", ex.Message, ex);
                        PrinoVex.Gadgets.Util.ShowAlert(MessageClass.APPTITLE, ex.Message);
                        this.btnDest.Enabled = true;
                        this.btnExport.Enabled = true;
                    }
                }
                else
                {
                    // Reached when a folder is set but no box is ticked. It shows the same no-data
                    // alert as an empty result.
                    PrinoVex.Gadgets.Util.ShowAlert(MessageClass.APPTITLE, DefinedConstants.NO_DATA_TO_EXPORT);
                    this.btnDest.Enabled = true;
                    this.btnExport.Enabled = true;
                }
            }
            else
            {
                // Reached when no folder has been chosen yet. It shows the same no-data alert
                // rather than a separate message.
                PrinoVex.Gadgets.Util.ShowAlert(MessageClass.APPTITLE, DefinedConstants.NO_DATA_TO_EXPORT);
                this.btnDest.Enabled = true;
                this.btnExport.Enabled = true;
            }
        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
        }

        private void ChkBoxAttachment_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void chkBoxTopSender_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void chBoxRecipient_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void chBoxYearWise_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void chboxFolderWise_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Mirrors the All box onto the five report boxes: ticking All ticks them all, and
        /// unticking All clears them all. The single-box handlers are empty, so clearing one report
        /// box by hand does not untick All.
        /// </summary>
        private void ChkBoxAll_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (ChkBoxAll.Checked)
                {
                    // Assigning the value All already has does not raise CheckedChanged again, so
                    // this handler does not re-enter itself.
                    this.ChkBoxAll.Checked = true;
                    this.chkBoxTopSender.Checked = true;
                    this.ChkBoxAttachment.Checked = true;
                    this.chBoxRecipient.Checked = true;
                    this.chBoxYearWise.Checked = true;
                    this.chboxFolderWise.Checked = true;
                }
                else
                {
                    this.ChkBoxAll.Checked = false;
                    this.ChkBoxAttachment.Checked = false;
                    this.chkBoxTopSender.Checked = false;
                    this.chBoxRecipient.Checked = false;
                    this.chBoxYearWise.Checked = false;
                    this.chboxFolderWise.Checked = false;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("ChkBoxAll_CheckedChanged", ex.Message, ex);
            }
        }

        #endregion

        #region Methods

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>  
        protected override void Dispose(bool disposing)
        {
            // Base Form disposal releases the child controls. The components container is disposed
            // only on an explicit dispose and only when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        ///Method required was for Designer support - do not modify 
        ///the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
            this.folderBrowserDialogCSV = new System.Windows.Forms.FolderBrowserDialog();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.panelFeilSelector = new System.Windows.Forms.Panel();
            this.gruupBoxSelection = new System.Windows.Forms.GroupBox();
            this.chboxFolderWise = new System.Windows.Forms.CheckBox();
            this.chBoxYearWise = new System.Windows.Forms.CheckBox();
            this.chBoxRecipient = new System.Windows.Forms.CheckBox();
            this.chkBoxTopSender = new System.Windows.Forms.CheckBox();
            this.ChkBoxAttachment = new System.Windows.Forms.CheckBox();
            this.ChkBoxAll = new System.Windows.Forms.CheckBox();
            this.panelpathSelector = new System.Windows.Forms.Panel();
            this.txtBxpathDest = new System.Windows.Forms.TextBox();
            this.lblefileSelect = new System.Windows.Forms.Label();
            this.btnDest = new System.Windows.Forms.Button();
            this.tableLayoutMain.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelFeilSelector.SuspendLayout();
            this.gruupBoxSelection.SuspendLayout();
            this.panelpathSelector.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.BackgroundImage = global::Outlook_Reporter.Properties.Resources.back;
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.panelBottom, 0, 2);
            this.tableLayoutMain.Controls.Add(this.panelFeilSelector, 0, 1);
            this.tableLayoutMain.Controls.Add(this.panelpathSelector, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.85714F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.85714F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutMain.Size = new System.Drawing.Size(596, 239);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // panelBottom
            // 
            this.panelBottom.BackgroundImage = global::Outlook_Reporter.Properties.Resources.back3;
            this.panelBottom.Controls.Add(this.btnExport);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 204);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(596, 35);
            this.panelBottom.TabIndex = 2;
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(257, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(78, 26);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // panelFeilSelector
            // 
            this.panelFeilSelector.BackgroundImage = global::Outlook_Reporter.Properties.Resources.back;
            this.panelFeilSelector.Controls.Add(this.gruupBoxSelection);
            this.panelFeilSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFeilSelector.Location = new System.Drawing.Point(0, 102);
            this.panelFeilSelector.Margin = new System.Windows.Forms.Padding(0);
            this.panelFeilSelector.Name = "panelFeilSelector";
            this.panelFeilSelector.Size = new System.Drawing.Size(596, 102);
            this.panelFeilSelector.TabIndex = 1;
            // 
            // gruupBoxSelection
            // 
            this.gruupBoxSelection.BackgroundImage = global::Outlook_Reporter.Properties.Resources.back;
            this.gruupBoxSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.gruupBoxSelection.Controls.Add(this.chboxFolderWise);
            this.gruupBoxSelection.Controls.Add(this.chBoxYearWise);
            this.gruupBoxSelection.Controls.Add(this.chBoxRecipient);
            this.gruupBoxSelection.Controls.Add(this.chkBoxTopSender);
            this.gruupBoxSelection.Controls.Add(this.ChkBoxAttachment);
            this.gruupBoxSelection.Controls.Add(this.ChkBoxAll);
            this.gruupBoxSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gruupBoxSelection.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gruupBoxSelection.Location = new System.Drawing.Point(0, 0);
            this.gruupBoxSelection.Name = "gruupBoxSelection";
            this.gruupBoxSelection.Size = new System.Drawing.Size(596, 102);
            this.gruupBoxSelection.TabIndex = 0;
            this.gruupBoxSelection.TabStop = false;
            this.gruupBoxSelection.Text = "CSV File to Export";
            // 
            // chboxFolderWise
            // 
            this.chboxFolderWise.AutoSize = true;
            this.chboxFolderWise.BackColor = System.Drawing.Color.Transparent;
            this.chboxFolderWise.Checked = true;
            this.chboxFolderWise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chboxFolderWise.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chboxFolderWise.Location = new System.Drawing.Point(174, 64);
            this.chboxFolderWise.Name = "chboxFolderWise";
            this.chboxFolderWise.Size = new System.Drawing.Size(89, 18);
            this.chboxFolderWise.TabIndex = 5;
            this.chboxFolderWise.Text = "Folder Wise";
            this.chboxFolderWise.UseVisualStyleBackColor = false;
            this.chboxFolderWise.CheckedChanged += new System.EventHandler(this.chboxFolderWise_CheckedChanged);
            // 
            // chBoxYearWise
            // 
            this.chBoxYearWise.AutoSize = true;
            this.chBoxYearWise.BackColor = System.Drawing.Color.Transparent;
            this.chBoxYearWise.Checked = true;
            this.chBoxYearWise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxYearWise.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chBoxYearWise.Location = new System.Drawing.Point(28, 65);
            this.chBoxYearWise.Name = "chBoxYearWise";
            this.chBoxYearWise.Size = new System.Drawing.Size(81, 18);
            this.chBoxYearWise.TabIndex = 4;
            this.chBoxYearWise.Text = "Year Wise";
            this.chBoxYearWise.UseVisualStyleBackColor = false;
            this.chBoxYearWise.CheckedChanged += new System.EventHandler(this.chBoxYearWise_CheckedChanged);
            // 
            // chBoxRecipient
            // 
            this.chBoxRecipient.AutoSize = true;
            this.chBoxRecipient.BackColor = System.Drawing.Color.Transparent;
            this.chBoxRecipient.Checked = true;
            this.chBoxRecipient.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxRecipient.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chBoxRecipient.Location = new System.Drawing.Point(468, 33);
            this.chBoxRecipient.Name = "chBoxRecipient";
            this.chBoxRecipient.Size = new System.Drawing.Size(102, 18);
            this.chBoxRecipient.TabIndex = 3;
            this.chBoxRecipient.Text = "Top Ten Recipients";
            this.chBoxRecipient.UseVisualStyleBackColor = false;
            this.chBoxRecipient.CheckedChanged += new System.EventHandler(this.chBoxRecipient_CheckedChanged);
            // 
            // chkBoxTopSender
            // 
            this.chkBoxTopSender.AutoSize = true;
            this.chkBoxTopSender.BackColor = System.Drawing.Color.Transparent;
            this.chkBoxTopSender.Checked = true;
            this.chkBoxTopSender.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxTopSender.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxTopSender.Location = new System.Drawing.Point(337, 33);
            this.chkBoxTopSender.Name = "chkBoxTopSender";
            this.chkBoxTopSender.Size = new System.Drawing.Size(91, 18);
            this.chkBoxTopSender.TabIndex = 2;
            this.chkBoxTopSender.Text = "Top Ten Sender";
            this.chkBoxTopSender.UseVisualStyleBackColor = false;
            this.chkBoxTopSender.CheckedChanged += new System.EventHandler(this.chkBoxTopSender_CheckedChanged);
            // 
            // ChkBoxAttachment
            // 
            this.ChkBoxAttachment.AutoSize = true;
            this.ChkBoxAttachment.BackColor = System.Drawing.Color.Transparent;
            this.ChkBoxAttachment.Checked = true;
            this.ChkBoxAttachment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkBoxAttachment.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkBoxAttachment.Location = new System.Drawing.Point(174, 33);
            this.ChkBoxAttachment.Name = "ChkBoxAttachment";
            this.ChkBoxAttachment.Size = new System.Drawing.Size(122, 18);
            this.ChkBoxAttachment.TabIndex = 1;
            this.ChkBoxAttachment.Text = "Attachment Report";
            this.ChkBoxAttachment.UseVisualStyleBackColor = false;
            this.ChkBoxAttachment.CheckedChanged += new System.EventHandler(this.ChkBoxAttachment_CheckedChanged);
            // 
            // ChkBoxAll
            // 
            this.ChkBoxAll.AutoSize = true;
            this.ChkBoxAll.BackColor = System.Drawing.Color.Transparent;
            this.ChkBoxAll.Checked = true;
            this.ChkBoxAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkBoxAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkBoxAll.Location = new System.Drawing.Point(28, 33);
            this.ChkBoxAll.Name = "ChkBoxAll";
            this.ChkBoxAll.Size = new System.Drawing.Size(38, 18);
            this.ChkBoxAll.TabIndex = 0;
            this.ChkBoxAll.Text = "All";
            this.ChkBoxAll.UseVisualStyleBackColor = false;
            this.ChkBoxAll.CheckedChanged += new System.EventHandler(this.ChkBoxAll_CheckedChanged);
            // 
            // panelpathSelector
            // 
            this.panelpathSelector.BackgroundImage = global::Outlook_Reporter.Properties.Resources.back;
            this.panelpathSelector.Controls.Add(this.txtBxpathDest);
            this.panelpathSelector.Controls.Add(this.lblefileSelect);
            this.panelpathSelector.Controls.Add(this.btnDest);
            this.panelpathSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelpathSelector.Location = new System.Drawing.Point(0, 0);
            this.panelpathSelector.Margin = new System.Windows.Forms.Padding(0);
            this.panelpathSelector.Name = "panelpathSelector";
            this.panelpathSelector.Size = new System.Drawing.Size(596, 102);
            this.panelpathSelector.TabIndex = 0;
            // 
            // txtBxpathDest
            // 
            this.txtBxpathDest.BackColor = System.Drawing.Color.White;
            this.txtBxpathDest.Location = new System.Drawing.Point(15, 45);
            this.txtBxpathDest.Name = "txtBxpathDest";
            this.txtBxpathDest.ReadOnly = true;
            this.txtBxpathDest.Size = new System.Drawing.Size(420, 20);
            this.txtBxpathDest.TabIndex = 2;
            // 
            // lblefileSelect
            // 
            this.lblefileSelect.AutoSize = true;
            this.lblefileSelect.BackColor = System.Drawing.Color.Transparent;
            this.lblefileSelect.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblefileSelect.Location = new System.Drawing.Point(12, 9);
            this.lblefileSelect.Name = "lblefileSelect";
            this.lblefileSelect.Size = new System.Drawing.Size(184, 14);
            this.lblefileSelect.TabIndex = 1;
            this.lblefileSelect.Text = "Select destination path to export";
            // 
            // btnDest
            // 
            this.btnDest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDest.Location = new System.Drawing.Point(454, 43);
            this.btnDest.Name = "btnDest";
            this.btnDest.Size = new System.Drawing.Size(64, 23);
            this.btnDest.TabIndex = 0;
            this.btnDest.Tag = "btn_Domino";
            this.btnDest.Text = "...";
            this.btnDest.UseVisualStyleBackColor = true;
            this.btnDest.Click += new System.EventHandler(this.btnDest_Click);
            // 
            // ExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 239);
            this.Controls.Add(this.tableLayoutMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report Management";
            this.tableLayoutMain.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelFeilSelector.ResumeLayout(false);
            this.gruupBoxSelection.ResumeLayout(false);
            this.gruupBoxSelection.PerformLayout();
            this.panelpathSelector.ResumeLayout(false);
            this.panelpathSelector.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Variables

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A single column with three rows sized by percent, 3/7, 3/7 and 1/7. Over the 239-pixel
        /// client height this gives 102, 102 and 35 pixels for the path row, the checkbox row and
        /// the Export row.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelFeilSelector;
        private System.Windows.Forms.Panel panelpathSelector;
        /// <summary>
        /// Read-only, so it only shows what btnDest_Click stored; Export reads the field, not this
        /// box.
        /// </summary>
        private System.Windows.Forms.TextBox txtBxpathDest;
        private System.Windows.Forms.Label lblefileSelect;
        /// <summary>
        /// Disabled for the whole export, together with btnExport, so the folder cannot change
        /// while files are being written.
        /// </summary>
        private System.Windows.Forms.Button btnDest;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox gruupBoxSelection;
        private System.Windows.Forms.CheckBox chboxFolderWise;
        private System.Windows.Forms.CheckBox chBoxYearWise;
        private System.Windows.Forms.CheckBox chBoxRecipient;
        private System.Windows.Forms.CheckBox chkBoxTopSender;
        private System.Windows.Forms.CheckBox ChkBoxAttachment;
        /// <summary>
        /// Its CheckedChanged handler drives the other five boxes; it starts checked like them.
        /// </summary>
        private System.Windows.Forms.CheckBox ChkBoxAll;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogCSV;

        #endregion

        #endregion
    }
}
