using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;

namespace configEditor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public ConfigFile MainConfig; // The primary config file.

        public MainWindow() // Constructor
        {
            InitializeComponent();
            InitializeEmptyFile();

            string[] arguments = Environment.GetCommandLineArgs(); // Reads command-line arguments.

            // Only a single argument is treated as a file to open. Index 0 is the program itself.
            if (arguments.Length == 2) // Double-clicking on a supported file will open that file in Config Editor.
            {
                if (File.Exists(arguments[1]))
                {
                    mainWindow.Title = Path.GetFileName(arguments[1]) + " - Config Editor"; // Sets window title. 
                    GetCurTab().Header = Path.GetFileName(arguments[1]);
                    GetCurTab().ToolTip = arguments[1];
                    MainConfig = new ConfigFile(arguments[1]);
                    GetAllTabs();
                }
                else // If file doesn't exist, File name will open but no content will be inside.
                {
                    GetCurEditor().Focus();
                    // The editor's own empty config, which InitializeEmptyFile made, stays the main one.
                    MainConfig = GetCurEditor().config;
                    // A missing file keeps the full argument text as title and header, where an
                    // existing file shows only its file name.
                    mainWindow.Title = arguments[1] + " - Config Editor"; // Sets window title. ** Usually files won't be accessed more than once like this.**
                    GetCurTab().Header = arguments[1];
                    GetCurTab().ToolTip = arguments[1];
                }
            }
        }

        #region Set Up Functions
        // Function called by constructor to prevent things like text cursor from not being in the right textbox.
        private void InitializeEmptyFile()
        {
            // Sets window title.
            tabs.SelectedIndex = 0; 
            mainWindow.Title = "untitled.config - Config Editor";

            // Makes a fresh config file and editor window.
            MainConfig = new ConfigFile();
            TabItem tab = new TabItem();
            ConfigFileEditor curEditor = new ConfigFileEditor(MainConfig, tab);
            curEditor.Height = tabs.Height;
            curEditor.Width = tabs.Width;
            tab.Content = curEditor;
            tab.Header = "untitled.config";
            
            tabs.Items.Add(tab);
            
            tab.Focus();
        }

        // Method called when Open button is clicked.
        private void Menu_OpenClick(object sender, RoutedEventArgs e)
        {
            OpenConfigFile();
        }

        // Method called when Open button is clicked.
        private void OpenConfigFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "config files (*.config)|*.config|txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog.InitialDirectory = Directory.GetCurrentDirectory();

            // When OpenFileDialog is opened.
            if (openFileDialog.ShowDialog() == true)
            {
                // Display a warning, giving a chance to save all the other opened config files.
                // Cancel keeps the open files and their unsaved edits.
                MessageBoxResult result = AllEditorsSaved() ? MessageBoxResult.No : MessageBox.Show("Not all files have been saved. Would you like to save all files?", "Warning", MessageBoxButton.YesNoCancel, MessageBoxImage.Asterisk);
                if (result == MessageBoxResult.Cancel)
                    return;
                if (result == MessageBoxResult.Yes)
                {
                    SaveAllConfigs();
                }

                // Gets the size of the opened file.
                FileInfo info = new FileInfo(openFileDialog.FileName);

                // Checks to see if the file is too big.
                if (info.Length > 5000000)  // 5,000,000 bytes = 5 megabytes.
                {
                    MessageBox.Show("File is too big to display.");
                    return;
                }

                // Both static lists are emptied before the new ConfigFile is built, so it and its
                // includes fill AllConfigs from scratch. GetAllTabs then builds one tab per entry.
                ConfigFile.AllConfigs.Clear();
                ConfigFileEditor.AllEditors.Clear();

                mainWindow.Title = Path.GetFileName(openFileDialog.FileName) + " - Config Editor";

                GetCurTab().Header = Path.GetFileName(openFileDialog.FileName);
                GetCurTab().ToolTip = openFileDialog.FileName;

                MainConfig = new ConfigFile(openFileDialog.FileName);
                GetAllTabs();
            }
        }

        #region Save related methods
        // Asks whether to save an editor whose tab is being removed.
        private void WarningSave(ConfigFileEditor editor)
        {
            if (editor.IsSaved)
                return;
            // Displays warning, letting the user about to leave without saving.
            else if (MessageBox.Show("'" + editor.config.FileName + "' hasn't been saved. Would you like to save changes to '" + editor.config.FileName + "?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                WarningSaveConfig(editor);
        }
        #endregion

        #region Text processing + File/Window manipulation methods
        // Method called when Reset is clicked.
        private void Menu_ResetClick(object sender, RoutedEventArgs e)
        {
            GetCurEditor().UndoChanges();
        }

        // Method called when Properties is clicked.
        private void Menu_PropertiesClick(object sender, RoutedEventArgs e)
        {
            // Places the selected configfile contents inside the ConfigFile object.
            ConfigFile selectedConfig = GetCurEditor().config;
            // The config's lines are replaced with the editor's current text, so the dialog reads
            // unsaved edits.
            selectedConfig.Lines.Clear();

            for (int i = 0; i < GetCurEditor().Lines.Count; i++)
            {
                selectedConfig.Lines.Add(GetCurEditor().Lines[i].Text);
            }

            PropertiesWindow propertiesWindow = new PropertiesWindow(selectedConfig) { Owner = this };
            if (propertiesWindow.ShowDialog() == true)
            {
                // Assigns the memory type selection to the config object.
                GetCurEditor().config.MemoryType = propertiesWindow.MemoryType;

                // Edits or adds console property based on existence
                if (GetCurEditor().config.ConsolePropertyExist())
                    GetCurEditor().EditConsoleProperty(propertiesWindow.EnableConsole);
                else
                    InsertText("showConsole " + propertiesWindow.EnableConsole.ToString().ToLower());

                // Edits or adds the initial memory property based on existence and input
                if (propertiesWindow.InitialMemory != "")
                {
                    if (GetCurEditor().config.InitialMemoryExist())
                        GetCurEditor().EditInitialMemory(propertiesWindow.InitialMemory);
                    else
                        InsertText("vmparam -ms" + propertiesWindow.InitialMemory + propertiesWindow.MemoryType);
                }

                // Edits or adds the max memory property based on existence
                if (propertiesWindow.MaxMemory != "")
                {
                    if (GetCurEditor().config.MaxMemoryExist())
                        GetCurEditor().EditMaxMemory(propertiesWindow.MaxMemory);
                    else
                        InsertText("vmparam -mx" + propertiesWindow.MaxMemory + propertiesWindow.MemoryType);
                }
            }
        }

        // Inserts/appends a line of text into the document.
        private void InsertText(string line)
        {
            if (Menu_TextCursorInsertion.IsChecked)
                GetCurEditor().InsertAtCaret(line);
            else
                GetCurEditor().AppendText(line);
        }
        #endregion

        #region Save buttons
        // Method called when Save is clicked.
        private void Menu_SaveClick(object sender, RoutedEventArgs e)
        {
            SaveCurConfig();
        }

        // Method called when Save All is clicked.
        private void Menu_SaveAllClick(object sender, RoutedEventArgs e)
        {
            SaveAllConfigs();
        }

        // Method called when SaveAs is clicked.
        private void Menu_SaveAsClick(object sender, RoutedEventArgs e)
        {
            // The count is taken before the save so UpdateTabs receives the size before includes
            // were re-read.
            int oldConfigCount = ConfigFile.AllConfigs.Count;
            Menu_SaveAs(GetCurEditor());
            GetCurEditor().config.GetAllIncludeFiles(GetCurEditor().config);
            GetCurEditor().config.RemoveExcessIncludes();
            
            UpdateTabs(oldConfigCount);
            ReorderTabs();
            // Include overrides are always checked from the first editor, which after ReorderTabs
            // holds MainConfig, the root of the tree.
            ConfigFileEditor.AllEditors[0].CheckIncludeOverrides();
        }

        // Updates the tabs based on any added/removed includes.
        private void UpdateTabs(int oldConfigCount)
        {
            List<ConfigFileEditor> toRemove = new List<ConfigFileEditor>();
            // Finds ConfigFileEditor to remove.
            foreach (ConfigFileEditor editor in ConfigFileEditor.AllEditors)
            {
                bool found = false;
                foreach (ConfigFile config in ConfigFile.AllConfigs)
                {
                    if (editor.config.FileName == config.FileName)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                    toRemove.Add(editor);
            }

            // Removes the ConfigFileEditor.
            foreach (ConfigFileEditor remove in toRemove)
            {
                // Saving an earlier one below can already have removed this editor.
                if (!ConfigFileEditor.AllEditors.Contains(remove))
                    continue;
                // The tab is removed before the editor so both share the index from
                // AllEditors.IndexOf. Doing it the other way would shift the list and remove the
                // wrong tab.
                tabs.Items.RemoveAt(ConfigFileEditor.AllEditors.IndexOf(remove));
                ConfigFileEditor.AllEditors.RemoveAt(ConfigFileEditor.AllEditors.IndexOf(remove));
                // The prompt comes after the editor is already out of AllEditors. Saving from here
                // runs the full save and refresh again on the reduced lists.
                WarningSave(remove);
            }

            // Fills in the editors with the configs.
            if (!AllConfigsPresent())
            {
                // Configs are collected first and tabs added afterward. AddTab creates editors,
                // and the editor constructor may touch AllEditors while the nested loop is still
                // iterating it.
                List<int> indexesToAdd = new List<int>();
                // Finds configs that have no editor yet.
                foreach (ConfigFile config in ConfigFile.AllConfigs)
                {
                    bool found = false;
                    foreach (ConfigFileEditor editor in ConfigFileEditor.AllEditors)
                    {
                        if (config.FileName == editor.config.FileName)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        indexesToAdd.Add(ConfigFile.IndexOfConfig(config));

                }

                // Adds the new editors.
                foreach (int index in indexesToAdd)
                {
                    AddTab(ConfigFile.AllConfigs[index]);
                }
            }
        }

        private bool AllConfigsPresent()
        {
            foreach (ConfigFile config in ConfigFile.AllConfigs)
            {
                bool found = false;
                foreach (ConfigFileEditor editor in ConfigFileEditor.AllEditors)
                {
                    if (config.FileName == editor.config.FileName)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                    return false;
            }
            return true;

        }

        private void Menu_Save(ConfigFileEditor editor)
        {
            // A config with no file name has never been saved, so Save falls through to the Save
            // As dialog.
            if (editor.config.FileName == "" || editor.config.FileName == null)
            {
                Menu_SaveAs(editor);
                return;
            }

            StringCollection buffer = new StringCollection();
            for (int i = 0; i < editor.Lines.Count; i++)
                buffer.Add(editor.Lines[i].Text);

            // The lines are stored on the editor first, then written to disk, both from the same
            // snapshot of the editor's text.
            editor.SaveLines(buffer);
            editor.SaveToFile(buffer);
        }

        // Called membre methode that is called when SaveAs button is clicked.
        private void Menu_SaveAs(ConfigFileEditor editor)
        {
            // saveBuffer holds only a condensed version of what we need to save.
            // Easier to hold in memory and much easier to save to file.
            StringCollection saveBuffer = editor.LinesToStringCollection();

            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog { RestoreDirectory = true };
            saveFileDialog.FileName = Path.GetFileName(editor.config.FileName);

            // If user hits save on the dialog window.
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The config takes the new path only when the dialog returns OK. Cancelling leaves
                // the name and the file unchanged.
                editor.config.FileName = saveFileDialog.FileName;
                // The editor's own tab, which need not be the selected one when Save All reaches an
                // unnamed editor.
                TabItem tab = (TabItem)editor.parentContainer;
                tab.Header = Path.GetFileName(saveFileDialog.FileName);
                if (editor.config.Parent == null)
                    tab.ToolTip = editor.config.FileName;
                else
                    tab.ToolTip = "From: " + Path.GetFileName(editor.config.Parent.FileName) + "\n" + editor.config.FileName;
                editor.SaveLines(saveBuffer);
                editor.SaveToFile(saveBuffer);
            }
        }
        #endregion

        // Method called when Font Increase/Decrease is clicked.
        private void Menu_IncreaseFontSizeClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The font size rises by 2 on every editor at once. An ArgumentException from an
                // invalid size stops the loop, so editors after it keep their old size.
                foreach (ConfigFileEditor editor in ConfigFileEditor.AllEditors)
                    editor.FontSize = editor.FontSize + 2;
            }
            catch (System.ArgumentException)
            {
            }
        }

        private void Menu_DecreaseFontSizeClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stepping down by 2 can reach zero or below; WPF rejects that with
                // ArgumentException, which is ignored.
                foreach (ConfigFileEditor editor in ConfigFileEditor.AllEditors)
                    editor.FontSize = editor.FontSize - 2;
            }
            catch (System.ArgumentException)
            {
            }
        }

        #region Manual/Automatic Entry related methods

        // Replaced many functions with this method. Called when choosing a basic command from the menu.
        private void AddFieldTemplate(object sender, RoutedEventArgs e)
        {
            // The header is used as the keyword plus a space, for example "mainclass ", for the
            // user to complete.
            string line = (e.Source as MenuItem).Header + " ";
            AddLine(line);
        }

        // Method called when basic settings that take in directories are clicked.
        private void GetAndDisplayFolderPath(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                MenuItem temp = e.Source as MenuItem;
                // The last three characters are cut from the header. Example: "addjars..." becomes
                // "addjars", followed by a space and the chosen folder.
                string line = temp.Header.ToString().Substring(0, temp.Header.ToString().Length - 3) + " " + folderBrowserDialog.SelectedPath;
                
                AddLine(line);
            }
        }

        // Method called when basic settings that take in files are clicked.
        private void GetAndDisplayFilePath(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // When OpenFileDialog is opened.
            if (openFileDialog.ShowDialog() == true)
            {
                MenuItem temp = e.Source as MenuItem;
                string line = temp.Header.ToString().Substring(0, temp.Header.ToString().Length - 3) + " " + openFileDialog.FileName;
                AddLine(line);
            }
        }

        // Method called when choosing the showConsole property.
        private void AddShowConsoleField(object sender, RoutedEventArgs e)
        {
            MenuItem temp = e.Source as MenuItem;
            // This builds the line from the parent header and the lower-cased choice, for example
            // "showConsole true".
            string line = (temp.Parent as MenuItem).Header + " " + temp.Header.ToString().ToLower();
            AddLine(line);
        }

        // Method called when vmparam manual is clicked.
        private void ManualFieldEntry(object sender, RoutedEventArgs e)
        {
            // The header comes from the parent "vmparam" item with a trailing space, so the user
            // types the value.
            string line = ((e.Source as MenuItem).Parent as MenuItem).Header.ToString() + " ";
            AddLine(line);
        }

        // Method called when vmparam auto is clicked.
        private void AutomaticFieldEntry(object sender, RoutedEventArgs e)
        {
            AutomaticEntryWindow autoEntryWindow = new AutomaticEntryWindow(GetCurEditor().config) { Owner = this }; 
            if(autoEntryWindow.ShowDialog() == true)
                AutomaticInput(autoEntryWindow);
        }

        // Sets automatic input on the opened config file.
        private void AutomaticInput(AutomaticEntryWindow automaticEntry)
        {
            string line = automaticEntry.line;
            AddLine(line);
        }
        #endregion

        #region Text manipulation
        // Inserts line on caret's location.
        private void InsertAtCaret(string line)
        {
            GetCurEditor().InsertAtCaret(line);
        }

        // Inserts line at end of the document.
        private void AppendToEnd(string line)
        {
            GetCurEditor().AppendText(line);
        }

        // Checks the checkbox to see which function to run. Handles functionality for adding lines.
        private void AddLine(string line)
        {
            if (Menu_TextCursorInsertion.IsChecked)
                InsertAtCaret(line);
            else
                AppendToEnd(line);
        }

        // Method called when a new config window is made.
        private void Menu_NewClick(object sender, RoutedEventArgs e)
        {
            // Clears collections.
            ConfigFileEditor.AllEditors.Clear();
            ConfigFile.AllConfigs.Clear();

            ClearTabs();

            TabItem tab = new TabItem();
            tab.ToolTip = "Path N/A";
            tab.Header = "untitled.config";

            MainConfig = new ConfigFile();
            Title = "untitled.config - Config Editor";

            ConfigFileEditor curEditor = new ConfigFileEditor(MainConfig, tab);
            curEditor.Height = tabs.Height;
            curEditor.Width = tabs.Width;
            tab.Content = curEditor;

            tabs.Items.Add(tab);
            tabs.SelectedIndex = 0;
            GetCurEditor().Focus();
        }

        // Method called when new configuration object is selected from file menu.
        private void Menu_TemplateClick(object sender, RoutedEventArgs e)
        {
            // Clears collections.
            ConfigFileEditor.AllEditors.Clear();

            // Gets template
            string[] templateText = GetTemplate();

            ClearTabs();

            TabItem tab = new TabItem();
            tab.ToolTip = "Path N/A";
            tab.Header = "untitled.config";

            MainConfig = new ConfigFile(templateText);
            Title = "untitled.config - Config Editor";

            ConfigFileEditor curEditor = new ConfigFileEditor(MainConfig, tab);
            curEditor.Height = tabs.Height;
            curEditor.Width = tabs.Width;
            // The template text has to be loaded into the editor explicitly, whereas a new empty
            // editor needs no load.
            curEditor.LoadFile();
            tab.Content = curEditor;

            tabs.Items.Add(tab);
            tabs.SelectedIndex = 0;
            GetCurEditor().Focus();
        }

        // Returns the template for new configs.
        private string[] GetTemplate()
        {
            // The template is split on CRLF only; lines ending in a bare LF stay joined.
            return configEditor.Properties.Resources.template.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        }
        #endregion 

        #region Helper methods
        // Since TabItems don't have a .Content/.Value to access the configFile
        // and ConfigFileEditor, this function returns the content of the tabItem
        public ConfigFileEditor GetCurEditor()
        {
            // Tab index and editor index must stay in step: tab i holds AllEditors[i]. Every path
            // that adds, removes or reorders tabs also updates AllEditors in the same order, or
            // this returns the wrong editor. With no selection the index is -1, and this throws
            // ArgumentOutOfRangeException.
            return ConfigFileEditor.AllEditors[tabs.SelectedIndex];
        }

        // Returns the current tab based on index.
        public TabItem GetCurTab()
        {
            return tabs.SelectedItem as TabItem;
        }

        // Function that removes all the tabs on the tabControl.
        private void ClearTabs()
        {
            tabs.Items.Clear();
        }

        // Retrieves tabs based on all editors in ConfigFileEditor.AllEditors
        private void GetAllTabs()
        {
            ConfigFileEditor.AllEditors.Clear();
            ClearTabs();
            foreach (ConfigFile config in ConfigFile.AllConfigs)
            {
                AddTab(config);
            }
            // The first tab holds MainConfig, since AllConfigs is built with the root first.
            tabs.SelectedIndex = 0;
        }

        private void AddTab(ConfigFile item)
        {
            TabItem tab = new TabItem();
            if (item.Parent != null)
                tab.ToolTip = "From: " + Path.GetFileName(item.Parent.FileName) + "\n" + item.FileName;
                else
                tab.ToolTip = item.FileName;
            tab.Header = Path.GetFileName(item.FileName);
            ConfigFileEditor curEditor = new ConfigFileEditor(item, tab);
            curEditor.Height = tabs.Height;
            curEditor.Width = tabs.Width;
            tab.Content = curEditor;

            tabs.Items.Add(tab);
        }
        #endregion

        #region Event-driven methods
        // Method called when Tab is changed.
        private void Tabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing or rebuilding tabs raises SelectionChanged while AllEditors is empty or
            // shorter than the tab list. The lookup then throws ArgumentOutOfRangeException, which
            // is ignored here, so the menus keep their last state.
            try
            { CheckIfEditorIsReadOnly(); }
            catch (System.ArgumentOutOfRangeException)
            {
            }
        }

        // Method called when current editor is read-only. Removes certain menu accesses.
        private void CheckIfEditorIsReadOnly()
        {
            if (GetCurEditor().IsReadOnly)
            {
                EditMenu.IsEnabled = false;
                MSave.IsEnabled = false;
                MSaveAs.IsEnabled = false;
            }
            else
            {
                EditMenu.IsEnabled = true;
                MSave.IsEnabled = true;
                MSaveAs.IsEnabled = true;
            }
        }

        // Method called when user drags Basic command over file menu.
        private void BasicCommandDragOver_Event(object sender, DragEventArgs e)
        {
            e.Handled = true;
            e.Effects = DragDropEffects.Copy;
        }

        // Method to detect keystrokes for shortcuts and allow them via the window, not a specific object.
        private void MainWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Checks for Alt+F
            if (Keyboard.IsKeyDown(Key.F))
            {
                if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
                {
                    // Clearing the editor selection before opening a menu lets keyboard focus move
                    // to the menu.
                    GetCurEditor().SelectedIndex = -1;
                    FileMenu.Focus();
                    FileMenu.IsSubmenuOpen = true;
                    return;
                }
            }
            // Checks for Alt+E
            if (Keyboard.IsKeyDown(Key.E))
            {
                if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
                {
                    // Read-only editors block Alt+E and Alt+A, matching the disabled Edit menu.
                    if (GetCurEditor().IsReadOnly)
                        return;
                    GetCurEditor().SelectedIndex = -1;
                    EditMenu.Focus();
                    EditMenu.IsSubmenuOpen = true;
                    return;
                }
            }
            // Checks for Alt+V
            if (Keyboard.IsKeyDown(Key.V))
            {
                if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
                {
                    GetCurEditor().SelectedIndex = -1;
                    ViewMenu.Focus();
                    ViewMenu.IsSubmenuOpen = true;
                    return;
                }
            }
            // Checks for Alt+A
            if (Keyboard.IsKeyDown(Key.A))
            {
                if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
                {
                    if (GetCurEditor().IsReadOnly)
                        return;

                    GetCurEditor().SelectedIndex = -1;
                    EditMenu.Focus();
                    EditMenu.IsSubmenuOpen = true;
                    Menu_AddField.Focus();
                    Menu_AddField.IsSubmenuOpen = true;
                    return;
                }
            }
            // Check for Ctrl+Shift+S
            if (Keyboard.IsKeyDown(Key.S))
            {
                // Ctrl+Shift+S is tested before Ctrl+S. Otherwise Ctrl+S would match first and
                // save only the current file.
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                    {
                        e.Handled = true;
                        SaveAllConfigs();
                        return;
                    }
                }
            }
            // Check for Ctrl+O
            if (Keyboard.IsKeyDown(Key.O))
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    e.Handled = true;
                    OpenConfigFile();
                    return;
                }
            }
            // Check for Ctrl+S
            if (Keyboard.IsKeyDown(Key.S))
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    e.Handled = true;
                    // The key is marked handled even for read-only editors, so Ctrl+S never
                    // reaches the editor itself.
                    if (GetCurEditor().IsReadOnly == true)
                        return;
                    SaveCurConfig();
                }
            }
        }
        #endregion

        #region Save/Include update logic methods
        // VERY IMPORTANT METHOD - updates all tabs (adding new include files),
        // retrieves the order of the files to update the tabs,
        // then gets all the tabs (if a new include file could be opened)
        private void SaveConfig(ConfigFileEditor editor)
        {
            int oldConfigCount = ConfigFile.AllConfigs.Count;
            Menu_Save(editor); // Method that calls one of save functions).
            editor.config.GetAllIncludeFiles(editor.config); // Gets new include files.
            editor.config.RemoveExcessIncludes(); // Removes any removed include files.


            UpdateTabs(oldConfigCount);
            ReorderTabs();
            ConfigFileEditor.AllEditors[0].CheckIncludeOverrides();
        }

        private void WarningSaveConfig(ConfigFileEditor editor)
        {
            int oldConfigCount = ConfigFile.AllConfigs.Count;
            Menu_Save(editor); // Method that calls one of save functions).
            editor.config.GetAllIncludeFiles(editor.config); // Gets new include files.
            // Include files are re-read before stale ones are removed, so AllConfigs holds the
            // current set when UpdateTabs compares it with the open editors.
            editor.config.RemoveExcessIncludes(); // Removes any removed include files.


            UpdateTabs(oldConfigCount);
            ReorderTabs();
            ConfigFileEditor.AllEditors[0].CheckIncludeOverrides();
        }

        // VERY IMPORTANT METHOD - updates all tabs (adding new include files),
        // retrieves the order of the files to update the tabs,
        // then gets all the tabs (if a new include file could be opened)
        private void SaveCurConfig()
        {
            int oldConfigCount = ConfigFile.AllConfigs.Count;
            Menu_Save(GetCurEditor()); // Method that calls one of save functions).
            GetCurEditor().config.GetAllIncludeFiles(GetCurEditor().config); // Gets new include files.
            GetCurEditor().config.RemoveExcessIncludes(); // Removes any removed include files.


            UpdateTabs(oldConfigCount);
            ReorderTabs();
            ConfigFileEditor.AllEditors[0].CheckIncludeOverrides();
        }

        // VERY IMPORTANT METHOD - updates all tabs (adding new include files),
        // retrieves the order of the files to update the tabs,
        // then gets all the tabs (if a new include file could be opened)
        private void SaveAllConfigs()
        {
            int oldConfigCount = ConfigFile.AllConfigs.Count;
            foreach (ConfigFileEditor editor in ConfigFileEditor.AllEditors)
            {
                // Read-only editors are skipped; their files are never written by Save All.
                if (editor.IsReadOnly == true)
                    continue;
                Menu_Save(editor); // Method that calls one of save functions).
                // Includes are pruned per file here, but new includes are gathered only once
                // below, from the root, after every file is written.
                editor.config.RemoveExcessIncludes(); // Removes any removed include files.
            }


            // A first pass drops editors whose configs were pruned. After the root's includes are
            // re-read, a second pass adds tabs for any newly found ones.
            UpdateTabs(oldConfigCount);
             // AllEditors[0] is treated as the root. If the first pass removed every editor, this
             // index throws.
             ConfigFileEditor.AllEditors[0].config.GetAllIncludeFiles(ConfigFileEditor.AllEditors[0].config);
            UpdateTabs(oldConfigCount);
            ReorderTabs();
            ConfigFileEditor.AllEditors[0].CheckIncludeOverrides();
        }

        private void ReorderTabs()
        {
            // AllConfigs is rebuilt as a depth-first pre-order walk from MainConfig, so each
            // parent comes before its includes. Example: main includes A and B, and A includes C,
            // giving main, A, C, B.
            ConfigFile.AllConfigs = GetTabOrder(MainConfig);
            for (int i = 0; i < ConfigFile.AllConfigs.Count; i++)
            {
                // If no editor matches, this stays 0. The swap below then moves tab 0 into slot i.
                int tabToBeReplaced = 0;
                for (int j = 0; j < ConfigFileEditor.AllEditors.Count; j++)
                {
                    if (ConfigFileEditor.AllEditors[j].config.FileName == ConfigFile.AllConfigs[i].FileName)
                    {
                        tabToBeReplaced = j;
                        break;
                    }
                }
                if (tabToBeReplaced != i)
                {
                    var replacerTab = tabs.Items[tabToBeReplaced];
                    var TabBeingReplaced = tabs.Items[i];

                    // The higher index must be removed first so the lower index still points at
                    // the same item. This relies on tabToBeReplaced being greater than i, since
                    // slots before i already hold their final tabs.
                    tabs.Items.RemoveAt(tabToBeReplaced);
                    tabs.Items.RemoveAt(i);
                    
                    // Inserting at i first and then at tabToBeReplaced puts each tab in the
                    // other's slot. Example: i=1 and j=3 swaps tabs 1 and 3.
                    tabs.Items.Insert(i, replacerTab);
                    tabs.Items.Insert(tabToBeReplaced, TabBeingReplaced);

                    // The editor list gets the same swap so GetCurEditor stays in step with the
                    // tabs.
                    ConfigFileEditor temp = ConfigFileEditor.AllEditors[tabToBeReplaced];
                    ConfigFileEditor.AllEditors[tabToBeReplaced] = ConfigFileEditor.AllEditors[i];
                    ConfigFileEditor.AllEditors[i] = temp;
                }
            }
        }

        // Gets the order of the config files based on a tree structure.
        private List<ConfigFile> GetTabOrder(ConfigFile startingConfig)
        {
            List<ConfigFile> fileOrder = new List<ConfigFile>();
            fileOrder.Add(startingConfig);
            foreach (ConfigFile config in startingConfig.Children)
                fileOrder.AddRange(GetTabOrder(config));
            return fileOrder;
        }
        #endregion

        #region Closing window methods

        // Method called before application window closes.
        private void mainWindow_Closing(object sender, CancelEventArgs e)
        {
            if (!AllEditorsSaved())
            {
                MessageBoxResult result = MessageBox.Show("Not all files have been saved. Would you like to save all files?", "Warning", MessageBoxButton.YesNoCancel, MessageBoxImage.Asterisk);

                // Only Cancel keeps the window open; No closes it and discards unsaved edits.
                if (result == MessageBoxResult.Yes)
                    SaveAllConfigs();
                else if (result == MessageBoxResult.Cancel)
                    e.Cancel = true;
            }
        }

        private bool AllEditorsSaved()
        {
            bool saved = true;
            // The loop keeps going after finding an unsaved editor, and the result is the same
            // either way. An empty list counts as all saved.
            foreach (ConfigFileEditor editor in ConfigFileEditor.AllEditors)
            {
                if (!editor.IsSaved)
                {
                    saved = false;
                }
            }
            return saved;
        }
        #endregion
        #endregion

    }
}
