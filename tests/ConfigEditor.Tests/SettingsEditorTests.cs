using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConfigEditor;
using Xunit;
using static Forms;

/// <summary>
/// The settings editor, started as Program.Main starts it, in a folder of its own with a version file.
/// </summary>
public class SettingsEditorTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own folder.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "settings-editor-" + Guid.NewGuid().ToString("N"));
    private ConfigEditorForm _form;

    public SettingsEditorTests()
    {
        Directory.CreateDirectory(_folder);
        // Supplies the version that the form writes as the file's second line ("2.5").
        File.WriteAllText(Path.Combine(_folder, "version"), "version=2.5\n");
        Environment.CurrentDirectory = _folder;
    }

    /// <summary>
    /// The form is disposed before its folder is deleted.
    /// </summary>
    public void Dispose()
    {
        _form?.Dispose();
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// Disposes any earlier form first, so a second Start in one test reads the config.cfg the
    /// first one wrote.
    /// </summary>
    private ConfigEditorForm Start()
    {
        _form?.Dispose();
        return _form = new ConfigEditorForm("config.cfg");
    }

    private string Status => Get<ToolStripStatusLabel>(_form, "StatusBarText").Text;

    private TextBox Text(string name) => Get<TextBox>(_form, name);

    /// <summary>
    /// Index 0 is the admin box and 3 the misc box; tests uncheck items by these positions.
    /// </summary>
    private CheckedListBox[] Commands => new[] { "AdminCheckBox", "UserCheckBox", "InGameUserCheckBox", "MiscCheckBox" }.Select(name => Get<CheckedListBox>(_form, name)).ToArray();

    private ComboBox Box(string name) => Get<ComboBox>(_form, name);

    /// <summary>
    /// Also requires each box to hold items, so an empty box cannot pass by having nothing to
    /// check.
    /// </summary>
    private bool AllCommandsChecked => Commands.All(box => box.CheckedItems.Count == box.Items.Count && box.Items.Count > 0);

    private static readonly string[] EventBoxes = { "ChatAllEventBox", "KillEventBox", "JoinEventBox", "ScoreOutputEventBox", "RoundOverPlayersEventBox" };

    /// <summary>
    /// Runs the form's open steps in order: set the file name, read that file, then apply the
    /// colours read from it.
    /// </summary>
    private void Load(string file)
    {
        Call(_form, "UpdateFileName", file);
        Call(_form, "ReadConfig");
        Call(_form, "UpdateColors");
    }

    private void Choose(ComboBox box, string item)
    {
        // An item not in the box gives IndexOf -1, which clears the selection instead of choosing.
        box.SelectedIndex = box.Items.IndexOf(item);
    }

    [Fact]
    public void FirstStartWritesTheDefaultsAndALaterStartReadsTheFileBack()
    {
        Start();

        string[] written = File.ReadAllLines("config.cfg");
        Assert.Equal(new[] { "BF3Bot Config File", "2.5" }, written.Take(2));
        Assert.Equal("Opened config file 'config.cfg'.", Status);
        Assert.True(AllCommandsChecked);
        Assert.All(EventBoxes, name => Assert.Equal("None", Box(name).Text));
        Assert.Equal("Red", Box("DeathColorBox").Text);
        Assert.Equal(Color.Red, Get<Label>(_form, "DeathTagLabel").ForeColor);

        // Fills the empty Nick value with "bot" and gives JoinEventBox the value "Pub", keeping
        // its label "player.onAuthenticated".
        File.WriteAllLines("config.cfg", written.Select(line => line == "NickBox\u0002Nick\u0002" ? "NickBox\u0002Nick\u0002bot" : line)
            .Select(line => line.StartsWith("JoinEventBox\u0002") ? "JoinEventBox\u0002player.onAuthenticated\u0002Pub" : line));
        Start();
        Assert.Equal("bot", Text("NickBox").Text);
        Assert.Equal("Pub", Box("JoinEventBox").Text);
    }

    [Fact]
    public void NewClearsTheFieldsAndSaveThenAsksForAName()
    {
        Start();
        Text("NickBox").Text = "bot";
        Commands[0].SetItemChecked(0, false);
        Box("KillEventBox").Text = "Both";
        Choose(Box("JoinColorBox"), "Green");

        // New puts every field back to its default: empty text, all commands checked, event boxes
        // None, Yellow for the join colour.
        Call(_form, "NewMenuItem_Click", this, EventArgs.Empty);
        Assert.Equal("", Text("NickBox").Text);
        Assert.True(AllCommandsChecked);
        Assert.Equal("None", Box("KillEventBox").Text);
        Assert.Equal("Yellow", Box("JoinColorBox").Text);
        Assert.Equal("Config Editor @ new file.", _form.Text);

        // Save on a new file opens the Save As dialog; it is cancelled, so nothing is written.
        Assert.Equal(new[] { "Save As" }, Answering(DialogResult.Cancel, () => Call(_form, "SaveMenuItem_Click", this, EventArgs.Empty)));
    }

    [Fact]
    public void LoadReadsAFileAndLeavesTheFieldsWhenItHasNoHeader()
    {
        Start();
        // Besides valid lines, the file has an unknown field, a blank line and a line with no
        // separators, and loading must skip them; the AdminCheckBox line uses the item's own text
        // as its label and False unchecks it.
        File.WriteAllLines("other.cfg", new[]
        {
            "BF3Bot Config File", "2.0", "NickBox\u0002Nick\u0002loaded", "Mystery\u0002Mystery\u0002ignored",
            "AdminCheckBox\u0002" + Commands[0].Items[0] + "\u0002False", "", "hand edited", "Color\u0002DeathColor\u0002Green",
        });
        Load("other.cfg");
        Assert.Equal("Opened config file 'other.cfg'.", Status);
        Assert.Equal("loaded", Text("NickBox").Text);
        Assert.False(Commands[0].GetItemChecked(0));
        Assert.Equal("Green", Box("DeathColorBox").Text);

        // A file whose first line is not the title fails to load and leaves every field as it was.
        File.WriteAllLines("plain.cfg", new[] { "Some other file", "2.0", "NickBox\u0002Nick\u0002plain" });
        Load("plain.cfg");
        Assert.Equal("Failed to read config from file 'plain.cfg'.", Status);
        Assert.Equal("loaded", Text("NickBox").Text);
    }

    [Fact]
    public void SaveWritesEveryFieldAndLoadingTheFileGivesThemBack()
    {
        Start();
        string[] boxes = { "IRCServerBox", "IRCPortBox", "NickBox", "AdminChanBox", "PubChanBox", "ServerIPBox", "BotIDBox", "MsgDelayBox" };
        foreach (string box in boxes)
            Text(box).Text = box + "1";
        // A loaded line ends in "\r\n", a line typed with Enter under Mono in "\n".
        Text("PerformBox").Text = "first line\r\nsecond line\nthird line";
        Commands[1].SetItemChecked(1, false);
        Commands[3].SetItemChecked(0, false);
        Box("ChatAllEventBox").Text = "Admin";
        Box("ScoreOutputEventBox").Text = "Both";
        Choose(Box("SpawnColorBox"), "Navy");

        Call(_form, "UpdateFileName", "saved.cfg");
        Call(_form, "SaveConfig");
        Assert.Equal("Saved config file 'saved.cfg'.", Status);
        Assert.Contains("PerformBox\u0002Perform\u0002first line\u0003second line\u0003third line", File.ReadAllLines("saved.cfg"));

        Call(_form, "NewMenuItem_Click", this, EventArgs.Empty);
        Load("saved.cfg");
        Assert.All(boxes, box => Assert.Equal(box + "1", Text(box).Text));
        Assert.Equal("first line\r\nsecond line\r\nthird line", Text("PerformBox").Text);
        Assert.False(Commands[1].GetItemChecked(1));
        Assert.False(Commands[3].GetItemChecked(0));
        // Exactly the two unchecked items stay unchecked after the round trip.
        Assert.Equal(Commands.Sum(box => box.Items.Count) - 2, Commands.Sum(box => box.CheckedItems.Count));
        Assert.Equal("Admin", Box("ChatAllEventBox").Text);
        Assert.Equal("Both", Box("ScoreOutputEventBox").Text);
        Assert.Equal("Navy", Box("SpawnColorBox").Text);

        // A folder that does not exist makes the write fail, reported in the status bar.
        Call(_form, "UpdateFileName", Path.Combine("missing", "saved.cfg"));
        Call(_form, "SaveConfig");
        Assert.Equal("Failed to write config to file '" + Path.Combine("missing", "saved.cfg") + "'.", Status);
    }

    [Fact]
    public void AColourRecoloursItsTagAndDefaultColorsPutsTheDefaultsBack()
    {
        Start();
        Choose(Box("DeathColorBox"), "Green");
        Assert.Equal(Color.Green, Get<Label>(_form, "DeathTagLabel").ForeColor);
        Call(_form, "SaveConfig");
        Assert.Contains("Color\u0002DeathColor\u0002Green", File.ReadAllLines("config.cfg"));

        Call(_form, "ColorDefaultsButton_Click", this, EventArgs.Empty);
        Assert.Equal("Red", Box("DeathColorBox").Text);
        Assert.Equal(Color.Red, Get<Label>(_form, "DeathTagLabel").ForeColor);
        Assert.Equal("Default colors loaded.", Status);
    }

    [Fact]
    public void ClosingWithAnUnsavedChangeAsksAndNoKeepsTheWindowOpen()
    {
        // The form must be shown so that Close has a visible window to keep open or hide.
        Start().Show();
        Text("PubChanBox").Text = "#changed";
        // Answering No to the unsaved-changes prompt cancels the close.
        Assert.Equal(new[] { "Unsaved changes detected." }, Answering(DialogResult.No, _form.Close));
        Assert.True(_form.Visible);

        Call(_form, "SaveMenuItem_Click", this, EventArgs.Empty);
        Assert.Empty(Answering(DialogResult.No, _form.Close));
        Assert.False(_form.Visible);
    }

    [Fact]
    public void ClosingAfterAFileWithoutHeaderOrColoursAsksOnlyAboutChanges()
    {
        // A file without the header closes without a prompt, since nothing was changed.
        File.WriteAllLines("config.cfg", new[] { "Some other file", "2.0" });
        Start().Show();
        Assert.Empty(Answering(DialogResult.No, _form.Close));
        Assert.False(_form.Visible);

        // This file has the header but no colour lines; choosing a colour still counts as a
        // change.
        File.WriteAllLines("config.cfg", new[] { "BF3Bot Config File", "2.0", "NickBox\u0002Nick\u0002bot" });
        Start().Show();
        Choose(Box("DeathColorBox"), "Green");
        Assert.Equal(new[] { "Unsaved changes detected." }, Answering(DialogResult.No, _form.Close));
        Assert.True(_form.Visible);
    }

    [Fact]
    public void NumberFieldsTakeDigitsAndBackspaceOnly()
    {
        Start();
        // Invoking OnKeyPress raises the form's KeyPress handlers; Handled true means the key was
        // refused.
        var onKeyPress = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        foreach (string box in new[] { "IRCPortBox", "ServerPortBox", "MsgRotIntBox", "BotIDBox", "RoundOverPlayersBox", "ScoreOutputIntBox", "MaxMsgBurstBox", "MsgDelayBox" })
        {
            foreach (char key in "a-. 7\b")
            {
                var press = new KeyPressEventArgs(key);
                onKeyPress.Invoke(Text(box), new object[] { press });
                // Only "7" and backspace pass; "a", "-", "." and space are refused in each number
                // box.
                Assert.Equal(!"7\b".Contains(key), press.Handled);
            }
        }
    }
}
