/*
 * Editor dialog for a few settings of a parsed ConfigFile: console display, initial and maximum
 * memory, and the memory unit. The constructor fills the controls from the config. The change
 * handlers turn the Save button on or off. Save copies the control values into the public fields
 * and closes with DialogResult true, so the caller should read those fields only after ShowDialog
 * returns true. Cancel closes with false.
 */
using System.Linq;
using System.Windows;

namespace configEditor
{
    /// <summary>
    /// Interaction logic for PropertiesWindow.xaml
    /// </summary>
    public partial class PropertiesWindow : Window
    {
        /// <summary>
        /// Results of the dialog, written only by SaveButtonClick.
        /// </summary>
        public bool    EnableConsole;
        public string  MaxMemory;
        public string  InitialMemory;
        public char    MemoryType;
    public PropertiesWindow(ConfigFile config)
        {
            InitializeComponent();
            EnablePropertyFields(config);
            // Runs after the fields are filled, because filling them can fire the change handlers
            // that turn Save on, so the dialog opens with nothing to save.
            SaveButton.IsEnabled = false;
        }

        private void SaveButtonClick(object sender, RoutedEventArgs e)
        {
            EnableConsole = checkBoxConsole.IsChecked == true;
            MaxMemory = MaxDropDown.Text;
            InitialMemory = InitialDropDown.Text;
            // Keeps only the first character of the unit text, which undoes the 'B' added when the
            // dropdown is filled, so "MB" is stored as 'M'.
            MemoryType = MemoryTypeDropDown.Text[0];
            DialogResult = true;
            this.Close();
        }

        private void InitialChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            SaveButton.IsEnabled = true;
        }

        private void MaxChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            SaveButton.IsEnabled = true;
        }

        private void CheckBoxConsole_Checked(object sender, RoutedEventArgs e)
        {
            SaveButton.IsEnabled = true;
        }

        private void CheckBoxConsole_Unchecked(object sender, RoutedEventArgs e)
        {
            SaveButton.IsEnabled = true;
        }
        //Enable fields where a config has already been parsed
        private void EnablePropertyFields(ConfigFile config) 
        {
            // The stored unit character gets 'B' appended for display, so 'G' shows as "GB".
            MemoryTypeDropDown.Text = config.MemoryType.ToString() + 'B';

            // When both forms are present, the "-ms" line wins, because "-Xms" is read only when
            // "-ms" returns empty.
            if (config.GetPropertyFromTop("-ms", 0) != "" ||
                config.GetPropertyFromTop("-Xms", 0) != "")
            {
                string initialMemoryLine = config.GetPropertyFromTop("-ms", 0);
                if (initialMemoryLine == "")
                {
                    initialMemoryLine = config.GetPropertyFromTop("-Xms", 0);
                    // Drops the first 12 characters and the last one of the "-Xms" line; a
                    // 20-character line gives 7 characters from index 12. The "-ms" branch skips
                    // 11 instead.
                    InitialDropDown.Text = initialMemoryLine.Substring(12, initialMemoryLine.Length-13);
                }
                else
                {
                    InitialDropDown.Text = initialMemoryLine.Substring(11, initialMemoryLine.Length - 12);
                }
            }

            if (config.GetPropertyFromTop("-mx", 0) != "" ||
                config.GetPropertyFromTop("-Xmx", 0) != "")
            {
                string maxMemoryLine = config.GetPropertyFromTop("-mx", 0);
                if (maxMemoryLine == "")
                {
                    maxMemoryLine = config.GetPropertyFromTop("-Xmx", 0);
                    MaxDropDown.Text = maxMemoryLine.Substring(12, maxMemoryLine.Length - 13);
                }
                else
                {
                    MaxDropDown.Text = maxMemoryLine.Substring(11, maxMemoryLine.Length - 12);
                }
            }

            // Without a showConsole entry, the checkbox and EnableConsole keep their defaults.
            if (config.GetPropertyFromTop("showConsole", 0) != "")
            {
                EnableConsole = config.IsConsoleEnabled();
                checkBoxConsole.IsChecked = EnableConsole;
            }
        }
        //Determine if the Textbox is valid
        private void MaxDropDown_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Save is enabled only for non-empty, all-digit text: "512" enables it, while "512M"
            // or "" disables it.
            if(MaxDropDown.Text == "" || !MaxDropDown.Text.All(char.IsDigit))
            {
                SaveButton.IsEnabled = false;
            }
            else
            {
                SaveButton.IsEnabled = true;
            }
        }
        //Determine if the Textbox is valid
        private void InitialDropDown_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (InitialDropDown.Text == "" || !InitialDropDown.Text.All(char.IsDigit))
            {
                SaveButton.IsEnabled = false;
            }
            else
            {
                SaveButton.IsEnabled = true;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }
    }
}
