/*
 * A dialog that builds one "vmparam" configuration line from a flag picked in one of two list
 * boxes and a value entered in the way the chosen radio button selects. Each radio handler clears
 * every mode flag, sets its own and shows only its own input controls. The add button is only
 * enabled once that mode has a usable value. MakeLine then reads the active mode flag and stores
 * the text in the public line field before the window closes with DialogResult true, so callers
 * should read line only after a true result.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using ListBox = System.Windows.Controls.ListBox;

namespace configEditor {
	/// <summary>
	/// Lógica de interacción para AutomaticEntryWindow.xaml
	/// </summary>
	public partial class AutomaticEntryWindow : Window {

		/// <summary>
		/// Mode flags read by MakeLine. The radio handlers call UnsetAllBooleans before setting
		/// one, so after any of them runs exactly one flag is true.
		/// </summary>
		public bool directoryInput = false;
		public bool fileInput = false;
		public bool freeInput = false;
		public bool noInput = false;
		public bool booleanInput = false;

		/// <summary>
		/// Result of MakeLine. It is left unchanged if no mode flag is set when the add button is
		/// clicked.
		/// </summary>
		public string line;

		#region RadioButtons

		private void DirectoryInput(object sender, RoutedEventArgs e) {
			UnsetAllBooleans();
			directoryInput = true;
			addEntryButton.IsEnabled = false;
			directoryInputTextBox.Text = "";
			HideAllOtherInputs();
			directoryInputLabel.Visibility = Visibility.Visible;
			directoryInputTextBox.Visibility = Visibility.Visible;
			directoryInputButton.Visibility = Visibility.Visible;
		}

		private void FileInput(object sender, RoutedEventArgs e) {
			UnsetAllBooleans();
			fileInput = true;
			addEntryButton.IsEnabled = false;
			fileInputTextBox.Text = "";
			HideAllOtherInputs();
			fileInputLabel.Visibility = Visibility.Visible;
			fileInputTextBox.Visibility = Visibility.Visible;
			fileInputButton.Visibility = Visibility.Visible;
		}

		private void FreeInput(object sender, RoutedEventArgs e) {
			UnsetAllBooleans();
			freeInput = true;
			addEntryButton.IsEnabled = false;
			freeInputTextBox.Text = "";
			HideAllOtherInputs();
			freeInputLabel.Visibility = Visibility.Visible;
			freeInputTextBox.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// A flag without a value needs no further input, so the add button is enabled at once
		/// instead of waiting for a value.
		/// </summary>
		private void NoInput(object sender, RoutedEventArgs e) {
			UnsetAllBooleans();
			noInput = true;
			HideAllOtherInputs();
			addEntryButton.IsEnabled = true;
		}

		private void BooleanInput(object sender, RoutedEventArgs e) {
			UnsetAllBooleans();
			booleanInput = true;
			addEntryButton.IsEnabled = false;
			// Clearing the selection means a value must be picked again, which re-enables the add
			// button through ComboBoxItem_Selected.
			booleanInputList.SelectedIndex = -1;
			HideAllOtherInputs();
			booleanInputLabel.Visibility = Visibility.Visible;
			booleanInputList.Visibility = Visibility.Visible;
		}

		#endregion

		public AutomaticEntryWindow(ConfigFile mainConfig) {
			InitializeComponent();
			// Preselects the first common flag so that a flag is chosen before the user touches
			// either list.
			commonFlagsListBox.SelectedIndex = 0;
		}

		private void HideAllOtherInputs() {
			freeInputLabel.Visibility = Visibility.Hidden;
			freeInputTextBox.Visibility = Visibility.Hidden;
			directoryInputLabel.Visibility = Visibility.Hidden;

			directoryInputTextBox.Visibility = Visibility.Hidden;
			directoryInputButton.Visibility = Visibility.Hidden;
			fileInputLabel.Visibility = Visibility.Hidden;
			fileInputTextBox.Visibility = Visibility.Hidden;
			fileInputButton.Visibility = Visibility.Hidden;
			booleanInputLabel.Visibility = Visibility.Hidden;
			booleanInputList.Visibility = Visibility.Hidden;
		}

		private void UnsetAllBooleans() {
			directoryInput = false;
			fileInput = false;
			freeInput = false;
			noInput = false;
			booleanInput = false;
		}

		private void AddEntryButton_Click(object sender, RoutedEventArgs e) {
			MakeLine();
			DialogResult = true;
			Close();
		}

		/// <summary>
		/// Example: a selected flag item with content "foo" in free mode with text "bar" gives
		/// "vmparam foo=bar". In no-input mode it gives "vmparam foo".
		/// </summary>
		private void MakeLine() {

			if (directoryInput) {
				line = "vmparam " + (SelectedListBox(commonFlagsListBox, flagsListBox).SelectedValue as ListBoxItem).Content.ToString() + "="
					+ directoryInputTextBox.Text;
			} else if (fileInput) {
				line = "vmparam " + (SelectedListBox(commonFlagsListBox, flagsListBox).SelectedValue as ListBoxItem).Content.ToString() + "="
					+ fileInputTextBox.Text;
			} else if (freeInput) {
				line = "vmparam " + (SelectedListBox(commonFlagsListBox, flagsListBox).SelectedValue as ListBoxItem).Content.ToString() + "="
					+ freeInputTextBox.Text;
			} else if (noInput) {
				line = "vmparam " + (SelectedListBox(commonFlagsListBox, flagsListBox).SelectedValue as ListBoxItem).Content.ToString();
			} else if (booleanInput) {
				line = "vmparam " + (SelectedListBox(commonFlagsListBox, flagsListBox).SelectedValue as ListBoxItem).Content.ToString() + "="
					+ booleanInputList.SelectionBoxItem.ToString();
			}
		}

		/// <summary>
		/// The common list wins unless its index is -1. The GotFocus handlers clear the other list,
		/// so normally only one list holds a selection.
		/// </summary>
		private ListBox SelectedListBox(ListBox commonFlagsListBox, ListBox flagsListBox) {
			if (commonFlagsListBox.SelectedIndex == -1) {
				return flagsListBox;
			} else {
				return commonFlagsListBox;
			}
		}

		private void DirectoryInputButton_Click(object sender, RoutedEventArgs e) {
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			// A cancelled folder dialog leaves both the text and the add button unchanged.
			if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				directoryInputTextBox.Text = folderBrowserDialog.SelectedPath;
				addEntryButton.IsEnabled = true;
			}
		}

		private void FileInputButton_Click(object sender, RoutedEventArgs e) {
			Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
			if (openFileDialog.ShowDialog() == true) {
				fileInputTextBox.Text = openFileDialog.FileName;
				addEntryButton.IsEnabled = true;
			}
		}

		private void ComboBoxItem_Selected(object sender, RoutedEventArgs e) {
			addEntryButton.IsEnabled = true;
		}

		/// <summary>
		/// Clearing the other list keeps SelectedListBox pointing at the list the user is working
		/// in.
		/// </summary>
		private void CommonFlagsListBox_GotFocus(object sender, RoutedEventArgs e) {
			flagsListBox.SelectedIndex = -1;
		}

		private void FlagsListBox_GotFocus(object sender, RoutedEventArgs e) {
			commonFlagsListBox.SelectedIndex = -1;
		}

		private void FreeInputTextBox_TextChanged(object sender, TextChangedEventArgs e) {
			// FreeInput empties this box on entry, which raises this handler and keeps the add
			// button disabled until text is typed.
			if (freeInputTextBox.Text == "") {
				addEntryButton.IsEnabled = false;
			} else {
				addEntryButton.IsEnabled = true;
			}
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e) {
			DialogResult = false;
			Close();
		}


	}
}
