using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Xunit;

/// <summary>
/// ConfigFile of the launcher-config editor, through the WPF assembly (only code that names no WPF type runs on Mono).
/// </summary>
public class LauncherConfigTests
{
    [Fact]
    public void ResetOfAnIncludeThatIsNotOnDiskGivesOneEmptyLineAndKeepsItNew()
    {
        string folder = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
        string file = Path.Combine(folder, "missing.cfg");
        var config = new ConfigFile { FileName = file };
        try
        {
            config.Lines.Add("vmparam -Xmx2G");
            config.UndoChanges();

            Assert.Equal(new[] { "" }, config.Lines);
            Assert.Equal('M', config.MemoryType);
            Assert.False(File.Exists(file));
            // SaveToFile creates the files that are still new; it names a WPF type, so it runs on Windows only.
            Assert.True((bool)typeof(ConfigFile).GetField("isNew", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(config));
        }
        finally
        {
            ConfigFile.AllConfigs.Remove(config);
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void ReadingAConfigWithoutAConsoleLineKeepsItsLines()
    {
        string file = Path.GetTempFileName();
        var config = new ConfigFile { FileName = file };
        try
        {
            string[] lines = { "vmparam -Xmx2G", @"C:\Java\bin\javaw.exe", "mainclass Main" };
            File.WriteAllLines(file, lines);
            config.UndoChanges();

            Assert.Equal(lines, config.Lines);
            Assert.False(config.ConsoleProperty);
            Assert.Equal('G', config.MemoryType);
        }
        finally
        {
            ConfigFile.AllConfigs.Remove(config);
            File.Delete(file);
        }
    }

    [Fact]
    public void IncludeLinesAreFoundOnceAndAnAppDataIncludeKeepsItsChild()
    {
        var main = new ConfigFile { FileName = Path.Combine(Path.GetTempPath(), "main.cfg") };
        var child = new ConfigFile { FileName = ConfigFile.NormalizeFileName(@"$APPDATA\shared.cfg"), Parent = main };
        var unnamed = new ConfigFile();
        try
        {
            // Commented includes are counted but never found.
            main.Lines = new List<string> { "#include old.cfg", @"include $APPDATA\shared.cfg", "#include older.cfg" };
            Assert.Equal(new[] { @"include $APPDATA\shared.cfg", "", "" }, main.GetAllProperties("include"));

            main.Children.Add(child);
            main.RemoveExcessIncludes();
            Assert.Equal(new[] { child }, main.Children);

            // A config without a file, such as a new one, is skipped when includes are matched.
            Assert.False(main.ConfigExistsInList(Path.Combine(Path.GetTempPath(), "other.cfg")));
        }
        finally
        {
            ConfigFile.AllConfigs.Remove(main);
            ConfigFile.AllConfigs.Remove(child);
            ConfigFile.AllConfigs.Remove(unnamed);
        }
    }
}
