using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace ExtRen
{
    /// <summary>
    /// Starts the settings dialog, and holds what Config and ConfigParams share: the printer
    /// instance, the shipped languages and the hand-off to the e-mail tool.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The printer instance given on the command line; it names the registry subkey.
        /// </summary>
        public static string printerAlt = "";

        /// <summary>
        /// The saved language index picks one of these; English is the neutral resources.
        /// </summary>
        public static List<Language> languages = new List<Language> { new Language("English", "en"), new Language("Deutsch", "de") };

        [STAThread]
        public static void Main(string[] args)
        {
            printerAlt = args.Length > 0 ? args[0] : "";
            ConfigParams config = new ConfigParams();
            config.LoadXml();
            config.ReadReg();
            if (config.language >= 0 && config.language < languages.Count)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(languages[config.language].Culture);
            }

            Application.EnableVisualStyles();
            Config form = new Config();
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(config.posX, config.posY);
            Application.Run(form);
        }

        /// <summary>
        /// Writes the profile, under a root element like the profile file's, to a new temporary
        /// file and returns its path.
        /// </summary>
        public static string CreateTempXml(ConfigParams config)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<ExtRen> </ExtRen>");
            string path = Path.GetTempFileName();
            File.WriteAllText(path, config.GetXML(xmlDoc, xmlDoc.DocumentElement));
            return path;
        }

        /// <summary>
        /// The e-mail tool is expected in the entry assembly's folder, like LicMan.exe.
        /// </summary>
        public static string GetEMailPath()
        {
            string filePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location).TrimEnd(new char[] { '\\' });
            return filePath + @"\EMail.exe";
        }

        /// <summary>
        /// The e-mail tool's command line: /config when configuring, the owner window handle, the
        /// temporary XML, the profiles folder and the files, paths quoted.
        /// </summary>
        public static string GetEMailArguments(bool configure, IntPtr owner, List<string> files, string tempXml, string profilesFolder)
        {
            string arg = (configure ? "/config " : "") + owner.ToString() + " \"" + tempXml + "\" \"" + profilesFolder + "\"";
            foreach (string file in files)
            {
                arg += " \"" + file + "\"";
            }
            return arg;
        }
    }
}
