/*
 * Settings dialog that fills its controls from a freshly loaded ConfigParams on Load and, when OK
 * or the email button is pressed, copies them back into a new ConfigParams and persists it. The
 * first tab holds the name rule, destination folder, counter, file-exists and remove-character
 * options, with a radio pair that swaps between a rename group and an email group. The second tab
 * edits a grid of variables, and each grid row carries its VariableInfo object in Tag. One context
 * menu inserts placeholders into either the name rule or the destination folder. The menuCase
 * field records which of the two boxes the next click fills, so it must be set before the menu is
 * shown. In this form, SaveConfig is the only place that writes settings, and it returns null when
 * writing fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;

namespace ExtRen
{
    /// <summary>
    /// Modal-style form: AcceptButton is OK and CancelButton is Cancel, so Enter and Esc map to
    /// those two buttons.
    /// </summary>
    public class Config : Form
    {
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button BActivate;
        private System.Windows.Forms.TabControl tabc;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.LinkLabel lkMay;
        private System.Windows.Forms.LinkLabel lkAt;
        private System.Windows.Forms.Label lAppNameV;
        private System.Windows.Forms.TabPage tabName;
        private System.Windows.Forms.Button btNewName;
        private System.Windows.Forms.TextBox tbNewName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabVariables;
        private System.Windows.Forms.Button btAddVar;
        /// <summary>
        /// Grid rows are built only in code, since user add and delete are disabled. Every row's
        /// Tag holds the VariableInfo shown in its four read-only cells, and other methods cast Tag
        /// back to read or edit that object.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvVars;
        private System.Windows.Forms.GroupBox gbSearchVariable;
        private System.Windows.Forms.RadioButton rbSearch3;
        private System.Windows.Forms.RadioButton rbSearch2;
        private System.Windows.Forms.RadioButton rbSearch1;
        private System.Windows.Forms.TextBox tbEndDelimiter;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbStartDelimiter;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btRemVar;
        private System.Windows.Forms.TextBox tbVarName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ContextMenuStrip ctxMenuStripPerc;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTime;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWS;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUser;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuOrigName;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCounter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown udCounter;
        private System.Windows.Forms.GroupBox gbFileExists;
        private System.Windows.Forms.RadioButton rbFile2;
        private System.Windows.Forms.RadioButton rbFile1;
        private System.Windows.Forms.NumericUpDown udAutonumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btEmail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbLang;
        private System.Windows.Forms.CheckBox cbDeleteFile;
        private System.Windows.Forms.GroupBox gbRename;
        private System.Windows.Forms.Button btFolder;
        private System.Windows.Forms.TextBox tbDestFolder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbRenameFiles;
        private System.Windows.Forms.RadioButton rbEmailFiles;
        private System.Windows.Forms.GroupBox gbSendEmail;
        private System.Windows.Forms.Button btFolderName;
        private System.Windows.Forms.Label LAppVers;
        private System.Windows.Forms.TextBox tbRemoveChar;
        private System.Windows.Forms.CheckBox cbRemoveChar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVarName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSearch;
        /// <summary>
        /// Owns the context menu created with it in InitializeComponent, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Config()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a ConfigParams entirely from the current control values rather than editing the
        /// loaded one. Any field ConfigParams has that no control maps to keeps its default. Flags
        /// are stored as 1 or 0, and replaceDestination is true only when rbFile1 is checked.
        /// </summary>
        private ConfigParams SaveConfig()
        {
            ConfigParams config = new ConfigParams();

            // Hands the grid itself to ConfigParams, which reads the variable list from it.
            config.SetVariables(dgvVars);
            config.ruleNewName = this.tbNewName.Text;
            config.destinationFolder = this.tbDestFolder.Text;
            config.counterNewName = (int)this.udCounter.Value;
            if (this.rbFile1.Checked)
                config.replaceDestination = true;
            else
                config.replaceDestination = false;
            // Stores the raw combo index, which is -1 when no language is selected.
            config.language = this.cbLang.SelectedIndex;
            config.autonumber = (int)this.udAutonumber.Value;
            config.deleteFile = this.cbDeleteFile.Checked ? 1 : 0;
            config.enableEmail = this.rbEmailFiles.Checked ? 1 : 0;

            // Left and Top are the form's screen position at save time. They are written
            // separately by WritePoss once the XML save has succeeded.
            config.posX = Left;
            config.posY = Top;
            config.bRemoveChar = this.cbRemoveChar.Checked ? 1 : 0;
            // Only the first character of the text box is kept: typing "_-" stores '_'. An empty
            // box leaves removeChar at the ConfigParams default.
            if (this.tbRemoveChar.Text.Length > 0)
                config.removeChar = this.tbRemoveChar.Text[0];

            // A failed save shows its message and returns null: nothing was saved.
            try { config.SaveXml(); }
            catch (Exception except)
            {
                MessageBox.Show(new ForeWnd(), except.Message, Properties.Resources.pluginTitle);
                return null;
            }
            config.WritePoss();

            return config;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Settings are persisted only through OK or the email button. Cancel and the window
            // close button discard changes. A failed save keeps the dialog open.
            if (SaveConfig() != null)
                Close();
        }

        /// <summary>
        /// Get the version string for the application.
        /// </summary>
        public static string GetVersion()
        {
            try
            {
                return Assembly.GetEntryAssembly().GetName().Version.ToString(3);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the saved settings and pushes each one into its control, overwriting the designer
        /// defaults such as rbFile1, rbSearch1 and cbDeleteFile being checked.
        /// </summary>
        private void Config_Load(object sender, System.EventArgs e)
        {
            ConfigParams efpConfig = new ConfigParams();

            lAppNameV.Text = Properties.Resources.pluginTitle;

            string sVers = Config.GetVersion();
            if (sVers.Length > 0)
            {
                LAppVers.Text = "v. " + sVers;
            }
            else
            {
                LAppVers.Text = " ";
            }
            efpConfig.LoadXml();

            this.tbNewName.Text = efpConfig.ruleNewName;
            this.tbDestFolder.Text = efpConfig.destinationFolder;
            // NumericUpDown throws if the stored counter lies outside the control's
            // Minimum–Maximum range, and the same holds for the autonumber value below.
            this.udCounter.Value = efpConfig.counterNewName;
            if (efpConfig.replaceDestination)
            {
                rbFile1.Checked = true;
            }
            else
            {
                rbFile2.Checked = true;
            }
            this.udAutonumber.Value = efpConfig.autonumber;
            this.cbDeleteFile.Checked = efpConfig.deleteFile == 1;
            cbRemoveChar.Checked = efpConfig.bRemoveChar == 1;
            tbRemoveChar.Text = efpConfig.removeChar.ToString();
            tbRemoveChar.Enabled = cbRemoveChar.Checked;
            // Setting these radio buttons fires their CheckedChanged handlers, which call
            // EnableEmail. Neither handler reads its own Checked state, so both groups' visibility
            // follows whichever handler runs last.
            rbEmailFiles.Checked = efpConfig.enableEmail == 1;
            rbRenameFiles.Checked = efpConfig.enableEmail != 1;

            foreach (VariableInfo info in efpConfig.variables)
            {
                // Rows.Add() returns the new row's index, which is used to fetch that row so its
                // cells and Tag can be filled.
                DataGridViewRow row = dgvVars.Rows[dgvVars.Rows.Add()];
                row.Cells[0].Value = info.Name;
                row.Cells[1].Value = info.StartDelimiter;
                row.Cells[2].Value = info.EndDelimiter;
                row.Cells[3].Value = GetSearchName(info.SearchVar);
                row.Tag = info;

            }

            if (Program.languages != null)
            {
                foreach (Language lang in Program.languages)
                {
                    cbLang.Items.Add(lang);
                }
                // A saved index beyond the loaded languages leaves the combo unselected. The value
                // -1 selects index 1 instead, or index 0 when only one language is loaded.
                if (cbLang.Items.Count > 0 && efpConfig.language < cbLang.Items.Count)
                {
                    if (efpConfig.language != -1)
                    {
                        cbLang.SelectedIndex = efpConfig.language;
                    }
                    else
                    {
                        cbLang.SelectedIndex = Math.Min(1, cbLang.Items.Count - 1);
                    }
                }
            }

            BActivate.Visible = true;
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void Config_Paint(object sender, PaintEventArgs e)
        {
            // The diagonal gradient runs from white at the top-left to the form's BackColor at the
            // bottom-right. The brush is disposed after each paint.
            using (Brush custBrush = new LinearGradientBrush(this.ClientRectangle, Color.White, this.BackColor, LinearGradientMode.ForwardDiagonal))
                e.Graphics.FillRectangle(custBrush, ClientRectangle);
        }

        /// <summary>
        /// Builds a path by appending a fixed subfolder name to the machine-wide common application
        /// data folder.
        /// </summary>
        private string GetMayDir()
        {
            string sMayDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            sMayDir.TrimEnd(new char[] { '\\' });
            sMayDir += @"\MAYComputer";
            return sMayDir;
        }

        /// <summary>
        /// Looks for an executable beside the entry assembly. A missing file shows a resource
        /// message, while an error when starting it is swallowed with no feedback.
        /// </summary>
        private void BActivate_Click(object sender, EventArgs e)
        {
            // executar licman
            string filePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location).TrimEnd(new char[] { '\\' });
            string licManPath = filePath + @"\LicMan.exe";
            if (!File.Exists(licManPath))
            {
                string s = Properties.Resources.LicManMissing;
                ShowMessage(s);
            }
            else
                try
                {
                    Process.Start(licManPath);
                }
                catch { }
        }

        /// <summary>
        /// Unlike the other messages in this form, this one is shown without an owner window.
        /// </summary>
        static DialogResult ShowMessage(string text)
        {
            return MessageBox.Show(text, Properties.Resources.pluginTitle);
        }

        private void rbSplitDelimiters_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void lkAt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (lkAt.Text.ToLower().IndexOf("http://") >= 0)
                {
                    Process.Start(lkAt.Text);
                }
                else
                {
                    Process.Start("http://" + lkAt.Text);
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(new ForeWnd(), except.Message, Properties.Resources.pluginTitle);
            }
        }

        private void lkMay_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Same pattern as the other link, but with "mailto:", so plain link text opens the
                // default mail handler.
                if (lkMay.Text.ToLower().IndexOf("mailto:") >= 0)
                {
                    Process.Start(lkMay.Text);
                }
                else
                {
                    Process.Start("mailto:" + lkMay.Text);
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(new ForeWnd(), except.Message, Properties.Resources.pluginTitle);
            }
        }

        /// <summary>
        /// Checks name, start delimiter and end delimiter in that order and stops at the first that
        /// is blank after trimming, moving focus there. Whitespace-only input fails, but text that
        /// passes is stored untrimmed by the caller.
        /// </summary>
        private bool ValidateVar()
        {
            if (tbVarName.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.INVALID_VAR_NAME);
                tbVarName.Focus();
                return false;
            }
            if (tbStartDelimiter.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.INVALID_DELIMITER_START);
                tbStartDelimiter.Focus();
                return false;
            }
            if (tbEndDelimiter.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.INVALID_DELIMITER_END);
                tbEndDelimiter.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The match ignores case, so "Inv" finds a row named "INV". Returns that row's index, or
        /// -1 when no row matches.
        /// </summary>
        private int GetVariableLine(string varName)
        {
            foreach (DataGridViewRow row in dgvVars.Rows)
            {
                VariableInfo info = (VariableInfo)row.Tag;
                if (varName.ToLower() == info.Name.ToLower())
                {
                    return row.Index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Any SearchVariable value other than the three tested gets the first-page label.
        /// </summary>
        private string GetSearchName(SearchVariable searchValue)
        {
            if (searchValue == SearchVariable.AllPages)
            {
                return Properties.Resources.SEARCH_ALLPAGES;
            }
            else if (searchValue == SearchVariable.FirstPage)
            {
                return Properties.Resources.SEARCH_FIRSTPAGE;
            }
            else if (searchValue == SearchVariable.LastPage)
            {
                return Properties.Resources.SEARCH_LASTPAGE;
            }
            else
                return Properties.Resources.SEARCH_FIRSTPAGE;
        }

        /// <summary>
        /// Adds a new variable, or updates the existing row whose name matches ignoring case. A new
        /// variable's name is stored upper-cased, so "inv" becomes "INV". Updating an existing row
        /// writes the name exactly as typed into both the VariableInfo and the grid cell.
        /// </summary>
        private void btAddVar_Click(object sender, EventArgs e)
        {
            if (!ValidateVar())
                return;

            int varLine = GetVariableLine(this.tbVarName.Text);
            if (varLine == -1)
            {
                VariableInfo info = new VariableInfo();
                info.Name = this.tbVarName.Text.ToUpper();
                info.StartDelimiter = tbStartDelimiter.Text;
                info.EndDelimiter = tbEndDelimiter.Text;
                // rbSearch1 maps to FirstPage and rbSearch2 to AllPages. Any other state, meaning
                // rbSearch3, maps to LastPage.
                info.SearchVar = (rbSearch1.Checked ? SearchVariable.FirstPage : (rbSearch2.Checked ? SearchVariable.AllPages : SearchVariable.LastPage));

                DataGridViewRow row = dgvVars.Rows[dgvVars.Rows.Add()];
                row.Cells[0].Value = info.Name;
                row.Cells[1].Value = info.StartDelimiter;
                row.Cells[2].Value = info.EndDelimiter;
                row.Cells[3].Value = GetSearchName(info.SearchVar);
                row.Tag = info;
            }
            else
            {
                DataGridViewRow row = dgvVars.Rows[varLine];
                VariableInfo info = (VariableInfo)row.Tag;
                info.Name = tbVarName.Text;
                info.StartDelimiter = tbStartDelimiter.Text;
                info.EndDelimiter = tbEndDelimiter.Text;
                info.SearchVar = (rbSearch1.Checked ? SearchVariable.FirstPage : (rbSearch2.Checked ? SearchVariable.AllPages : SearchVariable.LastPage));
                row.Cells[0].Value = info.Name;
                row.Cells[1].Value = info.StartDelimiter;
                row.Cells[2].Value = info.EndDelimiter;
                row.Cells[3].Value = GetSearchName(info.SearchVar);
            }
        }

        /// <summary>
        /// Removes the selected rows, then deletes the variable's placeholder from the name rule,
        /// using the name box text rather than the removed rows' names.
        /// </summary>
        private void btRemVar_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            string deleteString = tbVarName.Text;
            // Selected rows are copied into a list first because removing rows while enumerating
            // SelectedRows would change that collection mid-loop.
            foreach (DataGridViewRow r in dgvVars.SelectedRows)
            {
                rows.Add(r);
            }
            foreach (DataGridViewRow r in rows)
            {
                dgvVars.Rows.Remove(r);
            }

            // string.Replace is case-sensitive. With "INV" in the name box, "%INV%" is removed but
            // "%inv%" is left in the rule.
            tbNewName.Text = tbNewName.Text.Replace("%" + deleteString + "%", "");
        }

        /// <summary>
        /// 1 sends menu clicks to tbNewName and 2 to tbDestFolder. Any other value makes clicks do
        /// nothing.
        /// </summary>
        int menuCase = 1;

        /// <summary>
        /// The point is a position in the form's client area and becomes the menu's top-right
        /// anchor, because the menu opens below and to the left of it.
        /// </summary>
        private void ShowVariableMenu(int right, int bottom)
        {
            // The first six items are the designer's fixed entries. Everything after them (the
            // separator and variable entries from the last opening) is dropped so that repeated
            // openings do not accumulate duplicates.
            while (ctxMenuStripPerc.Items.Count > 6)
            {
                ctxMenuStripPerc.Items.RemoveAt(6);
            }
            System.Windows.Forms.ToolStripSeparator separator = new System.Windows.Forms.ToolStripSeparator();
            // The separator is added whenever the grid holds a variable.
            if (dgvVars.Rows.Count > 0)
            {
                ctxMenuStripPerc.Items.Add(separator);
            }
            foreach (DataGridViewRow row in dgvVars.Rows)
            {
                VariableInfo d = (VariableInfo)row.Tag;
                // The entry text is whatever VariableInfo.ToString returns. That text is inserted
                // as-is by ItemClicked.
                ctxMenuStripPerc.Items.Add(d.ToString());
            }

            Point location = new Point(right, bottom);
            ctxMenuStripPerc.Show(PointToScreen(location), ToolStripDropDownDirection.BelowLeft);
        }

        private void btNewName_Click(object sender, EventArgs e)
        {
            menuCase = 1;
            ShowVariableMenu(btNewName.Right, btNewName.Bottom);
        }

        private void ctxMenuStripPerc_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The clicked item's text replaces the current selection, or is inserted at the caret, in
        /// the box chosen by menuCase. Focus then moves back to that box.
        /// </summary>
        private void ctxMenuStripPerc_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (menuCase == 1)
            {
                this.tbNewName.SelectedText = e.ClickedItem.Text;
                tbNewName.Focus();
            }
            else if (menuCase == 2)
            {
                this.tbDestFolder.SelectedText = e.ClickedItem.Text;
                tbDestFolder.Focus();
            }
        }

        /// <summary>
        /// Copies the first selected row's variable into the editing fields so that pressing add
        /// updates it. A SearchVar outside the three handled values leaves the radio buttons
        /// unchanged.
        /// </summary>
        private void dgvVars_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvVars.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvVars.SelectedRows[0];
                VariableInfo info = (VariableInfo)row.Tag;
                if (info != null)
                {
                    this.tbVarName.Text = info.Name;
                    this.tbStartDelimiter.Text = info.StartDelimiter;
                    this.tbEndDelimiter.Text = info.EndDelimiter;
                    if (info.SearchVar == SearchVariable.AllPages)
                    {
                        this.rbSearch2.Checked = true;
                    }
                    else if (info.SearchVar == SearchVariable.FirstPage)
                    {
                        this.rbSearch1.Checked = true;
                    }
                    else if (info.SearchVar == SearchVariable.LastPage)
                    {
                        this.rbSearch3.Checked = true;
                    }
                }
            }
        }

        private void dgvVars_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvVars_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void udCounter_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the settings first and aborts if that fails. The settings stay saved even when the
        /// launch below fails, and the dialog remains open in either case.
        /// </summary>
        private void btEmail_Click(object sender, EventArgs e)
        {
            ConfigParams config = SaveConfig();
            if (config == null)
                return;
            string tempXml = Program.CreateTempXml(config);
            string file = Program.GetEMailPath();
            // Passes this form's window handle, an empty file list, the temporary XML path and the
            // profiles folder from the just-saved config.
            string arg = Program.GetEMailArguments(true, this.Handle, new List<string>(), tempXml, config.profilesFolder);
            ProcessStartInfo psi = new ProcessStartInfo(file, arg);
            // With UseShellExecute off, the path must name an executable file directly rather than
            // a document or a URL.
            psi.UseShellExecute = false;
            try
            {
                Process.Start(psi);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        private void tabName_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Exactly one of the two group boxes is visible after each call.
        /// </summary>
        private void EnableEmail(bool bEnable)
        {
            if (bEnable)
            {
                gbSendEmail.Visible = true;
                gbRename.Visible = false;
            }
            else
            {
                gbSendEmail.Visible = false;
                gbRename.Visible = true;
            }
        }

        private void cbEnableEmail_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The picker starts at the current destination only when that folder exists. A blank or
        /// missing path opens it at its default location.
        /// </summary>
        private void btFolder_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (this.tbDestFolder.Text != null)
                if (this.tbDestFolder.Text.Trim().Length > 0)
                {
                    if (System.IO.Directory.Exists(this.tbDestFolder.Text))
                        fbd.SelectedPath = this.tbDestFolder.Text;
                }
            fbd.ShowNewFolderButton = true;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                this.tbDestFolder.Text = fbd.SelectedPath;
            }
            fbd.Dispose();
        }

        private void rbRenameFiles_CheckedChanged(object sender, EventArgs e)
        {
            EnableEmail(false);
        }

        private void rbEmailFiles_CheckedChanged(object sender, EventArgs e)
        {
            EnableEmail(true);
        }

        private void btFolderName_Click(object sender, EventArgs e)
        {
            menuCase = 2;
            // btFolderName sits inside gbRename, so its Right and Bottom are relative to the group
            // box. Adding the group box's Left and Top shifts the anchor by one container level.
            ShowVariableMenu(btFolderName.Right + gbRename.Left, btFolderName.Bottom + gbRename.Top);
        }

        private void cbDeleteFile_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the character box usable only while removal is enabled. Config_Load applies the
        /// same rule after loading.
        /// </summary>
        private void cbRemoveChar_CheckedChanged(object sender, EventArgs e)
        {
            tbRemoveChar.Enabled = cbRemoveChar.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: most sizes, positions and texts come from the form's resources through
        /// ApplyResources. Layout is suspended while controls are built and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config));
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.BActivate = new System.Windows.Forms.Button();
            this.tabc = new System.Windows.Forms.TabControl();
            this.tabName = new System.Windows.Forms.TabPage();
            this.tbRemoveChar = new System.Windows.Forms.TextBox();
            this.cbRemoveChar = new System.Windows.Forms.CheckBox();
            this.gbRename = new System.Windows.Forms.GroupBox();
            this.btFolderName = new System.Windows.Forms.Button();
            this.btFolder = new System.Windows.Forms.Button();
            this.tbDestFolder = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rbRenameFiles = new System.Windows.Forms.RadioButton();
            this.rbEmailFiles = new System.Windows.Forms.RadioButton();
            this.gbFileExists = new System.Windows.Forms.GroupBox();
            this.udAutonumber = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.rbFile2 = new System.Windows.Forms.RadioButton();
            this.rbFile1 = new System.Windows.Forms.RadioButton();
            this.udCounter = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btNewName = new System.Windows.Forms.Button();
            this.tbNewName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.gbSendEmail = new System.Windows.Forms.GroupBox();
            this.btEmail = new System.Windows.Forms.Button();
            this.cbDeleteFile = new System.Windows.Forms.CheckBox();
            this.tabVariables = new System.Windows.Forms.TabPage();
            this.tbVarName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btRemVar = new System.Windows.Forms.Button();
            this.btAddVar = new System.Windows.Forms.Button();
            this.dgvVars = new System.Windows.Forms.DataGridView();
            this.colVarName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbSearchVariable = new System.Windows.Forms.GroupBox();
            this.rbSearch3 = new System.Windows.Forms.RadioButton();
            this.rbSearch2 = new System.Windows.Forms.RadioButton();
            this.rbSearch1 = new System.Windows.Forms.RadioButton();
            this.tbEndDelimiter = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbStartDelimiter = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.LAppVers = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lkMay = new System.Windows.Forms.LinkLabel();
            this.lkAt = new System.Windows.Forms.LinkLabel();
            this.lAppNameV = new System.Windows.Forms.Label();
            this.ctxMenuStripPerc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuOrigName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCounter = new System.Windows.Forms.ToolStripMenuItem();
            this.label14 = new System.Windows.Forms.Label();
            this.cbLang = new System.Windows.Forms.ComboBox();
            this.tabc.SuspendLayout();
            this.tabName.SuspendLayout();
            this.gbRename.SuspendLayout();
            this.gbFileExists.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAutonumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCounter)).BeginInit();
            this.gbSendEmail.SuspendLayout();
            this.tabVariables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVars)).BeginInit();
            this.gbSearchVariable.SuspendLayout();
            this.tabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.ctxMenuStripPerc.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // BActivate
            // 
            resources.ApplyResources(this.BActivate, "BActivate");
            this.BActivate.Name = "BActivate";
            this.BActivate.UseVisualStyleBackColor = true;
            this.BActivate.Click += new System.EventHandler(this.BActivate_Click);
            // 
            // tabc
            // 
            this.tabc.Controls.Add(this.tabName);
            this.tabc.Controls.Add(this.tabVariables);
            this.tabc.Controls.Add(this.tabAbout);
            resources.ApplyResources(this.tabc, "tabc");
            this.tabc.Name = "tabc";
            this.tabc.SelectedIndex = 0;
            // 
            // tabName
            // 
            this.tabName.BackColor = System.Drawing.SystemColors.Control;
            this.tabName.Controls.Add(this.tbRemoveChar);
            this.tabName.Controls.Add(this.cbRemoveChar);
            this.tabName.Controls.Add(this.gbRename);
            this.tabName.Controls.Add(this.rbRenameFiles);
            this.tabName.Controls.Add(this.rbEmailFiles);
            this.tabName.Controls.Add(this.gbFileExists);
            this.tabName.Controls.Add(this.udCounter);
            this.tabName.Controls.Add(this.label1);
            this.tabName.Controls.Add(this.btNewName);
            this.tabName.Controls.Add(this.tbNewName);
            this.tabName.Controls.Add(this.label9);
            this.tabName.Controls.Add(this.gbSendEmail);
            resources.ApplyResources(this.tabName, "tabName");
            this.tabName.Name = "tabName";
            this.tabName.Click += new System.EventHandler(this.tabName_Click);
            // 
            // tbRemoveChar
            // 
            resources.ApplyResources(this.tbRemoveChar, "tbRemoveChar");
            this.tbRemoveChar.Name = "tbRemoveChar";
            // 
            // cbRemoveChar
            // 
            resources.ApplyResources(this.cbRemoveChar, "cbRemoveChar");
            this.cbRemoveChar.Name = "cbRemoveChar";
            this.cbRemoveChar.UseVisualStyleBackColor = true;
            this.cbRemoveChar.CheckedChanged += new System.EventHandler(this.cbRemoveChar_CheckedChanged);
            // 
            // gbRename
            // 
            this.gbRename.Controls.Add(this.btFolderName);
            this.gbRename.Controls.Add(this.btFolder);
            this.gbRename.Controls.Add(this.tbDestFolder);
            this.gbRename.Controls.Add(this.label3);
            resources.ApplyResources(this.gbRename, "gbRename");
            this.gbRename.Name = "gbRename";
            this.gbRename.TabStop = false;
            // 
            // btFolderName
            // 
            resources.ApplyResources(this.btFolderName, "btFolderName");
            this.btFolderName.Name = "btFolderName";
            this.btFolderName.UseVisualStyleBackColor = true;
            this.btFolderName.Click += new System.EventHandler(this.btFolderName_Click);
            // 
            // btFolder
            // 
            this.btFolder.Image = global::ExtRen.Properties.Resources.folder1;
            resources.ApplyResources(this.btFolder, "btFolder");
            this.btFolder.Name = "btFolder";
            this.btFolder.UseVisualStyleBackColor = true;
            this.btFolder.Click += new System.EventHandler(this.btFolder_Click);
            // 
            // tbDestFolder
            // 
            resources.ApplyResources(this.tbDestFolder, "tbDestFolder");
            this.tbDestFolder.Name = "tbDestFolder";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // rbRenameFiles
            // 
            resources.ApplyResources(this.rbRenameFiles, "rbRenameFiles");
            this.rbRenameFiles.Name = "rbRenameFiles";
            this.rbRenameFiles.TabStop = true;
            this.rbRenameFiles.UseVisualStyleBackColor = true;
            this.rbRenameFiles.CheckedChanged += new System.EventHandler(this.rbRenameFiles_CheckedChanged);
            // 
            // rbEmailFiles
            // 
            resources.ApplyResources(this.rbEmailFiles, "rbEmailFiles");
            this.rbEmailFiles.Name = "rbEmailFiles";
            this.rbEmailFiles.TabStop = true;
            this.rbEmailFiles.UseVisualStyleBackColor = true;
            this.rbEmailFiles.CheckedChanged += new System.EventHandler(this.rbEmailFiles_CheckedChanged);
            // 
            // gbFileExists
            // 
            this.gbFileExists.Controls.Add(this.udAutonumber);
            this.gbFileExists.Controls.Add(this.label2);
            this.gbFileExists.Controls.Add(this.rbFile2);
            this.gbFileExists.Controls.Add(this.rbFile1);
            resources.ApplyResources(this.gbFileExists, "gbFileExists");
            this.gbFileExists.Name = "gbFileExists";
            this.gbFileExists.TabStop = false;
            // 
            // udAutonumber
            // 
            resources.ApplyResources(this.udAutonumber, "udAutonumber");
            this.udAutonumber.Name = "udAutonumber";
            this.udAutonumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rbFile2
            // 
            resources.ApplyResources(this.rbFile2, "rbFile2");
            this.rbFile2.Name = "rbFile2";
            this.rbFile2.UseVisualStyleBackColor = true;
            // 
            // rbFile1
            // 
            resources.ApplyResources(this.rbFile1, "rbFile1");
            this.rbFile1.Checked = true;
            this.rbFile1.Name = "rbFile1";
            this.rbFile1.TabStop = true;
            this.rbFile1.UseVisualStyleBackColor = true;
            // 
            // udCounter
            // 
            resources.ApplyResources(this.udCounter, "udCounter");
            this.udCounter.Name = "udCounter";
            this.udCounter.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udCounter.ValueChanged += new System.EventHandler(this.udCounter_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btNewName
            // 
            resources.ApplyResources(this.btNewName, "btNewName");
            this.btNewName.Name = "btNewName";
            this.btNewName.UseVisualStyleBackColor = true;
            this.btNewName.Click += new System.EventHandler(this.btNewName_Click);
            // 
            // tbNewName
            // 
            resources.ApplyResources(this.tbNewName, "tbNewName");
            this.tbNewName.Name = "tbNewName";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // gbSendEmail
            // 
            this.gbSendEmail.Controls.Add(this.btEmail);
            this.gbSendEmail.Controls.Add(this.cbDeleteFile);
            resources.ApplyResources(this.gbSendEmail, "gbSendEmail");
            this.gbSendEmail.Name = "gbSendEmail";
            this.gbSendEmail.TabStop = false;
            // 
            // btEmail
            // 
            resources.ApplyResources(this.btEmail, "btEmail");
            this.btEmail.Name = "btEmail";
            this.btEmail.UseVisualStyleBackColor = true;
            this.btEmail.Click += new System.EventHandler(this.btEmail_Click);
            // 
            // cbDeleteFile
            // 
            resources.ApplyResources(this.cbDeleteFile, "cbDeleteFile");
            this.cbDeleteFile.Checked = true;
            this.cbDeleteFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDeleteFile.Name = "cbDeleteFile";
            this.cbDeleteFile.UseVisualStyleBackColor = true;
            this.cbDeleteFile.CheckedChanged += new System.EventHandler(this.cbDeleteFile_CheckedChanged);
            // 
            // tabVariables
            // 
            this.tabVariables.BackColor = System.Drawing.SystemColors.Control;
            this.tabVariables.Controls.Add(this.tbVarName);
            this.tabVariables.Controls.Add(this.label12);
            this.tabVariables.Controls.Add(this.btRemVar);
            this.tabVariables.Controls.Add(this.btAddVar);
            this.tabVariables.Controls.Add(this.dgvVars);
            this.tabVariables.Controls.Add(this.gbSearchVariable);
            this.tabVariables.Controls.Add(this.tbEndDelimiter);
            this.tabVariables.Controls.Add(this.label11);
            this.tabVariables.Controls.Add(this.tbStartDelimiter);
            this.tabVariables.Controls.Add(this.label10);
            resources.ApplyResources(this.tabVariables, "tabVariables");
            this.tabVariables.Name = "tabVariables";
            // 
            // tbVarName
            // 
            resources.ApplyResources(this.tbVarName, "tbVarName");
            this.tbVarName.Name = "tbVarName";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // btRemVar
            // 
            this.btRemVar.Image = global::ExtRen.Properties.Resources.delete21;
            resources.ApplyResources(this.btRemVar, "btRemVar");
            this.btRemVar.Name = "btRemVar";
            this.btRemVar.UseVisualStyleBackColor = true;
            this.btRemVar.Click += new System.EventHandler(this.btRemVar_Click);
            // 
            // btAddVar
            // 
            this.btAddVar.Image = global::ExtRen.Properties.Resources.add22;
            resources.ApplyResources(this.btAddVar, "btAddVar");
            this.btAddVar.Name = "btAddVar";
            this.btAddVar.UseVisualStyleBackColor = true;
            this.btAddVar.Click += new System.EventHandler(this.btAddVar_Click);
            // 
            // dgvVars
            // 
            this.dgvVars.AllowDrop = true;
            this.dgvVars.AllowUserToAddRows = false;
            this.dgvVars.AllowUserToDeleteRows = false;
            this.dgvVars.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvVars, "dgvVars");
            this.dgvVars.BackgroundColor = System.Drawing.Color.White;
            this.dgvVars.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvVars.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.dgvVars.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVars.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVarName,
            this.colStart,
            this.colEnd,
            this.ColSearch});
            this.dgvVars.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvVars.Name = "dgvVars";
            this.dgvVars.RowHeadersVisible = false;
            this.dgvVars.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvVars.RowTemplate.Height = 24;
            this.dgvVars.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVars.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVars_CellClick);
            this.dgvVars.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVars_CellContentClick);
            this.dgvVars.SelectionChanged += new System.EventHandler(this.dgvVars_SelectionChanged);
            // 
            // colVarName
            // 
            this.colVarName.FillWeight = 150F;
            resources.ApplyResources(this.colVarName, "colVarName");
            this.colVarName.Name = "colVarName";
            this.colVarName.ReadOnly = true;
            // 
            // colStart
            // 
            resources.ApplyResources(this.colStart, "colStart");
            this.colStart.Name = "colStart";
            this.colStart.ReadOnly = true;
            // 
            // colEnd
            // 
            resources.ApplyResources(this.colEnd, "colEnd");
            this.colEnd.Name = "colEnd";
            this.colEnd.ReadOnly = true;
            // 
            // ColSearch
            // 
            this.ColSearch.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColSearch, "ColSearch");
            this.ColSearch.Name = "ColSearch";
            this.ColSearch.ReadOnly = true;
            // 
            // gbSearchVariable
            // 
            this.gbSearchVariable.Controls.Add(this.rbSearch3);
            this.gbSearchVariable.Controls.Add(this.rbSearch2);
            this.gbSearchVariable.Controls.Add(this.rbSearch1);
            resources.ApplyResources(this.gbSearchVariable, "gbSearchVariable");
            this.gbSearchVariable.Name = "gbSearchVariable";
            this.gbSearchVariable.TabStop = false;
            // 
            // rbSearch3
            // 
            resources.ApplyResources(this.rbSearch3, "rbSearch3");
            this.rbSearch3.Name = "rbSearch3";
            this.rbSearch3.UseVisualStyleBackColor = true;
            // 
            // rbSearch2
            // 
            resources.ApplyResources(this.rbSearch2, "rbSearch2");
            this.rbSearch2.Name = "rbSearch2";
            this.rbSearch2.UseVisualStyleBackColor = true;
            // 
            // rbSearch1
            // 
            resources.ApplyResources(this.rbSearch1, "rbSearch1");
            this.rbSearch1.Checked = true;
            this.rbSearch1.Name = "rbSearch1";
            this.rbSearch1.TabStop = true;
            this.rbSearch1.UseVisualStyleBackColor = true;
            // 
            // tbEndDelimiter
            // 
            resources.ApplyResources(this.tbEndDelimiter, "tbEndDelimiter");
            this.tbEndDelimiter.Name = "tbEndDelimiter";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // tbStartDelimiter
            // 
            resources.ApplyResources(this.tbStartDelimiter, "tbStartDelimiter");
            this.tbStartDelimiter.Name = "tbStartDelimiter";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tabAbout
            // 
            this.tabAbout.BackColor = System.Drawing.SystemColors.Control;
            this.tabAbout.Controls.Add(this.LAppVers);
            this.tabAbout.Controls.Add(this.pbLogo);
            this.tabAbout.Controls.Add(this.lkMay);
            this.tabAbout.Controls.Add(this.lkAt);
            this.tabAbout.Controls.Add(this.lAppNameV);
            resources.ApplyResources(this.tabAbout, "tabAbout");
            this.tabAbout.Name = "tabAbout";
            // 
            // LAppVers
            // 
            resources.ApplyResources(this.LAppVers, "LAppVers");
            this.LAppVers.Name = "LAppVers";
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::ExtRen.Properties.Resources.eDocPrintPro_PDF_WS_transparent;
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // lkMay
            // 
            resources.ApplyResources(this.lkMay, "lkMay");
            this.lkMay.BackColor = System.Drawing.Color.Transparent;
            this.lkMay.Name = "lkMay";
            this.lkMay.TabStop = true;
            this.lkMay.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkMay_LinkClicked);
            // 
            // lkAt
            // 
            resources.ApplyResources(this.lkAt, "lkAt");
            this.lkAt.BackColor = System.Drawing.Color.Transparent;
            this.lkAt.Name = "lkAt";
            this.lkAt.TabStop = true;
            this.lkAt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkAt_LinkClicked);
            // 
            // lAppNameV
            // 
            resources.ApplyResources(this.lAppNameV, "lAppNameV");
            this.lAppNameV.BackColor = System.Drawing.Color.Transparent;
            this.lAppNameV.Name = "lAppNameV";
            // 
            // ctxMenuStripPerc
            // 
            this.ctxMenuStripPerc.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.ctxMenuStripPerc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDate,
            this.toolStripMenuItemTime,
            this.toolStripMenuItemWS,
            this.toolStripMenuItemUser,
            this.toolStripMenuOrigName,
            this.toolStripMenuCounter});
            this.ctxMenuStripPerc.Name = "contextMenuStripPerc";
            resources.ApplyResources(this.ctxMenuStripPerc, "ctxMenuStripPerc");
            this.ctxMenuStripPerc.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctxMenuStripPerc_ItemClicked);
            this.ctxMenuStripPerc.Click += new System.EventHandler(this.ctxMenuStripPerc_Click);
            // 
            // toolStripMenuItemDate
            // 
            this.toolStripMenuItemDate.Name = "toolStripMenuItemDate";
            resources.ApplyResources(this.toolStripMenuItemDate, "toolStripMenuItemDate");
            // 
            // toolStripMenuItemTime
            // 
            this.toolStripMenuItemTime.Name = "toolStripMenuItemTime";
            resources.ApplyResources(this.toolStripMenuItemTime, "toolStripMenuItemTime");
            // 
            // toolStripMenuItemWS
            // 
            this.toolStripMenuItemWS.Name = "toolStripMenuItemWS";
            resources.ApplyResources(this.toolStripMenuItemWS, "toolStripMenuItemWS");
            // 
            // toolStripMenuItemUser
            // 
            this.toolStripMenuItemUser.Name = "toolStripMenuItemUser";
            resources.ApplyResources(this.toolStripMenuItemUser, "toolStripMenuItemUser");
            // 
            // toolStripMenuOrigName
            // 
            this.toolStripMenuOrigName.Name = "toolStripMenuOrigName";
            resources.ApplyResources(this.toolStripMenuOrigName, "toolStripMenuOrigName");
            // 
            // toolStripMenuCounter
            // 
            this.toolStripMenuCounter.Name = "toolStripMenuCounter";
            resources.ApplyResources(this.toolStripMenuCounter, "toolStripMenuCounter");
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // cbLang
            // 
            resources.ApplyResources(this.cbLang, "cbLang");
            this.cbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLang.FormattingEnabled = true;
            this.cbLang.Name = "cbLang";
            // 
            // Config
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cbLang);
            this.Controls.Add(this.tabc);
            this.Controls.Add(this.BActivate);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Config";
            this.Load += new System.EventHandler(this.Config_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Config_Paint);
            this.tabc.ResumeLayout(false);
            this.tabName.ResumeLayout(false);
            this.tabName.PerformLayout();
            this.gbRename.ResumeLayout(false);
            this.gbRename.PerformLayout();
            this.gbFileExists.ResumeLayout(false);
            this.gbFileExists.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAutonumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCounter)).EndInit();
            this.gbSendEmail.ResumeLayout(false);
            this.gbSendEmail.PerformLayout();
            this.tabVariables.ResumeLayout(false);
            this.tabVariables.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVars)).EndInit();
            this.gbSearchVariable.ResumeLayout(false);
            this.gbSearchVariable.PerformLayout();
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ctxMenuStripPerc.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
