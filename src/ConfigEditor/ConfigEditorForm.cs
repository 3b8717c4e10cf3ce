using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BF3Bot.Common;

namespace ConfigEditor
{
    public partial class ConfigEditorForm : Form
    {
        /// <summary>
        /// Order matters: TextBoxesBackup is index-aligned with this array, and SaveConfig writes
        /// the text lines in this order.
        /// </summary>
        TextBox[] TextBoxes;
        string[] TextBoxesBackup;
        /// <summary>
        /// CheckBoxesBackup holds one bool array per entry here, in the same order.
        /// </summary>
        CheckedListBox[] CheckBoxes;
        List<bool[]> CheckBoxesBackup;
        /// <summary>
        /// Each name minus "ColorBox" is the key into Colors, DefaultColors and TagLabels, so a new
        /// colour row needs all four to agree.
        /// </summary>
        ComboBox[] ColorBoxes;
        /// <summary>
        /// Keys are the config keys written to and read from the file, not control names.
        /// </summary>
        Dictionary<string, ComboBox> EventBoxes;
        Dictionary<string, string> EventBoxesBackup;
        Dictionary<string, Label> TagLabels;
        Dictionary<string, Color> DefaultColors;
        /// <summary>
        /// Current colour per message type. It is filled by ReadConfig, InitNewConfig or the colour
        /// combo handler, and written out by SaveConfig.
        /// </summary>
        Dictionary<string, Color> Colors;
        Dictionary<string, Color> ColorsBackup;
        /// <summary>
        /// Written as the second line of every saved file; FileVersion holds the second line of the
        /// last file read.
        /// </summary>
        string CurrentVersion;
        string FileVersion;
        string FileName;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region My Code

        /// <summary>
        /// The parameter shadows the FileName field until UpdateFileName copies it.
        /// InitializeComponent must run first because the collections below reference the controls
        /// it creates.
        /// </summary>
        public ConfigEditorForm(string FileName)   //Constructor
        {
            InitializeComponent();
            //Set open file dialod to app directory
            OpenConfigDialog.InitialDirectory = Environment.CurrentDirectory;

            CurrentVersion = Misc.ParseVersionFile(Directory.GetCurrentDirectory() + "\\version")["version"];

            // Every value here is in the AddColorsToComboBox list, so UpdateColors can select it
            // by name.
            DefaultColors = new Dictionary<string, Color>() { 
                { "Event", Color.Aqua },
                { "Join", Color.Yellow },
                { "Leave", Color.Purple },
                { "Death", Color.Red },
                { "All", Color.RoyalBlue },
                { "Team", Color.Navy },
                { "Squad", Color.HotPink },
                { "Player", Color.Olive},
                { "Response", Color.LimeGreen},
                { "Admin", Color.Olive},
                { "TeamChange", Color.Teal},
                { "TeamBalance", Color.LightGray},
				{ "Spawn", Color.DarkGray}
            };

            Colors = new Dictionary<string, Color>();

            //Collections of control elements
            TextBoxes = new TextBox[] { IRCServerBox, IRCPortBox, NickBox, AdminChanBox, PubChanBox, AdminChanPassBox, PubChanPassBox, ServerIPBox, ServerPortBox, ServerAdminPassBox, PerformBox, MsgRotIntBox, MsgRotTagBox, BotIDBox, RoundOverPlayersBox, ScoreOutputIntBox, MaxMsgBurstBox, MsgDelayBox };

            CheckBoxes = new CheckedListBox[] { AdminCheckBox, UserCheckBox, InGameUserCheckBox, MiscCheckBox };

            ColorBoxes = new ComboBox[] { EventColorBox, JoinColorBox, LeaveColorBox, DeathColorBox, AllColorBox, TeamColorBox, PlayerColorBox, SquadColorBox, ResponseColorBox, 
                AdminColorBox, TeamChangeColorBox, TeamBalanceColorBox, SpawnColorBox };

            // "player.onAuthenticated" is the key saved for the Join box.
            EventBoxes = new Dictionary<string, ComboBox>()
            {
                {"player.onChatAll", ChatAllEventBox},
                {"player.onChatTeam", ChatTeamEventBox},
                {"player.onChatSquad", ChatSquadEventBox},
                {"player.onChatPlayer", ChatPlayerEventBox},
                {"player.onAuthenticated", JoinEventBox},
                {"player.onKill", KillEventBox},
                {"player.onLeave", LeaveEventBox},
                {"player.onSpawn", SpawnEventBox},
                {"player.onTeamChange", TeamChangeEventBox},
                {"server.onLevelLoaded", LevelLoadedEventBox},
                {"server.onRoundOver", RoundOverEventBox},
                {"server.onRoundOverPlayers", RoundOverPlayersEventBox },
                {"server.onRoundOverTeamScores", RoundOverTeamScoresEventBox },
                {"Score output", ScoreOutputEventBox }
            };

            TagLabels = new Dictionary<string, Label>() { 
                {"Event", EventTagLabel},
                {"Join", JoinTagLabel},
                {"Leave", LeaveTagLabel},
                {"Death", DeathTagLabel},
                {"All", AllTagLabel},
                {"Team", TeamTagLabel},
                { "Squad", SquadTagLabel },
                {"Player", PlayerTagLabel},
                {"Response", ResponseTagLabel},
                {"Admin", AdminTagLabel},
                {"TeamChange", TeamChangeTagLabel},
                {"TeamBalance", TeamBalanceTagLabel},
                {"Spawn", SpawnTagLabel}
            };
            //connect help messages
            InitToolTips();

            //Add all Colors to combobox and subscribe to color selection events
            foreach (ComboBox Box in ColorBoxes)
            {
                // Colours must be in the list before UpdateColors selects them by index.
                AddColorsToComboBox(Box);
                // The colour boxes are owner-drawn, so without this handler their items would not
                // be painted.
                Box.DrawItem += PickColor_DrawItem;
                // This handler also runs when UpdateColors sets SelectedIndex, which is how tag
                // label colours get applied.
                Box.SelectedIndexChanged += ColorBox_SelectedIndexChanged;
            }

            // FileName must be set before ReadConfig or SaveConfig, which both open it.
            UpdateFileName(FileName);

            // The check is on "config.cfg" in the working directory. When it is absent, a default
            // config is saved to FileName and then read back, so the snapshot reflects the saved
            // state.
            if (File.Exists("config.cfg"))
            {
                ReadConfig();
            }
            else
            {
                InitNewConfig();
                SaveConfig();
                ReadConfig();
            }
            UpdateColors();
        }

