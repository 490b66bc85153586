using System;
using System.Xml;
using System.Collections;

namespace DaldeVia.Utils
{
    /// <summary>
    /// Loads and saves application settings from and to an XML file.
    /// </summary>
    public static class ConfigurationManager
    {
        // Have a static member for AppSettings.
        public static Hashtable AppSettings = new Hashtable();

        /// <summary>
        /// Load settings from a XML file
        /// </summary>
        /// <param name="filePath">File path of the XML file</param>
        public static void LoadSettingsFromXML(string filePath)
        {
            // We are creating a new instance of the Hashtable here
            // to make sure the values are cleared everytime we load.
            AppSettings = new Hashtable();

            // loaded from the config file
            XmlDocument Config = new XmlDocument();
            // No resolver, so no external DTDs or entities are fetched while loading the file.
            Config.XmlResolver = null;

            // Every failure, including a missing file, bad XML, a missing attribute or a duplicate
            // name, is swallowed; AppSettings then keeps whatever was added before the failure, or
            // stays empty.
            try
            {
                Config.Load(filePath);

                #region AppSettings

                // Parse AppSettings
                XmlNodeList AppSettingsNodes = Config.GetElementsByTagName("appSettings");

                // GetElementsByTagName returns an empty list rather than null, so the Count checks
                // below are what detect a missing section.
                if (AppSettingsNodes != null)
                {
                    if (AppSettingsNodes.Count == 0)
                        throw new Exception("Configuration file does not contain the 'appSettings' section.");
                    if (AppSettingsNodes.Count > 1)
                        throw new Exception("Configuration file cannot contain more than one 'appSettings' section.");

                    XmlNodeList settings = AppSettingsNodes[0].ChildNodes;

                    // Comments between the settings are skipped: they have no attributes.
                    if (settings.Count > 0)
                        foreach (XmlNode setting in settings)
                            if (setting.NodeType == XmlNodeType.Element)
                                AppSettings.Add(setting.Attributes["name"].Value, setting.Attributes["value"].Value);
                }

                #endregion
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the file from scratch, so only the startup element and the current AppSettings
        /// entries are written; anything else in the old file is lost.
        /// </summary>
        public static void SaveSettingsToXML(string filePath)
        {
            XmlDocument Config = new XmlDocument();

            XmlElement root = Config.CreateElement("configuration");
            Config.AppendChild(root);

            XmlElement startup = Config.CreateElement("startup");
            root.AppendChild(startup);

            #region Startup Settings

            XmlElement supportedRuntime = Config.CreateElement("supportedRuntime");
            supportedRuntime.Attributes.Append(Config.CreateAttribute("version"));
            supportedRuntime.Attributes["version"].Value = "v3.5.7282";
            startup.AppendChild(supportedRuntime);

            #endregion

            #region AppSettings
            XmlElement appSettings = Config.CreateElement("appSettings");
            root.AppendChild(appSettings);

            string hashValue;

            // Hashtable gives no fixed key order, so the order of setting elements may differ
            // between saves.
            foreach (string hashKey in AppSettings.Keys)
            {
                // ToString throws if a stored value is null, which stops the save before the file
                // is written.
                hashValue = AppSettings[hashKey].ToString();

                XmlElement setting = Config.CreateElement("setting");
                setting.Attributes.Append(Config.CreateAttribute("name"));
                setting.Attributes["name"].Value = hashKey;
                setting.Attributes.Append(Config.CreateAttribute("value"));
                setting.Attributes["value"].Value = hashValue;
                appSettings.AppendChild(setting);
            }
            #endregion

            // save the file.
            Config.Save(filePath);
        }
    }
}
