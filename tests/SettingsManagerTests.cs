/*
 * Checks that settings written by SettingsManager load back unchanged, that a missing file gives a
 * first-start object with no option groups, that empty option elements keep their built-in
 * defaults, and that a file declaring a DTD is refused. xUnit builds a new instance for each test,
 * so the constructor gives every test its own empty config folder through XDG_CONFIG_HOME, and
 * Dispose removes the whole temporary tree afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

/// <summary>
/// Tests of saving and loading settings.xml; each test points the application-data folder
/// (XDG_CONFIG_HOME on Linux) at a new temporary folder
/// </summary>
public class SettingsManagerTests : IDisposable
{
    /// <summary>
    /// A random folder name under the temp path keeps each test's files apart from those of other
    /// runs.
    /// </summary>
    readonly string tempRoot = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public SettingsManagerTests()
    {
        // The folder must exist, or .NET gives an empty path; the settings land beside it.
        string config = Path.Combine(tempRoot, "config");
        Directory.CreateDirectory(config);
        // The variable is set for the whole process, so it stays set after the test ends until the
        // next constructor replaces it.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
    }

    public void Dispose()
    {
        // The recursive delete removes the config folder and the settings folder beside it in one
        // call.
        Directory.Delete(tempRoot, true);
    }

    static void WriteSettingsFile(string xml)
    {
        // Creating the folder first lets the write succeed when no save has run yet, as in the
        // tests that write raw XML.
        Directory.CreateDirectory(SettingsManager.SettingsDirPath);
        File.WriteAllText(SettingsManager.SettingsDirPath + "\\settings.xml", xml);
    }

    [Fact]
    public void SavedSettingsLoadBack()
    {
        SettingsClass saved = new SettingsClass();
        saved.AdvancedOptions = new AdvancedOptionsSettings();
        // The first save uses a longer prefix, so loading "img_" later shows that the second,
        // shorter save fully replaced it.
        saved.AdvancedOptions.Prefix = "a longer prefix, saved first";
        SettingsManager.WriteSettingsClass(saved);
        saved.FirstStart = false;
        saved.AdvancedOptions.Prefix = "img_";
        saved.AdvancedOptions.RenameOption = RenameOptions.Rename;
        saved.AdvancedOptions.ResizeType = ResizeType.ResizeToTargetSize;
        saved.AdvancedOptions.TargetSize = new Size(640, 480);
        saved.SimpleOptions = new SimpleOptionsSettings();
        saved.SimpleOptions.RenameOption = RenameOptions.Rename;
        SettingsManager.WriteSettingsClass(saved);

        SettingsClass loaded = SettingsManager.ReadSettingsClass();

        Assert.True(Directory.Exists(SettingsManager.SettingsDirPath));
        Assert.False(loaded.FirstStart);
        Assert.Equal("img_", loaded.AdvancedOptions.Prefix);
        Assert.Equal(RenameOptions.Rename, loaded.AdvancedOptions.RenameOption);
        Assert.Equal(ResizeType.ResizeToTargetSize, loaded.AdvancedOptions.ResizeType);
        Assert.Equal(new Size(640, 480), loaded.AdvancedOptions.TargetSize);
        Assert.Equal(RenameOptions.Rename, loaded.SimpleOptions.RenameOption);
    }

    [Fact]
    public void MissingFileGivesFirstStart()
    {
        SettingsClass loaded = SettingsManager.ReadSettingsClass();

        Assert.True(loaded.FirstStart);
        Assert.Null(loaded.AdvancedOptions);
        Assert.Null(loaded.SimpleOptions);
    }

    [Fact]
    public void MissingElementsKeepFieldDefaults()
    {
        WriteSettingsFile("<SettingsClass><AdvancedOptions /><SimpleOptions /></SettingsClass>");

        SettingsClass loaded = SettingsManager.ReadSettingsClass();

        // The file has no FirstStart element, so the flag keeps its true default, just as when the
        // file is missing.
        Assert.True(loaded.FirstStart);
        Assert.Equal(2, loaded.AdvancedOptions.NumberLength);
        Assert.Equal("", loaded.AdvancedOptions.Prefix);
        Assert.Equal(75, loaded.AdvancedOptions.Quality);
        Assert.Equal(new Size(1024, 768), loaded.AdvancedOptions.TargetSize);
        Assert.Equal("", loaded.AdvancedOptions.Postfix);
        Assert.Equal(70, loaded.SimpleOptions.Quality);
        Assert.Equal(new Size(800, 600), loaded.SimpleOptions.TargetSize);
    }

    [Fact]
    public void FileWithDtdIsRefused()
    {
        WriteSettingsFile("<!DOCTYPE SettingsClass><SettingsClass />");

        // ThrowsAny passes on InvalidOperationException or any subclass of it.
        Assert.ThrowsAny<InvalidOperationException>(() => SettingsManager.ReadSettingsClass());
    }
}
