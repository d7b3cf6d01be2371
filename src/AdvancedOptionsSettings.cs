/*
 * Holds the advanced-option values with defaults; SettingsManager writes them to and reads them
 * from settings.xml as part of SettingsClass through XML serialization.
 */
using System;
using System.Drawing;

/// <summary>
/// Store settings for advanced options
/// </summary>
[Serializable]
public class AdvancedOptionsSettings
{
    public bool AddPromoCode;
    public string DestinationFolder;
    public RenameOptions RenameOption;
    public ResizeType ResizeType;
    public int StartNumber;
    public int NumberLength = 2;
    public string Prefix = "";
    public int Quality = 75;
    public Size TargetSize = new Size(1024, 768);
    public string Postfix = "";
}