        void InitToolTips()
        {
            // Object initializers assign in order. AutomaticDelay = 50 first sets the other delays
            // from itself, and the lines after it then override them, for example AutoPopDelay
            // ends at 20000 rather than 500.
            ToolTip Tips = new ToolTip()
            {
                ShowAlways			= true,
				AutomaticDelay		= 50,
				AutoPopDelay		= 20000,
				InitialDelay		= 50,
                ReshowDelay			= 10,
                ToolTipTitle        = "Usage:",
            };
            //regular strings
            Tips.SetToolTip(IRCServerBox,   "The the IRC server address.");
            Tips.SetToolTip(IRCPortBox,     "The IRC server port.");
            Tips.SetToolTip(NickBox,        "The bot's nickname on IRC.\nIf a bot ID is specified, the last character of the nick must not be a number.");
            Tips.SetToolTip(AdminChanBox,   "The admin channel on IRC. This must not be left empty.");
            Tips.SetToolTip(PubChanBox,     "The public channel on IRC. This must not be left empty.");
            Tips.SetToolTip(AdminChanPassBox,   "The password for the admin channel, it is wise to set a password. Empty = no password.");
            Tips.SetToolTip(PubChanPassBox,   "The password for the public channel. Empty = no password.");
            Tips.SetToolTip(ServerIPBox,    "The BF3 server IP/Address.");
            Tips.SetToolTip(ServerPortBox,  "The BF3 server admin port.");
            Tips.SetToolTip(ServerAdminPassBox, "The BF3 server admin password.");

            //Numbers
            Tips.SetToolTip(MsgRotIntBox,   "The interval at which the bot should send messages from the message rotation to the server.\nThis only matters if you plan to use the message rotation feature.");
            Tips.SetToolTip(ScoreOutputIntBox,   "The interval at which the bot should send team scores to the IRC channels.\nScore output event must not be set to None for this to have an effect.\nLeave empty or set to 0 if unwanted." );
            
            //Strings
            Tips.SetToolTip(MsgRotTagBox,   "The prefix to be added to messages in the message rotation.\nThis only matters if you plan to use the message rotation feature.");
            Tips.SetToolTip(BotIDBox,       "The bot ID. This is for multiple bots in one channel.\nThis number is automatically added to the bot's nickname.\nLeave this empty if this will be the only instance of BF3Bot running in the specified channels.");

            Tips.SetToolTip(RoundOverPlayersBox, "The amount of top players to show at the end of each round.\nserver.onRoundOverPlayers event must not be set to None for this to have an effect." );

            Tips.SetToolTip(MaxMsgBurstBox, "The maximum number of messages allowed in one burst, if this number is exceeded each subsequent message will be delayed.\nSet this to 0 if you don't want to limit the bot's output rate." );

            Tips.SetToolTip(MsgDelayBox, "Each message will be delayed by this amount of seconds if the maximum number of messages in one burst has been exceed.\nMax message burst must not be set to 0 for this to have an effect.");

            //Comboboxes
            foreach (ComboBox Box in EventBoxes.Values)
            {
                Tips.SetToolTip(Box, "Select which channel should receive this type of event notification.\nNone = No channel.\nPub = Public Channel.\nAdmin = Admin channel.\nBoth = Both channels.");
            }
        }

