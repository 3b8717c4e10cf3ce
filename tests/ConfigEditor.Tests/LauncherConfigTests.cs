using System;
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
}
