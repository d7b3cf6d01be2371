using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// A class for manipulating settings.xml file
/// </summary>
public static class SettingsManager 
{
    private const string c_strSettingsFileName = "settings.xml";
    private const string c_strSettingsFolderName = "FreeImageConverter";

    /// <summary>
    /// Gets the path to the program settings folder
    /// </summary>
    public static string SettingsDirPath
    {
        get 
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                                    + "\\" + c_strSettingsFolderName;
        }
    }

    /// <summary>
    /// Gets the path to settings.xml file
    /// </summary>
    static string SettingsFilePath
    {
        get
        {
            return SettingsDirPath + "\\" + c_strSettingsFileName;
        }
    }

    /// <summary>
    /// Reads settings from the settings.xml file
    /// </summary>
    /// <returns>An instance of SettingsClass with much less settings then the structure provides.
    /// Because, if the method will not find settings.xml in the settings folder it will return
    /// an instance created with default parameterless constructor, so only tiny bit of settings
    /// will be filled.</returns>
    public static SettingsClass ReadSettingsClass()
    {
        // When the file is missing this default instance is returned, with both option objects
        // null; callers must allow for that.
        SettingsClass settings = new SettingsClass();

        if (File.Exists(SettingsFilePath))
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(SettingsClass));
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // DTDs are refused and no resolver is set, so the file cannot pull in external
            // entities or other files.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            using (StreamReader reader = new StreamReader(SettingsFilePath))
            using (XmlReader xmlReader = XmlReader.Create(reader, readerSettings))
            {
                // A malformed or incompatible file throws here; nothing catches it, so the
                // exception reaches the caller.
                settings = (SettingsClass)deserializer.Deserialize(xmlReader);
            }
        }

        return settings;
    }

    /// <summary>
    /// Writes setting class to the settings.xml file
    /// </summary>
    /// <param name="settings">An instance of SettingsClass</param>
    public static void WriteSettingsClass(SettingsClass settings)
    {
        // StreamWriter does not create missing folders, so the folder must exist first.
        if (!Directory.Exists(SettingsDirPath))
        {
            Directory.CreateDirectory(SettingsDirPath);
        }

        XmlSerializer serializer = new XmlSerializer(typeof(SettingsClass));
        // This overwrites any existing file; if serialization fails partway, the file may be left
        // truncated.
        using (StreamWriter writer = new StreamWriter(SettingsFilePath))
        {
            serializer.Serialize(writer, settings);
        }
    }
}
