using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace PrinoVex.UIFramework
{
    /// <summary>
    /// The program's settings: the appSettings of its config file.
    /// </summary>
    public static class Settings
    {
        public static string GetSettingValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Protects a section of the program's config file with SettingsProtectionProvider, which
        /// the config file declares; its values still read at the next start.
        /// </summary>
        public static void encryptConfigSection(string sectionName)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ConfigurationSection section = config.GetSection(sectionName);
            if (section != null && !section.SectionInformation.IsProtected)
            {
                section.SectionInformation.ProtectSection("SettingsProtectionProvider");
                section.SectionInformation.ForceSave = true;
                config.Save(ConfigurationSaveMode.Full);
            }
        }
    }

    /// <summary>
    /// Protected-configuration provider over the data protection API for the current user; the
    /// framework's RSA and DPAPI providers cannot read back what they write on Mono.
    /// </summary>
    public class SettingsProtectionProvider : ProtectedConfigurationProvider
    {
        public override XmlNode Encrypt(XmlNode node)
        {
            XmlElement encrypted = new XmlDocument().CreateElement("EncryptedData");
            encrypted.InnerText = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(node.OuterXml), null, DataProtectionScope.CurrentUser));
            return encrypted;
        }

        public override XmlNode Decrypt(XmlNode encryptedNode)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(encryptedNode.InnerText), null, DataProtectionScope.CurrentUser)));
            return doc.DocumentElement;
        }
    }
}
