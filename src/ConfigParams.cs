/*
 * Keeps the renaming settings for one profile and moves them between three places: a DataGridView,
 * an XML file in a machine-wide application-data folder, and window position values under the
 * current user's registry. SetVariables copies grid rows into the variables list. GetXML and
 * SaveXml write the fields as Settings, NewNameRule and Variables elements under an ExtRen root,
 * and LoadXml reads those same names back, using per-field defaults for anything missing or
 * unparseable. ReadReg, WriteReg and WritePoss all use the registry key chosen in the constructor,
 * so Program.printerAlt must be set before construction.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using ExtRen.Properties;

namespace ExtRen
{
        public class ConfigParams
        {
            private String key = "";
            /// <summary>
            /// SaveXml and LoadXml both build the profile file path from this folder, which is
            /// named after the plugin title under the machine-wide application data folder.
            /// </summary>
            public String profilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" + Resources.pluginTitle;
            /// <summary>
            /// SetVariables replaces this list wholesale, but LoadXml only appends to it, so
            /// loading into an instance that already has variables adds to them.
            /// </summary>
            public List<VariableInfo> variables = new List<VariableInfo>();
            public String ruleNewName = "%ORIGNAME%";
            public String destinationFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            public int counterNewName = 1;
            /// <summary>
            /// Saved as "1" or "0". On load, only the integer 1, or a missing or unparseable
            /// attribute, gives true, so "2" loads as false.
            /// </summary>
            public bool replaceDestination = true;
            public int autonumber = 1;
            public int language = 0;
            public int deleteFile = 1;
            public int enableEmail = 1;

            /// <summary>
            /// An int flag that loads as 0 when missing or unparseable, unlike the flags above,
            /// which load as 1.
            /// </summary>
            public int bRemoveChar = 0;
            public char removeChar = '_';
            /// <summary>
            /// Window position. It is read and written only through the registry values "pos X" and
            /// "pos Y", never through the XML profile.
            /// </summary>
            public int posX = 0;
            public int posY = 0;

            public ConfigParams()
            {
                // A non-empty printerAlt gives each alternate printer its own subkey beneath the
                // base key, which keeps their window positions apart. An empty one uses the base
                // key itself.
                if (Program.printerAlt != "") { 
                    key = "SOFTWARE\\May Computer\\eDocPrintPro\\ExtRen\\" + Program.printerAlt;
                } else {
                    key = "SOFTWARE\\May Computer\\eDocPrintPro\\ExtRen";
                }
            }

            /// <summary>
            /// Each row's Tag must hold a VariableInfo. The list is cleared first and then filled
            /// with copies in row order, so later edits in the grid do not change it. The copy
            /// constructor does not carry ReplaceVal, so it is null in each copy.
            /// </summary>
            public void SetVariables(DataGridView dg)
            {
                while (variables.Count > 0) { variables.RemoveAt(0); }
                foreach (DataGridViewRow dgr in dg.Rows)
                {
                    VariableInfo vi = new VariableInfo((VariableInfo)dgr.Tag);
                    variables.Add(vi);
                }
            }

            /// <summary>
            /// Any exception from creating or appending the attribute is swallowed, so that
            /// attribute is simply absent from the output.
            /// </summary>
            private void AppendAttribute(XmlDocument xmlDoc, XmlElement elem, string name, string value)
            {
                if (xmlDoc == null) return;
                if (elem == null) return;
                try
                {
                    XmlAttribute newAtt = xmlDoc.CreateAttribute(name);
                    newAtt.Value = value;
                    elem.Attributes.Append(newAtt);
                }
                catch
                {
                }
            }

            /// <summary>
            /// Appends the three sections to node and returns the OuterXml of the whole document
            /// element, not only of node. A null document or node returns an empty string and adds
            /// nothing.
            /// </summary>
            public String GetXML(XmlDocument xmlDoc, XmlElement node)
            {
                if (xmlDoc == null) return "";
                if (node == null) return "";

                XmlElement newElementSettings = xmlDoc.CreateElement("Settings");
                AppendAttribute(xmlDoc, newElementSettings, "Language", language.ToString());

                XmlElement newElementNewName = xmlDoc.CreateElement("NewNameRule");
                if (newElementNewName == null) return xmlDoc.DocumentElement.OuterXml;
                AppendAttribute(xmlDoc, newElementNewName, "NameRule", ruleNewName);
                AppendAttribute(xmlDoc, newElementNewName, "Counter", counterNewName.ToString());
                // The bool is written as "1"/"0" so that LoadXmlNewNameRule can parse it as an
                // integer like the other flags.
                AppendAttribute(xmlDoc, newElementNewName, "DestinationAction", (replaceDestination ? "1" : "0"));
                AppendAttribute(xmlDoc, newElementNewName, "AutonumberDestination", autonumber.ToString());
                AppendAttribute(xmlDoc, newElementNewName, "EnableEmail", enableEmail.ToString());
                AppendAttribute(xmlDoc, newElementNewName, "DeleteFile", deleteFile.ToString());
                AppendAttribute(xmlDoc, newElementNewName, "DestinationFolder", destinationFolder);
                AppendAttribute(xmlDoc, newElementNewName, "RemoveChar", bRemoveChar.ToString());
                AppendAttribute(xmlDoc, newElementNewName, "CharToRemove", removeChar.ToString());    

                XmlElement newElementVariables = xmlDoc.CreateElement("Variables");
                if (newElementVariables == null) return xmlDoc.DocumentElement.OuterXml;
                // Variables are numbered Var_1, Var_2, ...; LoadXmlVariables matches any name
                // containing VAR_.
                int i = 1;
                foreach (VariableInfo vi in variables)
                {
                    XmlElement newVariable = xmlDoc.CreateElement("Var_" + i.ToString());
                    AppendAttribute(xmlDoc, newVariable, "Name", vi.Name);
                    AppendAttribute(xmlDoc, newVariable, "StartDelimiter", vi.StartDelimiter);
                    AppendAttribute(xmlDoc, newVariable, "EndDelimiter", vi.EndDelimiter);
                    // The enum is stored as its integer value, e.g. AllPages is written as 2.
                    AppendAttribute(xmlDoc, newVariable, "Search", ((int)vi.SearchVar).ToString());
                    newElementVariables.AppendChild(newVariable);
                    i++;
                }

                node.AppendChild(newElementSettings);
                node.AppendChild(newElementNewName);
                node.AppendChild(newElementVariables);
                return xmlDoc.DocumentElement.OuterXml;
            }

            /// <summary>
            /// Builds a fresh document with an ExtRen root. Any exception while filling it is
            /// swallowed and yields an empty string.
            /// </summary>
            private String GetXML()
            {
                XmlDocument xmlDoc;
                XmlElement xmlNodo;

                xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<ExtRen> </ExtRen>");
                xmlNodo = null;
                try { xmlNodo = xmlDoc.DocumentElement; }
                catch { return ""; }
                String result = "";
                try
                {
                    result = GetXML(xmlDoc, xmlNodo);
                }
                catch { }
                return result;
            }

            /// <summary>
            /// Failures to create the folder or write the file are thrown to the caller, so a
            /// failed save is not taken for a saved profile.
            /// </summary>
            public void SaveXml()
            {
                // LoadXml reads this same path. CreateDirectory does nothing if the folder already
                // exists, so the first save also works.
                String xmlPath = profilesFolder + "\\" + Resources.pluginTitle + ".xml";
                Directory.CreateDirectory(profilesFolder);
                File.WriteAllText(xmlPath, GetXML());
            }

            /// <summary>
            /// A missing Language attribute gives 0, but a present value that does not parse gives
            /// 1; e.g. "abc" loads as 1 and "2" as 2.
            /// </summary>
            private void LoadXmlSettings(XmlElement elem)
            { 
                int id = 0;
                string value = "0";
                if (elem.Attributes["Language"] != null)
                {
                    value = elem.Attributes["Language"].Value;
                    if (!Int32.TryParse(value, out id)) { id = 1; }
                }
                language = id;
            }

            /// <summary>
            /// Each field is reset to its default before its attribute is checked, so the
            /// instance's previous values do not survive a load. The exception is removeChar, which
            /// keeps its current value when CharToRemove is missing or blank.
            /// </summary>
            private void LoadXmlNewNameRule(XmlElement elem)
            {
                int id = 1;
                string value = "1";

                ruleNewName = "%ORIGNAME%";
                if (elem.Attributes["NameRule"] != null)
                {
                    ruleNewName = elem.Attributes["NameRule"].Value;
                }

                destinationFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (elem.Attributes["DestinationFolder"] != null)
                {
                    destinationFolder = elem.Attributes["DestinationFolder"].Value;
                }

                if (elem.Attributes["Counter"] != null)
                {
                    value = elem.Attributes["Counter"].Value;
                    // TryParse writes 0 into id when it fails, so the default of 1 has to be
                    // restored explicitly.
                    if (!Int32.TryParse(value, out id)) { id = 1; }
                }
                counterNewName = id;

                // id and value are reset before each field because id may still hold the previous
                // field's parsed number.
                value = "1";id = 1;
                if (elem.Attributes["DestinationAction"] != null)
                {
                    value = elem.Attributes["DestinationAction"].Value;
                    if (!Int32.TryParse(value, out id)) { id = 1; }
                }
                replaceDestination = id == 1;

                value = "1"; id = 1;
                if (elem.Attributes["AutonumberDestination"] != null)
                {
                    value = elem.Attributes["AutonumberDestination"].Value;
                    if (!Int32.TryParse(value, out id)) { id = 1; }
                }
                autonumber = id;

                value = "1"; id = 1;
                if (elem.Attributes["DeleteFile"] != null)
                {
                    value = elem.Attributes["DeleteFile"].Value;
                    if (!Int32.TryParse(value, out id)) { id = 1; }
                }
                deleteFile = id;

                value = "1"; id = 1;
                if (elem.Attributes["EnableEmail"] != null)
                {
                    value = elem.Attributes["EnableEmail"].Value;
                    if (!Int32.TryParse(value, out id)) { id = 1; }
                }
                enableEmail = id;

                value = "0"; id = 0;
                if (elem.Attributes["RemoveChar"] != null)
                {
                    value = elem.Attributes["RemoveChar"].Value;
                    if (!Int32.TryParse(value, out id)) { id = 0; }
                }
                bRemoveChar = id;

                value = "_"; id = 0;
                if (elem.Attributes["CharToRemove"] != null)
                {
                    value = elem.Attributes["CharToRemove"].Value;
                    // An empty or whitespace-only value leaves removeChar unchanged. Otherwise the
                    // first character of the untrimmed value is taken, so " x" yields a space.
                    if (!String.IsNullOrEmpty(value.Trim())) removeChar = value[0];
                }
            }

            /// <summary>
            /// Adds one VariableInfo per matching child to the existing list without clearing it. A
            /// variable whose Name is empty or whitespace is dropped.
            /// </summary>
            private void LoadXmlVariables(XmlElement elem)
            {
                foreach (XmlElement elemVar in elem.ChildNodes)
                {
                    String name = elemVar.Name;
                    name = name.ToUpper();
                    if (name.Contains("Var_".ToUpper()))
                    {
                        VariableInfo vi = new VariableInfo();
                        if (elemVar.Attributes["Name"] != null)
                        {
                            vi.Name = elemVar.Attributes["Name"].Value;
                        }
                        if (elemVar.Attributes["StartDelimiter"] != null)
                        {
                            vi.StartDelimiter = elemVar.Attributes["StartDelimiter"].Value;
                        }
                        if (elemVar.Attributes["EndDelimiter"] != null)
                        {
                            vi.EndDelimiter = elemVar.Attributes["EndDelimiter"].Value;
                        }

                        // Search defaults to FirstPage (1) when missing or unparseable. Any other
                        // integer is cast as it stands, even if it matches no SearchVariable
                        // member.
                        String value = "1";
                        int id = (int)SearchVariable.FirstPage;
                        if (elemVar.Attributes["Search"] != null)
                        {
                            value = elemVar.Attributes["Search"].Value;
                            if (!Int32.TryParse(value, out id)) { id = (int)SearchVariable.FirstPage; }
                        }
                        vi.SearchVar = (SearchVariable)id;
                        if (vi.Name.Trim().Length > 0)
                        {
                            variables.Add(vi);
                        }
                    }
                }

            }
            /// <summary>
            /// Dispatches each child of node by exact, case-sensitive element name, in document
            /// order, and ignores unknown children. Returns true for any non-null node, even one
            /// with no recognized sections.
            /// </summary>
            public bool LoadXml(XmlElement node)
            {
                if (node == null) return false;
                foreach (XmlElement elem in node.ChildNodes)
                {
                    if (elem.Name == "Settings")
                    {
                        LoadXmlSettings(elem);
                    }
                    if (elem.Name == "NewNameRule")
                    {
                        LoadXmlNewNameRule(elem);
                    }
                    if (elem.Name == "Variables")
                    {
                        LoadXmlVariables(elem);
                    }
                    
                }
                return true;
            }
            /// <summary>
            /// Returns false, leaving every field untouched, when the file is missing, cannot be
            /// read or is not well-formed XML. Otherwise it applies whatever sections it finds and
            /// returns true.
            /// </summary>
            public bool LoadXml()
            {
                String xmlPath = profilesFolder + "\\" + Resources.pluginTitle + ".xml";
                if (!File.Exists(xmlPath))
                {
                    return false;
                }
                String theXml = "";
                try { theXml = File.ReadAllText(xmlPath); }
                catch (Exception) { return false; }
                XmlDocument xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.LoadXml(theXml);
                }
                catch (Exception) { return false; }

                XmlElement xmlNodo = xmlDoc.DocumentElement;
                return LoadXml(xmlNodo);
            }
            /// <summary>
            /// A missing key sets both positions to 0. Any exception, such as a value that is not a
            /// DWORD failing the int cast, is swallowed, so each position keeps whatever was last
            /// assigned to it.
            /// </summary>
            public void ReadReg()
            {
                try
                {
                    using (RegistryKey rKey = Registry.CurrentUser.OpenSubKey(key))
                    {
                        if (rKey != null)
                        {
                            posX = (int)rKey.GetValue("pos X", 0);
                            posY = (int)rKey.GetValue("pos Y", 0);
                            rKey.Close();
                        }
                        else
                        {
                            posX = 0;
                            posY = 0;
                        }
                    }
                }
                catch (Exception)
                {
                    
                }
            }
          
            /// <summary>
            /// Opens or creates the key and closes it without writing any values, so afterwards the
            /// key exists for ReadReg to find.
            /// </summary>
            public void WriteReg()
            {
                using (RegistryKey rKey = Registry.CurrentUser.CreateSubKey(key))
                {
                    if (rKey != null)
                    {
                        rKey.Close();
                    }
                }
            }

            /// <summary>
            /// Stores posX and posY under the same value names that ReadReg reads, creating the key
            /// if needed. Registry failures here are not caught and reach the caller.
            /// </summary>
            public void WritePoss()
            {
                using (RegistryKey rKey = Registry.CurrentUser.CreateSubKey(key))
                {
                    if (rKey != null)
                    {
                        rKey.SetValue("pos X", posX);
                        rKey.SetValue("pos Y", posY);
                        rKey.Close();
                    }
                }
            }
        }
    }
