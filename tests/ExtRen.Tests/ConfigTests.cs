/*
 * Drives the Config settings dialog through App.Run, which passes the open form to a callback, and
 * reaches controls by their names with App.Get. The tests cover loading a profile into the
 * controls, saving on OK while Cancel and closing save nothing, adding, selecting and removing
 * variables, the placeholder menu, the mode radios, the folder browser and the About links. Modal
 * windows are handled through App.Modal. The tests compare its result with a message text, or with
 * null where no message should appear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ExtRen.Properties;
using Xunit;

namespace ExtRen.Tests
{
    /// <summary>
    /// The settings dialog's jobs, each from the program's start.
    /// </summary>
    public class ConfigTests
    {
        static string[] Row(DataGridViewRow row)
        {
            // Each cell is read as a string, so a row compares as name, start, end and search
            // text.
            return row.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray();
        }

        static void AddVariable(Config form, string name, string start, string end, string search)
        {
            // This goes through the boxes, a search radio chosen by control name, and the btAddVar
            // click, which is the same path a user takes, so the button handler's validation runs.
            App.Get<TextBox>(form, "tbVarName").Text = name;
            App.Get<TextBox>(form, "tbStartDelimiter").Text = start;
            App.Get<TextBox>(form, "tbEndDelimiter").Text = end;
            App.Get<RadioButton>(form, search).Checked = true;
            App.Click(form, "btAddVar");
        }

        [Fact]
        public void LoadShowsTheSavedProfile()
        {
            // Search="3" shows as the last-page text and DestinationAction="0" checks rbFile2.
            // EnableEmail="0" selects rename mode, so gbRename is visible and gbSendEmail is
            // hidden.
            App.WriteProfile("<Settings Language=\"0\" /><NewNameRule NameRule=\"INV_%INV%\" Counter=\"7\" DestinationAction=\"0\" AutonumberDestination=\"3\" EnableEmail=\"0\" DeleteFile=\"0\" DestinationFolder=\"/tmp/out\" RemoveChar=\"1\" CharToRemove=\"-\" />"
                + "<Variables><Var_1 Name=\"INV\" StartDelimiter=\"No.\" EndDelimiter=\";\" Search=\"3\" /></Variables>");
            App.Run(form =>
            {
                Assert.Equal("INV_%INV%", App.Get<TextBox>(form, "tbNewName").Text);
                Assert.Equal("/tmp/out", App.Get<TextBox>(form, "tbDestFolder").Text);
                Assert.Equal(7, App.Get<NumericUpDown>(form, "udCounter").Value);
                Assert.True(App.Get<RadioButton>(form, "rbFile2").Checked);
                Assert.Equal(3, App.Get<NumericUpDown>(form, "udAutonumber").Value);
                Assert.False(App.Get<CheckBox>(form, "cbDeleteFile").Checked);
                Assert.True(App.Get<CheckBox>(form, "cbRemoveChar").Checked);
                Assert.Equal("-", App.Get<TextBox>(form, "tbRemoveChar").Text);
                // The box is enabled because RemoveChar="1" checks cbRemoveChar.
                Assert.True(App.Get<TextBox>(form, "tbRemoveChar").Enabled);
                Assert.True(App.Get<RadioButton>(form, "rbRenameFiles").Checked);
                Assert.True(App.Get<GroupBox>(form, "gbRename").Visible);
                Assert.False(App.Get<GroupBox>(form, "gbSendEmail").Visible);
                Assert.Equal(new[] { "INV", "No.", ";", Resources.SEARCH_LASTPAGE }, Row(App.Get<DataGridView>(form, "dgvVars").Rows.Cast<DataGridViewRow>().Single()));
                Assert.Equal("English", App.Get<ComboBox>(form, "cbLang").Text);
                Assert.Equal("ExtRen", App.Get<Label>(form, "lAppNameV").Text);
                Assert.Equal("v. 1.0.0", App.Get<Label>(form, "LAppVers").Text);
            });

            // A saved -1 selects the second language, or the only one when one is loaded.
            App.WriteProfile("<Settings Language=\"-1\" />");
            App.Run(form => Assert.Equal("Deutsch", App.Get<ComboBox>(form, "cbLang").Text));
            // Program.languages is static, so the shipped list is put back in the finally block
            // for the other tests.
            List<Language> shipped = Program.languages;
            Program.languages = new List<Language> { shipped[0] };
            try { App.Run(form => Assert.Equal("English", App.Get<ComboBox>(form, "cbLang").Text)); }
            finally { Program.languages = shipped; }
        }

        [Fact]
        public void OkSavesEveryControlAndCancelOrCloseSaveNothing()
        {
            App.Reset();
            App.Run(form =>
            {
                App.Get<TextBox>(form, "tbNewName").Text = "A_%DATE%";
                App.Get<TextBox>(form, "tbDestFolder").Text = "/tmp/dest";
                App.Get<NumericUpDown>(form, "udCounter").Value = 5;
                App.Get<RadioButton>(form, "rbFile2").Checked = true;
                App.Get<NumericUpDown>(form, "udAutonumber").Value = 4;
                App.Get<CheckBox>(form, "cbDeleteFile").Checked = false;
                App.Get<CheckBox>(form, "cbRemoveChar").Checked = true;
                App.Get<TextBox>(form, "tbRemoveChar").Text = "#";
                // Rename mode is what makes the saved enableEmail 0.
                App.Click(form, "rbRenameFiles");
                // The name typed as "num" is saved as "NUM", and rbSearch2 maps to AllPages.
                AddVariable(form, "num", "N:", ";", "rbSearch2");
                // The form's location is saved on OK and read back through ReadReg as posX and
                // posY.
                form.Location = new Point(25, 35);
                App.Click(form, "buttonOk");
            });
            ConfigParams saved = new ConfigParams();
            Assert.True(saved.LoadXml());
            saved.ReadReg();
            Assert.Equal(new object[] { "A_%DATE%", "/tmp/dest", 5, false, 4, 0, 0, 1, '#', 0, 25, 35 },
                new object[] { saved.ruleNewName, saved.destinationFolder, saved.counterNewName, saved.replaceDestination, saved.autonumber, saved.deleteFile, saved.enableEmail, saved.bRemoveChar, saved.removeChar, saved.language, saved.posX, saved.posY });
            VariableInfo variable = saved.variables.Single();
            Assert.Equal(new object[] { "NUM", "N:", ";", SearchVariable.AllPages }, new object[] { variable.Name, variable.StartDelimiter, variable.EndDelimiter, variable.SearchVar });

            // Keeps the saved text so that Cancel and Close can be shown to leave the file byte
            // for byte unchanged.
            string profile = File.ReadAllText(App.ProfileXml);
            App.Run(form =>
            {
                App.Get<TextBox>(form, "tbNewName").Text = "cancelled";
                form.Location = new Point(60, 70);
                App.Click(form, "buttonCancel");
            });
            App.Run(form =>
            {
                App.Get<TextBox>(form, "tbNewName").Text = "closed";
                form.Location = new Point(60, 70);
                form.Close();
            });
            Assert.Equal(profile, File.ReadAllText(App.ProfileXml));
            saved.ReadReg();
            // The position also stays at 25,35, even though both runs moved the form to 60,70.
            Assert.Equal(new[] { 25, 35 }, new[] { saved.posX, saved.posY });

            // A profile that can't be written says why and keeps the dialog open.
            App.WithUnwritableProfile(() => App.Run(form =>
            {
                // The message names the profile file. The form is still not disposed, which shows
                // that OK stopped before closing.
                Assert.Contains(Resources.pluginTitle + ".xml", App.Modal(() => App.Click(form, "buttonOk")));
                Assert.False(form.IsDisposed);
            }));
        }

        [Fact]
        public void VariablesAreAddedUpdatedSelectedAndRemoved()
        {
            App.Reset();
            App.Run(form =>
            {
                DataGridView grid = App.Get<DataGridView>(form, "dgvVars");
                AddVariable(form, "inv", "No.", ";", "rbSearch3");
                // A new name is upper-cased, so "inv" becomes "INV".
                Assert.Equal(new[] { "INV", "No.", ";", Resources.SEARCH_LASTPAGE }, Row(grid.Rows[0]));
                AddVariable(form, "Inv", "#", "$", "rbSearch2");
                // "Inv" matches the existing row regardless of case, so that row is replaced in
                // place and shows the name as typed instead of adding a second row.
                Assert.Equal(new[] { "Inv", "#", "$", Resources.SEARCH_ALLPAGES }, Row(grid.Rows.Cast<DataGridViewRow>().Single()));
                AddVariable(form, "date", "D:", "|", "rbSearch1");
                Assert.Equal(2, grid.Rows.Count);

                // Selecting a row copies its values back into the boxes and checks the radio for
                // its search mode.
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                Assert.Equal(new[] { "Inv", "#", "$" }, new[] { "tbVarName", "tbStartDelimiter", "tbEndDelimiter" }.Select(n => App.Get<TextBox>(form, n).Text));
                Assert.True(App.Get<RadioButton>(form, "rbSearch2").Checked);

                App.Get<TextBox>(form, "tbNewName").Text = "%Inv%_%DATE%";
                // The selected row 0 is removed, and its placeholder is cut from the name rule
                // too: "%Inv%_%DATE%" becomes "_%DATE%".
                App.Click(form, "btRemVar");
                Assert.Equal("DATE", (string)grid.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
                Assert.Equal("_%DATE%", App.Get<TextBox>(form, "tbNewName").Text);
            });
        }

        [Fact]
        public void BlankNameOrDelimiterShowsItsMessageAndAddsNothing()
        {
            App.Reset();
            App.Run(form =>
            {
                // Each case has exactly one bad field. Whitespace alone counts as blank, and focus
                // moves to the box that holds the fault.
                var cases = new[]
                {
                    new { Name = "", Start = "a", End = "b", Message = Resources.INVALID_VAR_NAME, Box = "tbVarName" },
                    new { Name = " ", Start = "a", End = "b", Message = Resources.INVALID_VAR_NAME, Box = "tbVarName" },
                    new { Name = "x", Start = " ", End = "b", Message = Resources.INVALID_DELIMITER_START, Box = "tbStartDelimiter" },
                    new { Name = "x", Start = "a", End = "", Message = Resources.INVALID_DELIMITER_END, Box = "tbEndDelimiter" },
                };
                foreach (var c in cases)
                {
                    Assert.Equal(c.Message, App.Modal(() => AddVariable(form, c.Name, c.Start, c.End, "rbSearch1")));
                    Assert.Same(App.Get<TextBox>(form, c.Box), form.ActiveControl);
                }
                // None of the rejected cases added a row.
                Assert.Equal(0, App.Get<DataGridView>(form, "dgvVars").Rows.Count);
            });
        }

        static void ClickMenu(ContextMenuStrip menu, string text)
        {
            ToolStripItem item = menu.Items.Cast<ToolStripItem>().First(i => i.Text == text);
            // Calls the protected OnItemClicked by reflection so that the menu's ItemClicked
            // handler runs as it would on a real click. The menu is then closed before it is
            // opened again.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(item) });
            menu.Close();
        }

        [Fact]
        public void VariableMenuInsertsAtTheCaret()
        {
            // One saved variable gives the menu exactly one entry after the separator.
            App.WriteProfile("<NewNameRule EnableEmail=\"0\" /><Variables><Var_1 Name=\"INV\" StartDelimiter=\"a\" EndDelimiter=\"b\" /></Variables>");
            App.Run(form =>
            {
                ContextMenuStrip menu = App.Get<ContextMenuStrip>(form, "ctxMenuStripPerc");
                TextBox rule = App.Get<TextBox>(form, "tbNewName");
                rule.Text = "AB";
                // Places the caret at index 1, between A and B, which is where the chosen
                // placeholder is inserted.
                rule.Select(1, 0);
                App.Click(form, "btNewName");
                Assert.True(menu.Visible);
                // The fixed placeholders come first, then a separator, then one item per variable.
                Assert.Equal(new[] { "%DATE%", "%TIME%", "%WS%", "%USER%", "%ORIGNAME%", "%COUNTER%", "-", "%INV%" },
                    menu.Items.Cast<ToolStripItem>().Select(i => i is ToolStripSeparator ? "-" : i.Text));
                ClickMenu(menu, "%INV%");
                Assert.Equal("A%INV%B", rule.Text);

                TextBox folder = App.Get<TextBox>(form, "tbDestFolder");
                folder.Text = "/out/";
                folder.Select(5, 0);
                App.Click(form, "btFolderName");
                // Still 8 items, so the variable items are not appended again each time the menu
                // opens.
                Assert.Equal(8, menu.Items.Count);
                ClickMenu(menu, "%DATE%");
                Assert.Equal("/out/%DATE%", folder.Text);
                // The shared menu inserts into the box whose button opened it, and the rule box is
                // left untouched.
                Assert.Equal("A%INV%B", rule.Text);
            });
        }

        [Fact]
        public void ModeRadiosSwitchGroupsAndRemoveCharEnablesItsBox()
        {
            App.Reset();
            App.Run(form =>
            {
                GroupBox rename = App.Get<GroupBox>(form, "gbRename"), email = App.Get<GroupBox>(form, "gbSendEmail");
                // A fresh profile opens in e-mail mode, with only gbSendEmail visible.
                Assert.Equal(new[] { false, true }, new[] { rename.Visible, email.Visible });
                App.Click(form, "rbRenameFiles");
                Assert.Equal(new[] { true, false }, new[] { rename.Visible, email.Visible });
                App.Click(form, "rbEmailFiles");
                Assert.Equal(new[] { false, true }, new[] { rename.Visible, email.Visible });

                TextBox removeChar = App.Get<TextBox>(form, "tbRemoveChar");
                Assert.False(removeChar.Enabled);
                App.Get<CheckBox>(form, "cbRemoveChar").Checked = true;
                Assert.True(removeChar.Enabled);
                App.Get<CheckBox>(form, "cbRemoveChar").Checked = false;
                Assert.False(removeChar.Enabled);
            });
        }

        static string Browse(Config form, string choose)
        {
            string start = null;
            // Clicks btFolder and handles the modal window. It reads the FolderBrowserDialog from
            // the window's private owner field to learn the starting path, then either closes
            // without choosing or sets a path and presses OK. The helper returns the starting
            // path.
            App.Modal(() => App.Click(form, "btFolder"), dialog =>
            {
                FolderBrowserDialog browser = (FolderBrowserDialog)dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                start = browser.SelectedPath;
                if (choose == null)
                {
                    dialog.Close();
                    return;
                }
                browser.SelectedPath = choose;
                dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            return start;
        }

        [Fact]
        public void FolderBrowserStartsAtAnExistingFolderAndFillsTheBox()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(folder, "chosen"));
            App.WriteProfile("<NewNameRule EnableEmail=\"0\" />");
            App.Run(form =>
            {
                TextBox box = App.Get<TextBox>(form, "tbDestFolder");
                box.Text = folder;
                // A folder that exists is where browsing starts, and the chosen path fills the
                // box.
                Assert.Equal(folder, Browse(form, Path.Combine(folder, "chosen")));
                Assert.Equal(Path.Combine(folder, "chosen"), box.Text);

                box.Text = Path.Combine(folder, "missing");
                // A folder that does not exist starts the browser at an empty path, and closing
                // without OK leaves the box text unchanged.
                Assert.Equal("", Browse(form, null));
                Assert.Equal(Path.Combine(folder, "missing"), box.Text);
            });
            Directory.Delete(folder, true);
        }

        static void ClickLink(Config form, string name)
        {
            LinkLabel link = App.Get<LinkLabel>(form, name);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        [Fact]
        public void AboutLinksGoToTheSystemOrShowItsError()
        {
            // Mono runs a target that names an executable below the current folder, so these two
            // scripts record what the links hand on; without them the system has no handler.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), current = Environment.CurrentDirectory;
            string opened = Path.Combine(folder, "opened");
            // Each target is a link's text taken as a path relative to the folder, so a URL's
            // scheme becomes a directory and a mail target becomes a file.
            string[] targets = { Path.Combine(folder, "http:", "www.example.com"), Path.Combine(folder, "mailto:info@example.com") };
            Directory.CreateDirectory(Path.Combine(folder, "http:"));
            foreach (string target in targets)
            {
                // Each script appends its own path, $0, to the opened file, giving one line per
                // link that is followed.
                File.WriteAllText(target, "#!/bin/sh\necho \"$0\" >> '" + opened + "'\n");
                // Waits for chmod so that the scripts are executable before any link is clicked.
                System.Diagnostics.Process.Start("chmod", "+x '" + target + "'").WaitForExit();
            }
            Environment.CurrentDirectory = folder;
            try
            {
                App.Reset();
                App.Run(form =>
                {
                    // Index 2 selects the tab that holds the About links.
                    App.Get<TabControl>(form, "tabc").SelectedIndex = 2;
                    Assert.Null(App.Modal(() => ClickLink(form, "lkAt")));
                    Assert.Null(App.Modal(() => ClickLink(form, "lkMay")));
                    // The scripts run in separate processes, so this polls up to 100 times at 100
                    // ms, about 10 seconds, for both lines. The lines are sorted because the
                    // scripts can finish in either order.
                    for (int i = 0; i < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 2); i++) Thread.Sleep(100);
                    Assert.Equal(new[] { folder + "/http://www.example.com", folder + "/mailto:info@example.com" }, File.ReadAllLines(opened).OrderBy(l => l));

                    File.Delete(targets[1]);
                    // With the mail target deleted, nothing handles that link, so the click shows
                    // a non-empty error.
                    Assert.False(string.IsNullOrEmpty(App.Modal(() => ClickLink(form, "lkMay"))));
                });
            }
            finally
            {
                Environment.CurrentDirectory = current;
                Directory.Delete(folder, true);
            }
        }
    }
}
