using System;
using System.Drawing;

/// <summary>
/// Store settings for simple options
/// </summary>
[Serializable]
public class SimpleOptionsSettings 
{
    public bool AddPromoCode;
    public RenameOptions RenameOption;
    /// <summary>
    /// Defaults differ from the advanced mode, which uses 75 and 1024x768.
    /// </summary>
    public int Quality = 70;
    public Size TargetSize = new Size(800, 600);
}