        void InitNewConfig()
        {
            // A copy is made so that later picks do not change DefaultColors. Text boxes are not
            // cleared here; NewMenuItem_Click does that.
            Colors = new Dictionary<string, Color>(DefaultColors);
            InitEventBoxes();
            CheckAllBoxes();
        }

        /// <summary>
        /// Selects each colour combo from Colors. For example, "TeamBalanceColorBox" maps to key
        /// "TeamBalance", and its colour name is looked up in the items. Boxes whose key is missing
        /// from Colors are left as they are.
        /// </summary>
        void UpdateColors()
        {
            string Event;
            string ColorStr;

            foreach (ComboBox Box in ColorBoxes)
            {
                Event = Box.Name.Replace("ColorBox", "");
                if (Colors.ContainsKey(Event))
                {
                    ColorStr = Colors[Event].Name;
                    Box.SelectedIndex = Box.Items.IndexOf(ColorStr);
                }
            }
        }

        /// <summary>
        /// An empty name means a new file that has not been saved yet; SaveMenuItem_Click relies on
        /// this to redirect to Save As.
        /// </summary>
        void UpdateFileName(string FileName)
        {
            this.FileName = FileName;
            this.Text = "Config Editor @ " + (FileName == "" ? "new file" : GetFileNameString()) + ".";
        }

        /// <summary>
        /// Shortens long paths for display by dropping leading directories. Example: "D:\" + a
        /// 40-char folder + "\config.cfg" is 54 chars. Dropping "D:\" leaves 51, still over 50, so
        /// the folder is dropped too, giving "'...\config.cfg'".
        /// </summary>
        string GetFileNameString()
        {
            string Name = FileName;

            if (Name.Count() > 50)
            {
                for (; (Name.Count() > 50) && Name.Contains('\\'); Name = Name.Substring(Name.IndexOf('\\') + 1)) ;
                Name = "...\\" + Name;
            }
            return "'" + Name + "'";
        }
        //Adds colors to a combobox
        void AddColorsToComboBox(ComboBox Box)
        {
            // PickColor_DrawItem paints each swatch by passing this text to Color.FromName, so
            // entries must be known colour names.
            string[] Colors =
            {
                "Black", "Navy", "Green", "Red",
                "Brown", "Purple", "Olive",
                "Yellow", "LimeGreen", "Teal", "Aqua",
                "RoyalBlue", "HotPink", "DarkGray",
                "LightGray", "White",
            };
            Box.Items.AddRange(Colors);
        }

