/*
 * Runs the dialog twice. The first run moves it, picks the second language and confirms with OK.
 * The second run opens at that position with the combo and the control texts in German, which
 * shows that position and language saved on OK take effect on the next start.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ExtRen.Tests
{
    public class StartTests
    {
        [Fact]
        public void NextStartOpensAtSavedPositionInSavedLanguage()
        {
            App.Reset();
            App.Run(form =>
            {
                // A reset profile starts in English.
                Assert.Equal("Cancel", App.Get<Button>(form, "buttonCancel").Text);
                form.Location = new Point(40, 30);
                App.Get<ComboBox>(form, "cbLang").SelectedIndex = 1;
                App.Click(form, "buttonOk");
            });
            App.Run(form =>
            {
                Assert.Equal(new Point(40, 30), form.Location);
                Assert.Equal("Deutsch", App.Get<ComboBox>(form, "cbLang").Text);
                Assert.Equal("Abbrechen", App.Get<Button>(form, "buttonCancel").Text);
                Assert.Equal("Variablen", App.Get<TabPage>(form, "tabVariables").Text);
            });
        }
    }
}
