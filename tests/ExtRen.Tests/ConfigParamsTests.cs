/*
 * Checks how ConfigParams keeps its settings: writing and reading XML through GetXML and LoadXml,
 * defaults and fallbacks for missing or bad attributes, which variable elements survive, the
 * profile file through the parameterless LoadXml and SaveXml, and the window position per printer
 * through WritePoss and ReadReg. Load wraps a fragment in an ExtRen root and asserts that LoadXml
 * accepts it. The two Fields overloads flatten a configuration or a variable into an array, so a
 * single Assert.Equal compares every value in a fixed order.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace ExtRen.Tests
{
    /// <summary>
    /// The profile rules that the dialog's jobs rest on.
    /// </summary>
    public class ConfigParamsTests
    {
        static ConfigParams Load(string inner)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<ExtRen>" + inner + "</ExtRen>");
            ConfigParams config = new ConfigParams();
            Assert.True(config.LoadXml(xmlDoc.DocumentElement));
            return config;
        }

        static object[] Fields(ConfigParams c)
        {
            // The expected array in MissingAttributesGiveDefaults follows this order, so
            // reordering these fields means reordering that array too.
            return new object[] { c.ruleNewName, c.destinationFolder, c.counterNewName, c.replaceDestination, c.autonumber, c.language, c.deleteFile, c.enableEmail, c.bRemoveChar, c.removeChar };
        }

        static object[] Fields(VariableInfo v)
        {
            return new object[] { v.Name, v.StartDelimiter, v.EndDelimiter, v.SearchVar };
        }

        [Fact]
        public void XmlRoundTripKeepsEverySettingAndNumbersVariables()
        {
            // Every value here differs from the defaults asserted below, so a setting that is not
            // written or not read back shows up as a mismatch.
            ConfigParams saved = new ConfigParams { ruleNewName = "R_%X%", destinationFolder = "/d", counterNewName = 9, replaceDestination = false, autonumber = 4, language = 1, deleteFile = 0, enableEmail = 0, bRemoveChar = 1, removeChar = '-' };
            saved.variables.Add(new VariableInfo { Name = "X", StartDelimiter = "a", EndDelimiter = "b", SearchVar = SearchVariable.LastPage });
            saved.variables.Add(new VariableInfo { Name = "Y", StartDelimiter = "c", EndDelimiter = "d", SearchVar = SearchVariable.AllPages });
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<ExtRen/>");
            string xml = saved.GetXML(xmlDoc, xmlDoc.DocumentElement);

            // Variables are written as Var_1 and Var_2 in list order, numbered from one, whatever
            // their names are.
            Assert.Equal(new[] { "Var_1", "Var_2" }, xmlDoc.SelectNodes("/ExtRen/Variables/*").Cast<XmlNode>().Select(n => n.Name));
            // Cuts the outer tags from the returned string: for a string that is 8 characters of
            // opening tag, then the inner XML, then the closing tag, the substring starts at 8 and
            // is 17 characters shorter than the whole. This only works if GetXML returns a bare
            // root with no attributes or whitespace around the inner XML.
            ConfigParams loaded = Load(xml.Substring("<ExtRen>".Length, xml.Length - "<ExtRen></ExtRen>".Length));
            Assert.Equal(Fields(saved), Fields(loaded));
            Assert.Equal(saved.variables.Select(Fields), loaded.variables.Select(Fields));
        }

        [Fact]
        public void MissingAttributesGiveDefaults()
        {
            ConfigParams loaded = Load("<Settings /><NewNameRule /><Variables><Var_1 Name=\"A\" /></Variables>");
            // When attributes are missing, language defaults to 0 and deleteFile, enableEmail and
            // the counter default to 1. A variable with only a name gets empty delimiters and
            // FirstPage.
            Assert.Equal(new object[] { "%ORIGNAME%", Environment.GetFolderPath(Environment.SpecialFolder.Personal), 1, true, 1, 0, 1, 1, 0, '_' }, Fields(loaded));
            Assert.Equal(new object[] { "A", "", "", SearchVariable.FirstPage }, Fields(loaded.variables.Single()));
        }

        [Fact]
        public void UnparsableValuesFallBack()
        {
            // Each "x" fails to parse. Language falls back to 1 here, while a missing Language
            // attribute gives 0.
            ConfigParams loaded = Load("<Settings Language=\"x\" /><NewNameRule Counter=\"x\" DestinationAction=\"x\" /><Variables><Var_1 Name=\"A\" Search=\"x\" /></Variables>");
            Assert.Equal(new object[] { 1, 1, true }, new object[] { loaded.language, loaded.counterNewName, loaded.replaceDestination });
            Assert.Equal(SearchVariable.FirstPage, loaded.variables.Single().SearchVar);
            // A value that does parse, such as 2, clears replaceDestination, while the unparsable
            // "x" above leaves it true.
            Assert.False(Load("<NewNameRule DestinationAction=\"2\" />").replaceDestination);
        }

        [Fact]
        public void BlankVariableNamesAndOtherElementsAreDropped()
        {
            // Blank or whitespace names and elements with no Name are skipped. VAR_7 is kept
            // despite its case and number, and Other is dropped.
            ConfigParams loaded = Load("<Variables><Var_1 Name=\" \" /><Var_2 /><VAR_7 Name=\"B\" /><Other Name=\"C\" /></Variables>");
            Assert.Equal("B", loaded.variables.Single().Name);
        }

        [Fact]
        public void ProfileFileLoadsOnlyWhenPresentAndWellFormed()
        {
            App.Reset();
            ConfigParams config = new ConfigParams { ruleNewName = "kept" };
            // After App.Reset no profile file exists, so loading returns false.
            Assert.False(config.LoadXml());
            File.WriteAllText(App.ProfileXml, "<ExtRen><NewNameRule NameRule=\"lost\">");
            // A truncated file fails to parse, and the fields set before the call are left as they
            // were.
            Assert.False(config.LoadXml());
            Assert.Equal("kept", config.ruleNewName);

            // Saving overwrites the broken file with a well-formed profile that the next load
            // reads back.
            config.SaveXml();
            ConfigParams loaded = new ConfigParams { ruleNewName = "other" };
            Assert.True(loaded.LoadXml());
            Assert.Equal("kept", loaded.ruleNewName);
        }

        [Fact]
        public void PositionIsKeptPerPrinter()
        {
            // The position is stored under the static Program.printerAlt. The finally block
            // restores App.Printer so that later tests use the usual printer.
            try
            {
                Program.printerAlt = "xunit-a";
                new ConfigParams { posX = 11, posY = 12 }.WritePoss();
                Program.printerAlt = "xunit-b";
                new ConfigParams { posX = 21, posY = 22 }.WritePoss();
                foreach (var printer in new[] { new { Name = "xunit-a", X = 11, Y = 12 }, new { Name = "xunit-b", X = 21, Y = 22 }, new { Name = "xunit-unknown", X = 0, Y = 0 } })
                {
                    Program.printerAlt = printer.Name;
                    ConfigParams config = new ConfigParams { posX = 5, posY = 5 };
                    // An unknown printer yields 0,0 instead of keeping the 5,5 set above, so
                    // ReadReg always overwrites both coordinates.
                    config.ReadReg();
                    Assert.Equal(new[] { printer.X, printer.Y }, new[] { config.posX, config.posY });
                }
            }
            finally
            {
                Program.printerAlt = App.Printer;
            }
        }
    }
}
