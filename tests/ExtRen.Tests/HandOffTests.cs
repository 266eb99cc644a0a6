/*
 * Checks the work the dialog hands to other programs. btEmail saves the profile and starts the
 * e-mail tool, BActivate starts LicMan.exe from the application's base folder or reports that it
 * is missing, and VintaLicense.Init registers with the imaging toolkit. App.Output runs an action,
 * and the text it returns is searched for what the program received.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ExtRen.Properties;
using Xunit;

namespace ExtRen.Tests
{
    /// <summary>
    /// Work handed to outside programs: the e-mail tool, the licence manager and the imaging
    /// toolkit's registration.
    /// </summary>
    public class HandOffTests
    {
        [Fact]
        public void EmailButtonStartsTheToolWithTheDialogsCurrentRule()
        {
            App.Reset();
            App.Run(form =>
            {
                App.Get<TextBox>(form, "tbNewName").Text = "MAIL_%DATE%";
                string profiles = new ConfigParams().profilesFolder;
                // The tool receives the owner window handle, the rule currently in the box without
                // OK being clicked, the e-mail flag and the profiles folder, one per line.
                string output = App.Output(() => Assert.Null(App.Modal(() => App.Click(form, "btEmail"))), "Profiles: " + profiles);
                Assert.Contains("Mode: configure\nOwner: " + form.Handle + "\nNameRule: MAIL_%DATE%\nEnableEmail: 1\nProfiles: " + profiles + "\n", output);
            });

            // A profile that can't be written says why, and the tool is not started.
            App.WithUnwritableProfile(() => App.Run(form => Assert.Contains(Resources.pluginTitle + ".xml", App.Modal(() => App.Click(form, "btEmail")))));
        }

        [Fact]
        public void ActivateStartsLicManOrSaysItIsMissing()
        {
            string licMan = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicMan.exe");
            App.Reset();
            App.Run(form =>
            {
                string output = App.Output(() => Assert.Null(App.Modal(() => App.Click(form, "BActivate"))), "LicMan stand-in: activation refused, no licence can be activated here.");
                Assert.Contains("activation refused", output);

                // The file is moved away to produce the missing case and moved back in the finally
                // block so that other tests still find it.
                File.Move(licMan, licMan + ".away");
                try
                {
                    Assert.Equal(Resources.LicManMissing, App.Modal(() => App.Click(form, "BActivate")));
                }
                finally
                {
                    File.Move(licMan + ".away", licMan);
                }
            });
        }

        [Fact]
        public void ImagingRegistrationIsRefusedOnceAndNotRetried()
        {
            // The first Init throws with the refusal. The User field still holds the licensee name
            // it sent, and the second call below returns without throwing, so a refusal is not
            // retried.
            InvalidOperationException refused = Assert.Throws<InvalidOperationException>(() => VintaLicense.Init());
            Assert.Contains("Licence registration refused for Imaging", refused.Message);
            Assert.Equal("Example Licensee", typeof(VintaLicense).GetField("User", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            VintaLicense.Init();
        }
    }
}
