/*
 * Stores Settings as XML in helpcenterconfig.xml under the application data directory, using
 * XmlSerializer for both reading and writing. The constructor writes a default document if the
 * file is missing, so GetSettings can expect the file to exist. A deserialization error makes a
 * read return null, and a failed save returns false; both cases log the exception.
 */
#region using

using System;
using System.IO;
using Alviro.Common;
using Alviro.Common.Configuration;
using Alviro.Common.Utils;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

#endregion

namespace Alviro.HilfeCenter.Configuration
{
    internal class XMLSettingProvider: ISettingsProvider
    {
        private string settingsFileName;
        /// <summary>
        /// Written verbatim as the initial file when none exists, so the first GetSettings call
        /// reads these values.
        /// </summary>
        private string settingsByDefault = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Settings xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><Email/><UserID/><HelpCenterServer>http://helpserver.example</HelpCenterServer><CheckUpdatesOnStartup>0</CheckUpdatesOnStartup><AlviroServer>http://helpserver.example</AlviroServer><DefaultUserIDNum>DEFAULT-USER-ID</DefaultUserIDNum><DefaulEmail>default@helpserver.example</DefaulEmail></Settings>";

        public XMLSettingProvider()
        {
            settingsFileName = Path.Combine(AlviroFileSystemSchema.ApplicationDataDirectory, @"helpcenterconfig.xml");

            bool fileExists = File.Exists(settingsFileName);
            if(!fileExists)
            {
                File.WriteAllText(settingsFileName, settingsByDefault);
            }
        }


        #region ISettingsProvider Members

        public Settings GetSettings()
        { 
            var xmlDoc = new XmlDocument();
            // With the resolver set to null, loading does not fetch external entities or DTDs.
            xmlDoc.XmlResolver = null;
            // Load runs outside the try, so a missing or malformed file throws to the caller
            // instead of returning null.
            xmlDoc.Load(settingsFileName);
        
            try
            {
                XmlReader xmlReader = new XmlTextReader(settingsFileName) { XmlResolver = null };
                var xmlSer = new XmlSerializer(typeof (Settings));
                var set = (Settings) xmlSer.Deserialize(xmlReader);
                xmlReader.Close();
                return set;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return null;
            }
        }

        public bool SaveSettings(Settings settings)
        {
            bool retVal = true;
            try
            {
                // Passing false for append replaces the whole file, and the content is written as
                // UTF-8.
                var fileWriter = new StreamWriter(settingsFileName, false, Encoding.UTF8);
                XmlWriter xmlWriter = new XmlTextWriter(fileWriter);
                var ser = new XmlSerializer(typeof (Settings));
                ser.Serialize(xmlWriter, settings);
                xmlWriter.Close();
                fileWriter.Close();
            }
            catch(Exception e)
            {
                Logger.LogException(e);
                retVal = false;
            }
            return retVal;
        }

        #endregion
    }
}