        //check each item in every CheckedListBox
        void CheckAllBoxes() 
        {
            foreach (CheckedListBox Box in CheckBoxes)
            {
                for (int i = 0; i < Box.Items.Count; i++)
                {
                    Box.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// Index 0 is "None" in each event box's item list.
        /// </summary>
        void InitEventBoxes()
        {
            foreach (ComboBox Box in EventBoxes.Values)
            {
                Box.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Loads FileName into the controls and Colors. The file is opened outside any try block,
        /// so an open failure propagates to the caller.
        /// </summary>
        void ReadConfig()
        {
            TextReader File = new StreamReader(FileName);

            // On a header mismatch nothing is applied, and the controls keep their current values.
            if (File.ReadLine() == "BF3Bot Config File")
            {
                StatusBarText.Text = "Opened config file " + GetFileNameString() + ".";
            }
            else
            {
                StatusBarText.Text = "Failed to read config from file " + GetFileNameString() + ".";
                File.Close();
                // The fields keep what they showed. On the first read there is no snapshot yet,
                // so one is taken of them for the close check.
                if (TextBoxesBackup == null)
                {
                    CreateLoadedDataBackup();
                }
                return;
            }
            FileVersion = File.ReadLine();
            List<string> Lines = new List<string>();
            // Peek returns -1 at end of stream, so every remaining line is collected.
            while (File.Peek() >= 0)
            {
                Lines.Add(File.ReadLine());
            }
            int ListLenght = Lines.Count();
            string Line;
            string[] SplitLine;
            string EventName, Value;
            for (int i = 0; i < ListLenght; i++)
            {
                Line = Lines[i];
                SplitLine = Line.Split('\u0002');
                // Each setting line needs at least three fields, and other lines are skipped. Only
                // the key and value are used.
                if (SplitLine.Length < 3)
                {
                    continue;
                }
                EventName = SplitLine[1];
                Value = SplitLine[2];
                if (!SetTextBox(EventName, Value.Replace("\u0003", "\r\n")))
                {
                    foreach (CheckedListBox Box in CheckBoxes)
                    {
                        SetListBoxVar(EventName, Value, Box);
                    }
                    if (EventBoxes.ContainsKey(EventName))
                    {
                        EventBoxes[EventName].Text = Value;
                    }
                    // Any key containing "Color" is stored in Colors with "Color" removed,
                    // whatever line it came from.
                    if (EventName.Contains("Color"))
                    {
                        Colors[EventName.Replace("Color", "")] = Color.FromName(Value);
                    }
                }
            }
            //Maps all event that are set to Null, indicating no value, to "None".
            foreach (ComboBox Box in EventBoxes.Values)
            {
                if (Box.Text == "")
                {
                    Box.Text = "None";
                }
            }
            File.Close();
            // Taken after all values are applied, so the close check treats the loaded state as
            // unchanged.
            CreateLoadedDataBackup();
        }

        void CreateLoadedDataBackup()
        {
            TextBoxesBackup = new string[TextBoxes.Length];
            // A copy, so later Colors[...] assignments do not alter the snapshot.
            ColorsBackup = new Dictionary<string, Color>(Colors);
            CheckBoxesBackup = new List<bool[]>();
            EventBoxesBackup = new Dictionary<string, string>();

            for (int i = 0; i < TextBoxes.Length; i++)
            {
                TextBoxesBackup[i] = TextBoxes[i].Text;
            }

            for (int i = 0; i < CheckBoxes.Length; i++)
            {
                CheckBoxesBackup.Add(new bool[CheckBoxes[i].Items.Count]);
                for (int j = 0; j < CheckBoxes[i].Items.Count; j++)
                {
                    CheckBoxesBackup[i][j] = CheckBoxes[i].GetItemChecked(j);
                }
            }

            foreach (KeyValuePair<string, ComboBox> EventBox in EventBoxes)
            {
                EventBoxesBackup[EventBox.Key] = EventBox.Value.Text;
            }
        }

        /// <summary>
        /// Example: key "Nick" becomes "NickBox" and matches the NickBox control. Returns false
        /// when no text box has that name, which sends the key on to the other control types.
        /// </summary>
        bool SetTextBox(string Property, string Value)
        {
            Property += "Box";
            foreach (TextBox Box in TextBoxes)
            {
                if (Property == Box.Name)
                {
                    Box.Text = Value;
                    return true;
                }
            }
            return false;
        }

        //Puts a Value extracted from a config file at the right Index of the desired CheckedListBox.
        void SetListBoxVar(string Property, string Value, CheckedListBox ListBox)
        {
            for (int i = 0; i < ListBox.Items.Count; i++)
            {
                if (Property == ListBox.Items[i].ToString())
                {
                    // Only the exact string "True", which is what bool.ToString writes in
                    // SaveConfig, checks the item; any other value unchecks it.
                    ListBox.SetItemChecked(i, Value == "True" ? true : false);
                    break;
                }
            }
        }

        /// <summary>
        /// Writes the header and CurrentVersion, then one line per text box, checklist item, colour
        /// and event box. Only opening the file and writing the header are guarded; a failure there
        /// leaves the snapshot untouched.
        /// </summary>
        void SaveConfig()
        {
            TextWriter File;

            try
            {
                File = new StreamWriter(FileName);
                File.WriteLine("BF3Bot Config File");
            }
            catch (System.Exception)
            {
                StatusBarText.Text = "Failed to write config to file " + GetFileNameString() + ".";
                return;
            }

            File.WriteLine(CurrentVersion);
            foreach (TextBox Box in TextBoxes)
            {
                //textbox + \u0002 + textbox - (strip "Box") + \u0002 + 'value'     each line break (\r\n, or \n as typed under Mono) is translated to \u0003
                File.WriteLine(Box.Name + "\u0002" + Box.Name.Substring(0, Box.Name.Count() - 3) + "\u0002" + Box.Text.Replace("\r\n", "\n").Replace("\n", "\u0003"));
            }
            foreach (CheckedListBox Box in CheckBoxes)
            {
                for (int i = 0; i < Box.Items.Count; i++)
                {
                    File.WriteLine(Box.Name + "\u0002" + Box.Items[i] + "\u0002" + Box.GetItemChecked(i));
                }
            }
            foreach (KeyValuePair<string, Color> Color in Colors)
            {
                File.WriteLine("Color" + "\u0002" + Color.Key + "Color" + "\u0002" + Color.Value.Name);
            }
            // This key is not in EventBoxes, so it is written on every save but not loaded into
            // any control by ReadConfig.
            File.WriteLine("ChatEventBox" + "\u0002" + "player.onChat" + "\u0002" + "Both");
            foreach (KeyValuePair<string, ComboBox> EBox in EventBoxes)
            {
                File.WriteLine(EBox.Value.Name + "\u0002" + EBox.Key + "\u0002" + EBox.Value.Text);
            }
            File.Close();
            StatusBarText.Text = "Saved config file " + GetFileNameString() + ".";
            OpenConfigDialog.InitialDirectory = SaveConfigDialog.InitialDirectory;

            // Resets the close check so that a just-saved state counts as clean.
            CreateLoadedDataBackup();
        }

        #region Events

        void LoadMenuItem_Click(object sender, System.EventArgs e)
        {
            // Only the last path segment is used to prefill the dialog.
            OpenConfigDialog.FileName = FileName.Split('\\').Last();
            if (OpenConfigDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The name must be updated before ReadConfig, which opens the FileName field.
                // UpdateColors then shows the colours that were read.
                UpdateFileName(OpenConfigDialog.FileName);
                ReadConfig();
                UpdateColors();
            }
        }

        void SaveAsMenuItem_Click(object sender, System.EventArgs e)
        {
            SaveConfigDialog.FileName = FileName.Split('\\').Last();
            if (SaveConfigDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UpdateFileName(SaveConfigDialog.FileName);
                SaveConfig();
            }
        }

        void SaveMenuItem_Click(object sender, System.EventArgs e)
        {
            // A new, unnamed config cannot be saved in place, so Save As is used instead.
            if (FileName == "")
            {
                SaveAsMenuItem_Click(sender, e);
                return;
            }
            SaveConfig();
        }

        void PickColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            Rectangle Bounds = e.Bounds;

            // Index is -1 when there is no item to draw, for example with an empty selection.
            if ((e.Index >= 0))
            {
                Rectangle ColorRegion = Bounds;
                // Only the exact plain state combination gets white; any other state, such as
                // selected or focused, gets light blue.
                Color BgColor = e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect) ? Color.White : Color.LightBlue;
                string ItemText = ((ComboBox)sender).Items[e.Index].ToString();

                // With Bounds.Left 0, the swatch covers x 0–50 and the text area starts at x 50.
                ColorRegion.Width = ColorRegion.Left + 50;
                Bounds.X = ColorRegion.Right;

                e.Graphics.FillRectangle(new SolidBrush(Color.FromName(ItemText)), ColorRegion);
                e.Graphics.DrawRectangle(new Pen(new SolidBrush(System.Drawing.Color.Black), 2), Bounds);
                e.Graphics.FillRectangle(new SolidBrush(BgColor), Bounds);
                e.Graphics.DrawString(ItemText, new Font("Ariel", 8, FontStyle.Bold), new SolidBrush(System.Drawing.Color.Black), Bounds);
                e.DrawFocusRectangle();
            }
        }

        void ColorBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox ColorBox = (ComboBox)sender;
            // Runs for user picks and for UpdateColors alike, keeping Colors and the matching tag
            // label in step.
            Color ColorTmp = Color.FromName((string)ColorBox.Items[ColorBox.SelectedIndex]);
            string Event = ColorBox.Name.Replace("ColorBox", "");
            Colors[Event] = ColorTmp;
            // Every colour box has a matching TagLabels key, so this lookup finds a label for each
            // of them.
            TagLabels[Event].ForeColor = ColorTmp;
        }

        void NewMenuItem_Click(object sender, System.EventArgs e)
        {
            // No snapshot is taken here, so closing afterwards compares against the last loaded or
            // saved state.
            UpdateFileName("");
            foreach (TextBox B in TextBoxes)
            {
                B.Text = "";
            }
            InitNewConfig();
            UpdateColors();
            StatusBarText.Text = "New (empty) config file loaded.";
        }

        void ColorDefaultsButton_Click(object sender, System.EventArgs e)
        {
            // Replaces the whole map, so colour keys that are not in the defaults are dropped.
            // UpdateColors then retints the labels through the selection handler.
            Colors = new Dictionary<string, Color>(DefaultColors);
            UpdateColors();
            StatusBarText.Text = "Default colors loaded.";

        }
        /// <summary>
        /// Checks text, colours, checklists and event boxes in that order. The first difference
        /// found shows a single prompt and stops the checks.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs E)
        {
            for (int i = 0; i < TextBoxes.Length; i++)
            {
                if (TextBoxes[i].Text != TextBoxesBackup[i])
                {
                    UnsavedChangesDialog(E);
                    return;
                }
            }
            foreach (KeyValuePair<string, Color> Color in Colors)
            {
                // A key missing from the snapshot is a colour picked since, which the loaded file
                // did not set.
                if (!ColorsBackup.ContainsKey(Color.Key) || ColorsBackup[Color.Key] != Color.Value)
                {
                    UnsavedChangesDialog(E);
                    return;
                }
            }
            for (int i = 0; i < CheckBoxes.Length; i++)
            {
                for (int j = 0; j < CheckBoxes[i].Items.Count; j++)
                {
                    if (CheckBoxesBackup[i][j] != CheckBoxes[i].GetItemChecked(j))
                    {
                        UnsavedChangesDialog(E);
                        return;
                    }
                }
            }
            // Iterates the snapshot's keys, which are the same as EventBoxes' keys.
            foreach (KeyValuePair<string, string> EBox in EventBoxesBackup)
            {
                if (EventBoxes[EBox.Key].Text != EBox.Value)
                {
                    UnsavedChangesDialog(E);
                    return;
                }
            }
        }

        void UnsavedChangesDialog(FormClosingEventArgs E)
        {
            // The default button is No, so pressing Enter cancels the close.
            DialogResult dr = MessageBox.Show("Are you sure you want to quit without saving?", "Unsaved changes detected.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.No)
            {
                E.Cancel = true;
            }
        }

        void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace arrives as char 8 and must pass, or digits could not be deleted.
            if (e.KeyChar == (char)8)   //Allow backspace key
            {
                e.Handled = false;
                return;
            }
            int i;
            // A single character parses as an int only if it is a digit 0–9, so any other key is
            // swallowed.
            e.Handled = !int.TryParse(e.KeyChar.ToString(), out i);
        }
        #endregion Events
        #endregion My Code
    }
}
