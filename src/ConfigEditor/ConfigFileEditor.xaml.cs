/*
 * Shows a config file as an editable list, with one borderless TextBox per line inside the
 * `display` ListBox and a matching `lineNumbers` ListBox beside it. Key handlers make the list
 * behave like a text editor: Return splits or adds a line, Backspace at the start of a line merges
 * it into the line above, and Up/Down move between lines while keeping the caret column. `Lines`,
 * `display.Items` and `Nums` are kept in the same order, and the selected line's number is painted
 * LightGreen. Each edit appends "*" to the parent TabItem header, and saving removes it. A static
 * list of all editors lets the first editor highlight lines that later editors override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Collections.Specialized;
using System.IO;

namespace configEditor
{
    /// <summary>
    /// Interaction logic for ConfigFileEditor.xaml
    /// </summary>
    public partial class ConfigFileEditor : UserControl
    {
        /// <summary>
        /// Each constructed editor is added here. Index 0 is treated as the base editor, whose
        /// lines receive override highlighting from all the others.
        /// </summary>
        public static List<ConfigFileEditor> AllEditors = new List<ConfigFileEditor>();
        /// <summary>
        /// Static, so it is shared by every editor. It holds the TextBoxes currently painted as
        /// overridden, so `RemoveFormating` can reset them before a new scan.
        /// </summary>
        private static List<TextBox> Overrides = new List<TextBox>();

        public bool IsReadOnly { get => config.IsReadOnly; }
        public double FontSize
        {
            get => display.FontSize;
            // Both lists get the same size so that number rows stay level with text rows.
            set => display.FontSize = lineNumbers.FontSize = value;
        }
        /// <summary>
        /// Reaches the ListBox's internal ScrollViewer through its template: first child Border,
        /// then that Border's first child. The casts throw if the template has a different shape,
        /// and the template must already be applied.
        /// </summary>
        ScrollViewer DisplayScrollBar => (ScrollViewer)VisualTreeHelper.GetChild((Border)VisualTreeHelper.GetChild(display,0),0);
        ScrollViewer LineNumberScrollBar => (ScrollViewer)VisualTreeHelper.GetChild((Border)VisualTreeHelper.GetChild(lineNumbers, 0), 0);

        /// <summary>
        /// Index i here and index i in `display.Items` are the same TextBox. Methods that
        /// restructure lines rebuild `display.Items` from this list.
        /// </summary>
        public List<TextBox> Lines = new List<TextBox>();
        /// <summary>
        /// One item per line, holding the 1-based number. At most one item is expected to be
        /// LightGreen, the selected line's.
        /// </summary>
        private List<ListBoxItem> Nums = new List<ListBoxItem>();
        /// <summary>
        /// Background used in the base editor for lines overridden by another editor.
        /// </summary>
        public Brush HightlightColor = Brushes.Teal;
        public int SelectedIndex { set => display.SelectedIndex = value; }
        /// <summary>
        /// Cleared by any edit. `IndicateFileSaved` checks it so the header's last character is
        /// removed only after a "*" has been added.
        /// </summary>
        public bool IsSaved = true;

        public ConfigFile config;

        /// <summary>
        /// When not null, it must be a TabItem with a string Header, which is used for the unsaved
        /// "*" marker. When null, the marker is skipped.
        /// </summary>
        public object parentContainer;
        /// <summary>
        /// `LoadFile` must run before `CheckIfReadOnly` so the TextBoxes exist to be locked. The
        /// editor joins `AllEditors` before `CheckIncludeOverrides` so the scan includes it.
        /// </summary>
        public ConfigFileEditor(ConfigFile input, object parentContainer=null)
        {
            InitializeComponent();
            config = input;
            LoadFile();
            CheckIfReadOnly();
            AllEditors.Add(this);
            CheckIncludeOverrides();
            this.parentContainer = parentContainer;
        }
        private void CheckIfReadOnly()
        {
            // Only locks controls when the config is read-only. The grey background and disabled
            // menu items show that editing is off.
            readOnlyText.Visibility = config.IsReadOnly ? Visibility.Visible : Visibility.Hidden;
            if (config.IsReadOnly)
            {
                display.Background = Brushes.LightGray;
                CommentInAndOut.IsEnabled = false;
                RemoveAllEmptyLines.IsEnabled = false;
                foreach (TextBox textBox in Lines)
                {
                    textBox.IsReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds `Lines` as: items before lineNumber, the new box, then the rest. lineNumber
        /// must be 0..Count or GetRange throws. Callers pass selected+1, so the new box ends up
        /// selected. Example: lines [a,b,c] with b selected and AddLine(2) give [a,b,new,c] with
        /// index 2 selected.
        /// </summary>
        private void AddLine(int lineNumber, string line="")
        {
            // Saved first because clearing `display.Items` below drops the selection.
            int saveIndex = display.SelectedIndex;
            List<TextBox> temp = new List<TextBox>();
            temp.AddRange(Lines.GetRange(0, lineNumber));
            TextBox newTextBox = CreateTextBox(line);
            temp.Add(newTextBox);
            temp.AddRange(Lines.GetRange(lineNumber, Lines.Count - lineNumber));
            Lines = temp;

            display.Items.Clear();
            for (int i = 0; i < Lines.Count; i++)
            {
                display.Items.Add(Lines[i]);
            }
            // Only one number is appended, because exactly one line was added.
            UpdateLineNumbers();
            display.SelectedIndex = saveIndex + 1;
            HighlightLineNumber();
            IndicateFileChanged();
        }
        /// <summary>
        /// Splits the selected line at its caret. Text after the caret moves into a new line
        /// inserted at curLine, which callers pass as selected+1. Example: "abcdef" with caret 2
        /// leaves "ab" and creates "cdef" below it, selected.
        /// </summary>
        private void AddLineAndCarry(int curLine)
        {
            int caretIndex = Lines[display.SelectedIndex].CaretIndex;
            string carriedText = Lines[display.SelectedIndex].Text.Substring(caretIndex);
            int saveIndex = display.SelectedIndex;
            List<TextBox> temp = new List<TextBox>();
            temp.AddRange(Lines.GetRange(0, curLine));
            TextBox newTextBox = CreateTextBox(carriedText);
            temp.Add(newTextBox);
            temp.AddRange(Lines.GetRange(curLine, Lines.Count-curLine));
            // The new box was inserted after the selected index, so temp[SelectedIndex] is still
            // the original line, and it is cut at the caret.
            temp[display.SelectedIndex].Text = temp[display.SelectedIndex].Text.Substring(0, temp[display.SelectedIndex].CaretIndex);
            Lines = temp;
            
            display.Items.Clear();
            for (int i = 0; i < Lines.Count; i++)
            {
                display.Items.Add(Lines[i]);
            }
            UpdateLineNumbers();
            display.SelectedIndex = saveIndex +1;
            HighlightLineNumber();
            IndicateFileChanged();
        }
        /// <summary>
        /// The box is transparent so the ListBox selection shows through. Text is set before
        /// `TextChanged` is attached, so loading a line does not mark the file changed, while later
        /// typing does.
        /// </summary>
        private TextBox CreateTextBox(string line)
        {
            TextBox output = new TextBox()
            {
                BorderThickness = new Thickness(0,0,0,0),
                Text = line,
                Background = Brushes.Transparent,
                BorderBrush = Brushes.Transparent
            };
            output.TextChanged += LineTextChanged;
            return output;
        }

        /// <summary>
        /// Negative indexes are ignored. Selection moves to saveIndex-1, which matches Backspace
        /// removing the selected line.
        /// </summary>
        private void RemoveLine(int lineNumber)
        {
            if (lineNumber < 0) { return; }
            int saveIndex = display.SelectedIndex;
            List<TextBox> temp = new List<TextBox>();
            temp.AddRange(Lines.GetRange(0, lineNumber));
            temp.AddRange(Lines.GetRange(lineNumber+1, Lines.Count - lineNumber-1));
            Lines = temp;
            display.Items.Clear();
            for (int i = 0; i < Lines.Count; i++)
            {
                display.Items.Add(Lines[i]);
            }
            UpdateLineNumbers();
            display.SelectedIndex = saveIndex - 1;
            HighlightLineNumber();
            IndicateFileChanged();
        }
        /// <summary>
        /// Appends the removed line's text to carryLine before removing it. The caret lands at the
        /// join point. Example: "ab" above "cd" becomes "abcd" with caret 2.
        /// </summary>
        private void RemoveLineAndCarry(int removeLine,int carryLine,string line)
        {
            // Length taken before appending, so it marks where the carried text starts.
            int carryIndex = Lines[carryLine].Text.Length;
            Lines[carryLine].Text += line;
            int saveIndex = display.SelectedIndex;
            List<TextBox> temp = new List<TextBox>();
            temp.AddRange(Lines.GetRange(0, removeLine));
            temp.AddRange(Lines.GetRange(removeLine+1, Lines.Count - (removeLine+1)));
            Lines = temp;
            display.Items.Clear();
            for (int i = 0; i < Lines.Count; i++)
            {
                display.Items.Add(Lines[i]);
            }
            UpdateLineNumbers();
            display.SelectedIndex = saveIndex - 1;
            Lines[display.SelectedIndex].CaretIndex = carryIndex;
            HighlightLineNumber();
            IndicateFileChanged();
        }
        

        /// <summary>
        /// The config reverts first, then the view is rebuilt from it. The "*" is removed because
        /// the shown lines again match the config.
        /// </summary>
        internal void UndoChanges()
        {
            config.UndoChanges();
            LoadFile();
            SetupLineNumbers();
            HighlightLineNumber();
            IndicateFileSaved();
        }

        /// <summary>
        /// Rebuilds every number from 1 to N. Used where the line count can change by more than
        /// one. The items are disabled and not focusable so clicks on numbers do not take focus
        /// from the text.
        /// </summary>
        private void SetupLineNumbers()
        {
            Nums.Clear();
            lineNumbers.Items.Clear();
            for (int i = 0; i < display.Items.Count; i++)
            {
                TextBox number = new TextBox();
                ListBoxItem ListItem = new ListBoxItem();
                number.BorderThickness = new Thickness(0, 0, 0, 0);
                number.Background = Brushes.Transparent;
                number.BorderBrush = Brushes.Transparent;
                number.Text = (i + 1).ToString();
                ListItem.Content = number;
                ListItem.Focusable = false;
                ListItem.IsEnabled = false;
                lineNumbers.Items.Add(ListItem);
                Nums.Add(ListItem);
            }
        }

        /// <summary>
        /// Handles a change of exactly one line. If there are more numbers than lines, it drops the
        /// last number. Otherwise it appends a number equal to the line count. Numbers are
        /// sequential, so changing only the tail keeps every label right.
        /// </summary>
        private void UpdateLineNumbers()
        {
            if(lineNumbers.Items.Count > display.Items.Count)
            {
                lineNumbers.Items.RemoveAt(lineNumbers.Items.Count - 1);
                Nums.RemoveAt(Nums.Count - 1);
                return;
            }
            TextBox number = new TextBox();
            ListBoxItem ListItem = new ListBoxItem();
            number.BorderThickness = new Thickness(0, 0, 0, 0);
            number.Background = Brushes.Transparent;
            number.BorderBrush = Brushes.Transparent;
            number.Text = (display.Items.Count).ToString();
            ListItem.Content = number;
            ListItem.Focusable = false;
            ListItem.IsEnabled = false;
            lineNumbers.Items.Add(ListItem);
            Nums.Add(ListItem);
        }

        /// <summary>
        /// Focuses the selected line's TextBox first, so typed keys reach that line. In read-only
        /// mode, Return and Backspace stop here.
        /// </summary>
        private void Display_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (display.SelectedIndex == -1) { return; }
            Lines[display.SelectedIndex].Focus();
            if (e.Key == Key.Return)
            {
                if (IsReadOnly) { return; }
                // Caret at the end gives a new empty line; otherwise the text after the caret is
                // carried down. Either way the caret then goes to column 0 of the new line.
                if (Lines[display.SelectedIndex].CaretIndex == Lines[display.SelectedIndex].Text.Length)
                {
                    AddLine(display.SelectedIndex + 1);
                }
                else
                {
                    AddLineAndCarry(display.SelectedIndex+1);
                }

                Lines[display.SelectedIndex].Focus();
                Lines[display.SelectedIndex].CaretIndex = 0;
                HighlightLineNumber();
                AdjustView();
            }
            else if (e.Key == Key.Back)
            {
                if (IsReadOnly)
                {
                    return;
                }
                // With text selected, Backspace is left to the TextBox to delete the selection.
                if (display.SelectedIndex != 0 && Lines[display.SelectedIndex].SelectedText.Length!=0)
                {
                    return;
                }
                // The substring from the caret to the end has the full length only when the caret
                // is 0. Example: "xyz" with caret 0 gives a 3-character substring, equal to 3, so
                // the line merges into the one above.
                if (display.SelectedIndex != 0 && Lines[display.SelectedIndex].Text.Substring(Lines[display.SelectedIndex].CaretIndex, Lines[display.SelectedIndex].Text.Length - Lines[display.SelectedIndex].CaretIndex).Length == Lines[display.SelectedIndex].Text.Length)
                {
                    RemoveLineAndCarry(display.SelectedIndex, display.SelectedIndex - 1, Lines[display.SelectedIndex].Text);
                }
                else
                {
                    if (display.SelectedIndex != 0 && Lines[display.SelectedIndex].Text == "")
                    {
                        RemoveLine(display.SelectedIndex);
                    }
                }
                Lines[display.SelectedIndex].Focus();
                HighlightLineNumber();
                AdjustView();
            }
            else if (e.Key == Key.Up)
            {
                // The caret index is carried to the line above, so the column is kept when
                // possible. The first line only refocuses and scrolls.
                int caretSave = Lines[display.SelectedIndex].CaretIndex;
                if (display.SelectedIndex == 0)
                {
                    Lines[display.SelectedIndex].Focus();
                    AdjustView();
                }
                else
                {
                    display.SelectedIndex -= 1;
                    Lines[display.SelectedIndex].Focus();
                    Lines[display.SelectedIndex].CaretIndex = caretSave;
                    HighlightLineNumber();
                    AdjustView();
                }
            }
            else if (e.Key == Key.Down)
            {
                // Same as Up, but toward the last line, which only refocuses and scrolls.
                int caretSave = Lines[display.SelectedIndex].CaretIndex;
                if(display.SelectedIndex == display.Items.Count - 1)
                {
                    Lines[display.SelectedIndex].Focus();
                    AdjustView();
                }
                else
                {
                    display.SelectedIndex += 1;
                    Lines[display.SelectedIndex].Focus();
                    Lines[display.SelectedIndex].CaretIndex = caretSave;
                    HighlightLineNumber();
                    AdjustView();
                }
            }
        }
        /// <summary>
        /// Puts focus back on the selected line after any key, including ListBox keyboard
        /// navigation.
        /// </summary>
        private void Display_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (display.SelectedIndex != -1)
            {
                Lines[display.SelectedIndex].Focus();
            }
        }
        /// <summary>
        /// A click on a row focuses that row's TextBox and scrolls both lists to it.
        /// </summary>
        private void SelectLine_Event(object sender, MouseButtonEventArgs e)
        {
            if (display.SelectedIndex == -1) { return; }
            Lines[display.SelectedIndex].Focus();
            AdjustView();
            HighlightLineNumber();
        }

        /// <summary>
        /// Rebuilds all TextBoxes from `config.Lines`. `FillEmptyEditor` guarantees at least one
        /// line, so selecting index 0 and highlighting its number are always valid.
        /// </summary>
        public void LoadFile()
        {
            display.Items.Clear();
            Lines.Clear();
            for (int i = 0; i < config.Lines.Count; i++)
            {
                TextBox line = CreateTextBox(config.Lines[i]);
                display.Items.Add(line);
                Lines.Add(line);
            }
            FillEmptyEditor();
            display.SelectedIndex = 0;
            SetupLineNumbers();
            HighlightLineNumber();
        }
        /// <summary>
        /// Keeps the editor from being empty, so code that indexes the selected line has a line to
        /// work with.
        /// </summary>
        private void FillEmptyEditor()
        {
            if(display.Items.Count == 0)
            {
                TextBox line = CreateTextBox("");
                display.Items.Add(line);
                Lines.Add(line);
            }
        }
        /// <summary>
        /// Both save methods pass the given lines to the config and then remove the "*".
        /// `LinesToStringCollection` produces the expected input.
        /// </summary>
        public void SaveLines(StringCollection lines)
        {
            config.SaveLines(lines);
            IndicateFileSaved();
        }
        public void SaveToFile(StringCollection lines)
        {
            config.SaveToFile(lines);
            IndicateFileSaved();
        }

        /// <summary>
        /// Scrolls the text list to the selected line, then copies its vertical offset to the
        /// number list so the rows stay level.
        /// </summary>
        private void AdjustView()
        {
            display.ScrollIntoView(display.Items.GetItemAt(display.SelectedIndex));
            LineNumberScrollBar.ScrollToVerticalOffset(DisplayScrollBar.VerticalOffset);
            lineNumbers.ScrollIntoView(lineNumbers.Items.GetItemAt(display.SelectedIndex));
        }

        /// <summary>
        /// Brushes.LightGreen is compared by reference to find the highlighted number. The loop
        /// stops at the first one, since at most one is expected. With no selection, it only clears
        /// the highlight.
        /// </summary>
        private void HighlightLineNumber()
        {
            if (display.SelectedIndex == -1)
            {
                foreach (ListBoxItem item in Nums)
                {
                    if (item.Background == Brushes.LightGreen)
                    {
                        item.Background = Brushes.Transparent;
                        break;
                    }
                }
                return;
            }
            foreach (ListBoxItem item in Nums)
            {
                if (item.Background == Brushes.LightGreen)
                {
                    item.Background = Brushes.Transparent;
                    break;
                }
            }
            Nums[display.SelectedIndex].Background = Brushes.LightGreen;
        }

        /// <summary>
        /// With no selection, the LightGreen number still marks the last selected line, so the text
        /// is inserted at that line's caret. If there is no such line, the text is appended. With a
        /// selection, an empty selected line is filled, and a non-empty one gets the text on a new
        /// line below it.
        /// </summary>
        internal void InsertAtCaret(string line)
        {
            if (display.SelectedIndex == -1)
            {
                if (Nums.Count == 0)
                {
                    AppendText(line);
                    return;
                }
                foreach (ListBoxItem item in Nums)
                {
                    if(item.Background == Brushes.LightGreen)
                    {
                        display.SelectedIndex = Nums.IndexOf(item);
                        Lines[display.SelectedIndex].Text = Lines[display.SelectedIndex].Text.Insert(Lines[display.SelectedIndex].CaretIndex, line);
                        Lines[display.SelectedIndex].CaretIndex = Lines[display.SelectedIndex].Text.Length;
                        return;
                    }
                }
                AppendText(line);
                return;
            }
            if (Lines[display.SelectedIndex].Text == "")
            {
                Lines[display.SelectedIndex].Text = Lines[display.SelectedIndex].Text.Insert(Lines[display.SelectedIndex].CaretIndex, line);
                Lines[display.SelectedIndex].CaretIndex = Lines[display.SelectedIndex].Text.Length;
            }
            else
            {
                AddLine(display.SelectedIndex + 1, line);
            }
        }

        /// <summary>
        /// Reuses a trailing empty line if there is one. Otherwise a new last line is added.
        /// `display.Items.Count - 1` indexes `Lines` because both lists are the same length. With
        /// no lines, AddLine(0) runs, and the saved selection -1 plus 1 selects index 0.
        /// </summary>
        internal void AppendText(string line)
        {
            if (Lines.Count == 0)
            {
                AddLine(0, line);
            }
            else if(Lines[display.Items.Count - 1].Text == "")
            {
                Lines[display.Items.Count - 1].Text = line;
                display.SelectedIndex = display.Items.Count - 1;
                Lines[display.SelectedIndex].Focus();
                Lines[display.SelectedIndex].CaretIndex = Lines[display.Items.Count - 1].Text.Length;
            }
            else
            {
                TextBox newTextBox = CreateTextBox(line);
                display.Items.Add(newTextBox);
                Lines.Add(newTextBox);
                display.SelectedIndex = display.Items.Count - 1;
                Lines[display.SelectedIndex].Focus();
                Lines[display.SelectedIndex].CaretIndex = Lines[display.Items.Count - 1].Text.Length;
                UpdateLineNumbers();
                // As AddLine does, the new line's number is highlighted and the file marked changed.
                HighlightLineNumber();
                IndicateFileChanged();
            }
            Lines[display.SelectedIndex].Focus();
        }

        private void Display_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Guard for the moment before any lines exist, and for no selected line.
            if (Lines.Count == 0 || display.SelectedIndex == -1) { return; }
            Lines[display.SelectedIndex].Focus();
        }

        /// <summary>
        /// Moves the caret to the end of each newly selected line. Up/Down and mouse-up reset it
        /// afterward, because setting SelectedIndex raises this handler first.
        /// </summary>
        private void Display_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (display.SelectedIndex == -1) { return; }
            Lines[display.SelectedIndex].CaretIndex = Lines[display.SelectedIndex].Text.Length;
        }

        /// <summary>
        /// Keeps only lines whose trimmed text is non-empty, so lines of spaces are removed too.
        /// Numbers are rebuilt in full because many lines can go at once. If every line is removed,
        /// one blank line is added back.
        /// </summary>
        private void RemoveAllEmptyLines_Click(object sender, RoutedEventArgs e)
        {
            List<TextBox> temp = new List<TextBox>();
            for (int i = 0; i < Lines.Count; i++)
            {
                if (Lines[i].Text.Trim() != "")
                {
                    temp.Add(Lines[i]);
                }
            }
            Lines = temp;
            display.Items.Clear();
            for (int i = 0; i < Lines.Count; i++)
            {
                display.Items.Add(Lines[i]);
            }
            FillEmptyEditor();
            SetupLineNumbers();
            if (Lines.Count > 0)
            {
                display.Focus();
                display.SelectedIndex = 0;
                Lines[display.SelectedIndex].Focus();
                Lines[display.SelectedIndex].CaretIndex = Lines[display.SelectedIndex].Text.Length;
                HighlightLineNumber();
            }
            IndicateFileChanged();
        }

        /// <summary>
        /// Keeps the number list level with the text list when scrolling with the wheel over the
        /// text.
        /// </summary>
        private void Display_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            LineNumberScrollBar.ScrollToVerticalOffset(DisplayScrollBar.VerticalOffset);
        }

        private void Display_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            LineNumberScrollBar.ScrollToVerticalOffset(DisplayScrollBar.VerticalOffset);
        }

        /// <summary>
        /// In the other direction, wheel over the numbers moves the text list to match.
        /// </summary>
        private void LineNumbers_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            DisplayScrollBar.ScrollToVerticalOffset(LineNumberScrollBar.VerticalOffset);
        }

        /// <summary>
        /// Clears the previous highlight, then checks each editor except the base one for the five
        /// keys. When called from the constructor, `AllEditors` holds at least this editor, so
        /// GetRange(1, Count-1) is valid, and empty when only one editor exists.
        /// </summary>
        public void CheckIncludeOverrides()
        {
            List<TextBox> tempOverrides = new List<TextBox>();
            RemoveFormating();
            if (ConfigFile.AllConfigs.Count == 0) { return; }
            foreach (ConfigFileEditor editor in AllEditors.GetRange(1,AllEditors.Count-1))
            {
                tempOverrides.AddRange(CheckOverride(editor, "-Xmx"));
                tempOverrides.AddRange(CheckOverride(editor, "-mx"));
                tempOverrides.AddRange(CheckOverride(editor, "-Xms"));
                tempOverrides.AddRange(CheckOverride(editor, "-ms"));
                tempOverrides.AddRange(CheckOverride(editor, "showConsole"));
            }
            Overrides = OverwriteOverride(tempOverrides);
        }
        /// <summary>
        /// Removes duplicates by text. A later box with the same text takes the earlier one's slot,
        /// so first positions are kept. Example: [A "x", B "y", C "x"] gives [C, B].
        /// </summary>
        private List<TextBox> OverwriteOverride(List<TextBox> tempOverrides)
        {
            List<TextBox> newTempOverrides = new List<TextBox>();
            foreach (TextBox tempOverride in tempOverrides)
            {
                bool overwritten = false;
                for(int i = 0; i < newTempOverrides.Count; i++)
                {
                    if (newTempOverrides[i].Text == tempOverride.Text)
                    {
                        overwritten = true;
                        newTempOverrides[i] = tempOverride;
                        break;
                    }
                }
                if (!overwritten)
                {
                    newTempOverrides.Add(tempOverride);
                }
            }
            return newTempOverrides;
        }
        /// <summary>
        /// Takes the key's line from the bottom of the other editor's config. If that property is
        /// "", nothing is overridden. The file name from `GetMissingLink` is located in the base
        /// config. Only base-editor lines above that index that contain the key get the highlight
        /// color and a tooltip naming the overriding file.
        /// </summary>
        private List<TextBox> CheckOverride(ConfigFileEditor editor,string text)
        {
            List<TextBox> tempOverrides = new List<TextBox>();
            string property = editor.config.GetPropertyFromBottom(text);
            // Adds 1 to make the number 1-based for the tooltip, matching the number column.
            int lineNumber = editor.config.LineNumberFromBottom(text)+1;
            if (property == "") { return tempOverrides; }
            string parentName = System.IO.Path.GetFileName(editor.config.GetMissingLink(AllEditors[0].config, editor.config));
            int offsetIndex = AllEditors[0].config.LineNumberFromTop(parentName, 0);
            // The config's line index is used directly as an index into the base editor's `Lines`,
            // so both must be in the same order.
            for (int i = 0; i < offsetIndex; i++)
            {
                if (AllEditors[0].Lines[i].Text.Contains(text))
                {
                    tempOverrides.Add(AllEditors[0].Lines[i]);
                    AllEditors[0].Lines[i].Background = HightlightColor;
                    AllEditors[0].Lines[i].Foreground = Brushes.White;
                    AllEditors[0].Lines[i].ToolTip = "This line has been overriden by " + System.IO.Path.GetFileName(editor.config.FileName) + " on line "+ lineNumber +" during most recent save";
                }
            }
            return tempOverrides;
        }

        /// <summary>
        /// Resets every highlighted line to the default look. ClearValue removes the tooltip
        /// instead of setting it to a value.
        /// </summary>
        private void RemoveFormating()
        {
            foreach (TextBox textBox in Overrides)
            {
                textBox.Background = Brushes.Transparent;
                textBox.Foreground = Brushes.Black;
                textBox.ClearValue(ToolTipProperty);
            }
            Overrides.Clear();
        }

        /// <summary>
        /// A click inside a TextBox can focus it without changing the ListBox selection. This
        /// selects the focused line, then restores the caret and selected text that
        /// `Display_SelectionChanged` would move to the end.
        /// </summary>
        private void Display_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            for (int i = 0; i < Lines.Count; i++)
            {
                if (Lines[i].IsFocused)
                {
                    if (display.SelectedIndex == i)
                    {
                        return;
                    }
                    int indexSave = Lines[i].CaretIndex;
                    int lengthSave = Lines[i].SelectedText.Length;
                    display.SelectedIndex = i;
                    Lines[i].CaretIndex = indexSave;
                    Lines[i].Select(indexSave, lengthSave);
                }
            }
            HighlightLineNumber();
        }
        private void CommentInAndOut_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Set to false so the menu item closes after a mouse click. The Return key path sets
            // it to true, which keeps the menu open.
            CommentInAndOut.StaysOpenOnClick = false;
            Comment();
            if (display.SelectedIndex != -1)
            {
                Lines[display.SelectedIndex].Focus();
                Lines[display.SelectedIndex].CaretIndex = Lines[display.SelectedIndex].CaretIndex;
            }
        }
        private void CommentInAndOut_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                CommentInAndOut.StaysOpenOnClick = true;
                Comment();
            }
        }
        /// <summary>
        /// Toggles a leading '#', the marker `LineNumberFromTop` uses to skip lines. Example: "abc"
        /// with caret 1 becomes "#abc" with caret 2, and toggling again gives "abc" with caret 1.
        /// </summary>
        private void Comment()
        {
            if (display.SelectedIndex == -1) { return; }
            int caretIndex = Lines[display.SelectedIndex].CaretIndex;
            if(Lines[display.SelectedIndex].Text == "")
            {
                Lines[display.SelectedIndex].Text = "#";
                Lines[display.SelectedIndex].CaretIndex = caretIndex +1;
            }
            else if(Lines[display.SelectedIndex].Text[0] == '#')
            {
                Lines[display.SelectedIndex].Text = Lines[display.SelectedIndex].Text.Substring(1);
                // A caret before the removed '#' stays at the start of the line.
                Lines[display.SelectedIndex].CaretIndex = Math.Max(caretIndex - 1, 0);
            }
            else
            {
                Lines[display.SelectedIndex].Text = "#" + Lines[display.SelectedIndex].Text;
                Lines[display.SelectedIndex].CaretIndex = caretIndex + 1;
            }
        }

        /// <summary>
        /// Snapshot of the current text in display order, in the form the save methods accept.
        /// </summary>
        public StringCollection LinesToStringCollection()
        {
            StringCollection output = new StringCollection();
            for (int i = 0; i < Lines.Count; i++)
            {
                output.Add(Lines[i].Text);
            }
            return output;
        }

        private void LineTextChanged(object sender, EventArgs e)
        {
            IndicateFileChanged();
        }
        /// <summary>
        /// Marks the tab once. The Contains check stops a second "*" from being added. The Header
        /// must be a string for this cast.
        /// </summary>
        private void IndicateFileChanged()
        {
            IsSaved = false;
            if (parentContainer == null) { return; }
            if (((string)((TabItem)parentContainer).Header).Contains("*"))
            {
                return;
            }
            TabItem wrapper = (TabItem)parentContainer;
            wrapper.Header = wrapper.Header?.ToString() + "*";
        }
        /// <summary>
        /// Removes the last character of the header, which is the "*" added by
        /// `IndicateFileChanged`. Example: "app.cfg*" becomes "app.cfg".
        /// </summary>
        private void IndicateFileSaved()
        {
            if (IsSaved){
                return;
            }
            IsSaved = true;
            if (parentContainer == null) { return; }
            string tempName = ((string)((TabItem)parentContainer).Header);
            ((TabItem)parentContainer).Header = tempName.Substring(0,tempName.Length-1);
        }

        /// <summary>
        /// The config is updated first. An empty value leaves the shown lines unchanged. The prefix
        /// kept is the key's length: 12 for "vmparam -Xms", 11 for "vmparam -ms". Example: "vmparam
        /// -Xms512" with value "1024" becomes "vmparam -Xms1024" followed by `config.MemoryType`.
        /// The prefix is then found again to get the line index.
        /// </summary>
        public void EditInitialMemory(string value)
        {
            config.EditInitialMemory(value);
            if(value == "") { return; }
            string lineToEdit = GetPropertyFromTop("vmparam -Xms");
            if (lineToEdit == "")
            {
                lineToEdit = GetPropertyFromTop("vmparam -ms");
                if (lineToEdit == "") { return; }
                string initialPart = lineToEdit.Substring(0, 11);
                string newLine = initialPart + value + config.MemoryType.ToString();
                Lines[LineNumberFromTop(initialPart)].Text = newLine;
                return;
            }
            string init = lineToEdit.Substring(0, 12);
            string newText = init + value + config.MemoryType.ToString();
            Lines[LineNumberFromTop(init)].Text = newText;
        }
        /// <summary>
        /// Same steps as `EditInitialMemory`, using the "vmparam -Xmx" and "vmparam -mx" keys.
        /// </summary>
        public void EditMaxMemory(string value)
        {
            config.EditMaxMemory(value);
            if (value == "") { return; }
            string lineToEdit = GetPropertyFromTop("vmparam -Xmx");
            if (lineToEdit == "")
            {
                lineToEdit = GetPropertyFromTop("vmparam -mx");
                if (lineToEdit == "") { return; }
                string initialPart = lineToEdit.Substring(0, 11);
                string newLine = initialPart + value + config.MemoryType.ToString();
                Lines[LineNumberFromTop(initialPart)].Text = newLine;
                return;
            }
            string init = lineToEdit.Substring(0, 12);
            string newText = init + value + config.MemoryType.ToString();
            Lines[LineNumberFromTop(init)].Text = newText;
        }
        /// <summary>
        /// Rewrites the first uncommented showConsole line. If there is none, the first line
        /// containing "javaw" is replaced instead. The bool is lowercased, so true is written as
        /// "showConsole true".
        /// </summary>
        public void EditConsoleProperty(bool value)
        {
            config.ConsoleProperty = value;
            int lineNumber = LineNumberFromTop("showConsole");
            if (lineNumber != -1)
            {
                Lines[lineNumber].Text = "showConsole " + value.ToString().ToLower();
                return;
            }
            lineNumber = LineNumberFromTop("javaw");
            if (lineNumber == -1) { return; }
            Lines[lineNumber].Text = "showConsole " + value.ToString().ToLower();
        }

        /// <summary>
        /// Returns the whole text of the matching line, not only the value. Returns "" when no
        /// uncommented line matches.
        /// </summary>
        public string GetPropertyFromTop(string stringToLookFor,int appearancesToIgnore = 0)
        {
            int lineNumber = LineNumberFromTop(stringToLookFor);
            if (lineNumber == -1) { return ""; }
            // Each pass moves on to the next match after the current one. With appearancesToIgnore
            // = 1, the second uncommented occurrence is returned, and with too few, "".
            for(int i = 0; i < appearancesToIgnore && lineNumber >= 0; i++)
            {
                lineNumber = LineNumberFromTop(stringToLookFor,lineNumber+1);
            }
            if (lineNumber >= 0) { return Lines[lineNumber].Text; }
            return "";
        }
        /// <summary>
        /// Substring match that skips lines starting with '#'. For a non-empty key, Contains
        /// rejects an empty line before its first character is read. Returns -1 when nothing
        /// matches from startIndex onward.
        /// </summary>
        public int LineNumberFromTop(string key, int startIndex = 0)
        {
            for(int i = startIndex; i < Lines.Count; i++)
            {
                string line = Lines[i].Text;
                if (line.Contains(key) && line[0] != '#') { return i; }
            }
            return -1;
        }
    }
}
