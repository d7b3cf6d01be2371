using System;

// What the program does at its start: read the settings, fill what is missing, and save them.
SettingsClass settings = SettingsManager.ReadSettingsClass();
Console.WriteLine(settings.FirstStart ? "First start" : "Not the first start");
Console.WriteLine("Settings folder: " + SettingsManager.SettingsDirPath);
if (settings.AdvancedOptions == null)
{
    settings.AdvancedOptions = new AdvancedOptionsSettings();
}
if (settings.SimpleOptions == null)
{
    settings.SimpleOptions = new SimpleOptionsSettings();
}
settings.FirstStart = false;
SettingsManager.WriteSettingsClass(settings);
