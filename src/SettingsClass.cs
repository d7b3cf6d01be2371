using System;

/// <summary>
/// A class that stores all program settings
/// </summary>
[Serializable]
public class SettingsClass
{
    public AdvancedOptionsSettings AdvancedOptions;
    public SimpleOptionsSettings SimpleOptions;
    public string LastVersionDisplayed;
    /// <summary>
    /// True only for a new instance; a saved file carries its own value, so a missing file means
    /// first start.
    /// </summary>
    public bool FirstStart = true;
}
