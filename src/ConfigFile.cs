using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;

public class ConfigFile
{
    public List<ConfigFile> Children = new List<ConfigFile>();

    private bool enableConsole;

    private bool isNew = true;

    private bool OnlyRead;

    public List<string> Messages = new List<string>();

    public ConfigFile Parent = null;

    /// <summary>
    /// k for kilobytes, M for megabytes, G for gigabytes
    /// </summary>
    public char MemoryType;

    /// <summary>
    /// All lines, not null
    /// </summary>
    public List<string> Lines { get; set; }

    /// <summary>
    /// Name of the loaded file, or empty
    /// </summary>
    public string FileName { get; set; }

    /// <summary>
    /// Read only property?
    /// </summary>
    public bool IsReadOnly
    {
        get { return OnlyRead; }
        set { OnlyRead = value; }
    }

    /// <summary>
    /// Initializes the main minecraft.cfg file.
    /// </summary>
    public ConfigFile(string filename)
    {
        // clear the collection
        AllConfigs.Clear();

        FileName = filename;
        Lines = new List<string>();
        InitializeMainConfig(FileName);
        // add first ConfigFile to global config list
        AllConfigs.Add(this);

        GetAllIncludeFiles(this);
    }

    public ConfigFile(string[] input)
    {
        AllConfigs.Clear();

        FileName = "";
        Lines = new List<string>();
        Lines.AddRange(input);

        enableConsole = IsConsoleEnabled();
        GetMemoryType();

        AllConfigs.Add(this);

        GetAllIncludeFiles(this);
    }

    /// <summary>
    /// Initializes an include configuration file.
    /// </summary>
    private ConfigFile(string filename, ConfigFile parentConfigFile, bool existingConfig)
    {
        FileName = filename;
        Lines = new List<string>();
        if (existingConfig)
        {
            InitializeExistingIncludeConfig(FileName);
        }
        else
        {
            InitializeNewIncludeConfig(FileName);
        }

        // set the parent of this config
        Parent = parentConfigFile;

        // add this config to the parent file's children list if it doesn't already exist
        if (!ChildExists(this))
        {
            Parent.Children.Add(this);
        }

        // add this config to the global config list
        AllConfigs.Add(this);

        GetAllIncludeFiles(this);
    }

    /// <summary>
    /// Initializes an empty configuration without a file.
    /// </summary>
    public ConfigFile()
    {
        // This does not clear AllConfigs, so it is added alongside any tree that is already
        // loaded.
        Lines = new List<string>();
        FileName = "";
        Lines.Add("");
        MemoryType = 'M';
        AllConfigs.Add(this);
    }
    
    private void InitializeExistingIncludeConfig(string fileName)
    {
        FileName = NormalizeFileName(fileName);
        setConfigFileName();

        // A missing file is set up as a new one, which is created when it is saved.
        if (!File.Exists(FileName))
        {
            InitializeNewIncludeConfig(FileName);
            return;
        }
        isNew = false;

        FileInfo info = new FileInfo(FileName);
        IsReadOnly = info.IsReadOnly;

        Lines.AddRange(File.ReadAllLines(FileName));

        enableConsole = IsConsoleEnabled();
        GetMemoryType();
    }

    /// <summary>
    /// Ensures that a new include file always has the main minecraft.cfg file as its first parent.
    /// </summary>
    private void setConfigFileName()
    {
        if (Path.IsPathRooted(FileName))
        {
            // create the directory if it doesn't already exist
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FileName)));
            return;
        }

        // A relative include is resolved against the directory of AllConfigs[0], so the main file
        // must already be first in the global list before any include is built.
        FileName = Path.GetFullPath(Path.GetDirectoryName(AllConfigs[0].FileName) + "\\" + FileName);
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FileName)));
    }

    private void InitializeNewIncludeConfig(string fileName)
    {
        FileName = NormalizeFileName(fileName);
        setConfigFileName();

        // New and existing initialisation call each other depending on whether the file exists on
        // disk. Each path checks the opposite condition first, so the recursion ends after one
        // hop.
        if (File.Exists(FileName))
        {
            InitializeExistingIncludeConfig(FileName);
            return;
        }
        Lines.Add("");
        enableConsole = IsConsoleEnabled();
        GetMemoryType();
    }

    /// <summary>
    /// Initialize the main minecraft.cfg file and sets its values correctly.
    /// </summary>
    private void InitializeMainConfig(string fileName)
    {
        FileName = fileName;

        FileInfo info = new FileInfo(FileName);
        IsReadOnly = info.IsReadOnly;

        Lines.AddRange(File.ReadAllLines(FileName));

        enableConsole = IsConsoleEnabled();
        GetMemoryType();
    }

    public static List<ConfigFile> AllConfigs = new List<ConfigFile>();

    #region Public Functions

    public void GetAllIncludeFiles(ConfigFile config)
    {
        // remove the already present children, if there are any
        foreach (ConfigFile child in Children)
        {
            RemoveChild(child);
        }
        Children.Clear();

        // always compare the main config file. This is a main config file, so add it to the list.
        if (AllConfigs.Count == 0)
            AddConfig(this);

        foreach (string line in config.GetAllProperties("include"))
        {
            // skip empty entries
            if (line == "")
                continue;
            // remove whitespace between "include" and the path.
            string newLine = string.Join(" ", line.Split((new string[] { " " }), StringSplitOptions.RemoveEmptyEntries));
            // Drops the first 8 characters of the collapsed line, that is "include" plus one
            // space, so "include   a.cfg" gives "a.cfg". This assumes the line starts with
            // "include".
            string file = newLine.Substring(8, newLine.Length - 8);
            
            try
            {
                // Check for unsupported characters in the path.
                Path.GetFullPath(file);
            }
            catch (NotSupportedException)
            {
                MessageBox.Show("Error: an include path in '" + FileName + "' has an unsupported file path. '" + file + "' will not be displayed.");
                continue;
            }

            // A file that includes itself or one of the files that include it is not loaded again,
            // or the chain would never end.
            string fullName = IncludeFullPath(file);
            ConfigFile ancestor = this;
            while (ancestor != null && (ancestor.FileName == "" || Path.GetFullPath(ancestor.FileName) != fullName))
                ancestor = ancestor.Parent;
            if (ancestor != null)
                continue;

            // if the config list already exists for this config file, attach it to this include file
            if (ConfigExistsInList(file))
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    // need to remove its children so no infinite recursion takes place
                    if (Path.GetFullPath(Children[i].FileName) == Path.GetFullPath(NormalizeFileName(file)))
                    {
                        AllConfigs.Remove(Children[i]);
                        Children.RemoveAt(i);
                        break;
                    }
                }

                // The private constructor calls GetAllIncludeFiles itself, so the whole subtree
                // loads recursively here. A file that includes one of its own ancestors is skipped
                // above.
                AddConfig(new ConfigFile(NormalizeFileName(file), this, true));
            }
            else
            {
                // make the config using the file path
                AddConfig(new ConfigFile(NormalizeFileName(file), this, false));
            }
        }
    }

    /// <summary>
    /// Adds an ConfigFile if it doesn't exist yet. Not very efficient.
    /// </summary>
    public void AddConfig(ConfigFile configFile)
    {
        if (ConfigExistsInList(configFile.FileName))
            return;
        AllConfigs.Add(configFile);
    }

    /// <summary>
    /// Returns a boolean that tells if a config file has already been added to the list
    /// </summary>
    public bool ConfigExistsInList(string name)
    {
        name = NormalizeFileName(name);
        foreach (ConfigFile node in AllConfigs)
        {
            // A config without a file (new or from the template) has no path to compare.
            if (node.FileName != "" && Path.GetFullPath(node.FileName) == Path.GetFullPath(name))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Normalizes a filename depending on whether it has the $APPDATA env variable or if it's a relative path.
    /// </summary>
    public static string NormalizeFileName(string name)
    {
        string n = name;
        string[] nsplit = name.Split(new char[] { '\\' });
        // check for appdata, i.e. if the path is relative to %appdata%
        if (n.Contains("$APPDATA"))
        {
            // Replaces the 8-character "$APPDATA" prefix with the roaming application data folder,
            // so "$APPDATA\x.cfg" becomes "<folder>\x.cfg". The text is only correct when the
            // token sits at the very start.
            n = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + n.Substring(8, n.Length - 8);
        }
        // if there's a dot (only signifies a relative path, i.e. local directory from the location of the main file)
        else if (nsplit.Contains(".") || nsplit.Contains(".."))
        {
            n = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(AllConfigs[0].FileName), n));
        }
        return n;
    }

    /// <summary>
    /// Undo all changes made to the configuration
    /// </summary>
    public void UndoChanges()
    {
        Lines.Clear();
        // A config without a file starts empty again with the default unit, because there is
        // nothing to reload.
        if (FileName == "")
        {
            Lines.Add("");
            MemoryType = 'M';
            return;
        }
        // The existing initialisation recomputes FileName, IsReadOnly, the console flag and the
        // unit from the disk contents.
        InitializeExistingIncludeConfig(FileName);
    }

    /// <summary>
    /// Finds the memory qualifier, then it sets the MemoryType variable to reflect the qualifier
    /// </summary>
    public void GetMemoryType()
    {
        // The unit comes from the last character of the first memory line found. The order checked
        // is -Xms, then -ms, then -Xmx, then -mx. For "vmparam -Xmx2G" the unit is 'G', and if no
        // such line exists it is 'M'.
        string temp = GetPropertyFromTop("vmparam -Xms", 0);
        // if the initial memory is not set, see the other ones
        if (temp == "")
        {
            // not initial memory -Xms and not -ms
            temp = GetPropertyFromTop("vmparam -ms", 0);
            if (temp == "")
            {
                temp = GetPropertyFromTop("vmparam -Xmx", 0);
                if (temp == "")
                {
                    temp = GetPropertyFromTop("vmparam -mx", 0);
                    if (temp == "")
                    {
                        MemoryType = 'M'; // default
                    }
                    // not initial memory, but max memory -mx
                    else
                    {
                        MemoryType = temp[temp.Length - 1];
                    }
                }
                // not initial memory, but there is max mem set with -Xmx
                else
                {
                    MemoryType = temp[temp.Length - 1];
                }
            }
            // not initial mem, but there is -ms
            else
            {
                MemoryType = temp[temp.Length - 1];
            }
        }
        // there is initial mem and it's set like this: -Xms
        else
        {
            MemoryType = temp[temp.Length - 1];
        }
    }

    public bool MaxMemoryExist()
    {
        if (GetPropertyFromTop("vmparam -Xmx", 0) == "")
        {
            if (GetPropertyFromTop("vmparam -mx", 0) == "")
                return false;
            else
                return true;
        }
        else
            return true;
    }

    public bool InitialMemoryExist()
    {
        // with X
        if (GetPropertyFromTop("vmparam -Xms", 0) == "")
        {
            // without X
            if (GetPropertyFromTop("vmparam -ms", 0) == "")
                return false;
            else
                return true;
        }
        else
            return true;
    }

    public bool ConsolePropertyExist()
    {
        if (LineNumberFromTop("showConsole", 0) == -1)
            return false;
        else
            return true;
    }

    public bool ChildExists(ConfigFile self)
    {
        foreach (ConfigFile config in Parent.Children)
        {
            // Compared by exact FileName string, without normalising the path.
            if (config.FileName == self.FileName)
                return true;
        }
        return false;
    }

    public static int IndexOfConfig(ConfigFile self)
    {
        for (int i = 0; i < AllConfigs.Count; i++)
        {
            if (self.FileName == AllConfigs[i].FileName)
                return i;
        }
        return -1;
    }

    /// <summary>
    /// Rebuilds the same absolute path that setConfigFileName produces for an include, so it can
    /// be compared with a config's FileName. Rooted paths are resolved as they are, and relative
    /// paths are resolved against the main file's directory.
    /// </summary>
    private static string IncludeFullPath(string file)
    {
        string normalizedFileName = NormalizeFileName(file);
        if (Path.IsPathRooted(normalizedFileName))
            normalizedFileName = Path.GetFullPath(normalizedFileName);
        else
            normalizedFileName = Path.GetDirectoryName(AllConfigs[0].FileName) + "\\" + file;
        return Path.GetFullPath(normalizedFileName);
    }

    public void RemoveExcessIncludes()
    {
        List<ConfigFile> configsToRemove = new List<ConfigFile>();
        List<string> includes = GetAllProperties("include");
        // for each child config in this config (this is passed in as 'self')
        foreach (ConfigFile child in Children)
        {
            bool removeThis = false;
            // for each include property in this config
            foreach (string inc in includes)
            {
                // skip empty entries
                if (inc == "")
                    continue;

                // remove whitespace between "include" and the path.
                string newLine = string.Join(" ", inc.Split((new string[] { " " }), StringSplitOptions.RemoveEmptyEntries));

                // skip the "include" and the spaces.
                string file = newLine.Substring(8, newLine.Length - 8);

                if (Path.GetFullPath(child.FileName) == IncludeFullPath(file))
                {
                    removeThis = true;
                    break;
                }
            }
            // A child whose path matches no current include line has been deleted from the text,
            // so its subtree is dropped.
            if (!removeThis)
            {
                configsToRemove.Add(child);
            }
        }

        // now, configsToRemove contains all the files that aren't matching the list
        foreach (ConfigFile configFile in configsToRemove)
        {
            // first need to remove all of its children recursively
            RemoveChild(configFile);
            // No break is used, so every entry with this file name is removed. After RemoveAt the
            // next element shifts into index i and is not checked.
            for (int i = 0; i < Children.Count; i++)
            {
                // and then finally, remove it from the children list
                if (configFile.FileName == Children[i].FileName)
                {
                    Children.RemoveAt(i);
                }
            }
        }
    }

    /// <summary>
    /// This functions recursively goes through the tree and removes nodes in the following order:
    /// 1. Remove the current node's children (this is a preorder search, so removing the current node now would leave the children with no parent).
    /// 2. Remove the current node from the global configs list.
    /// After this function runs, now the node has been removed from the configs list and has no children.
    /// </summary>
    public void RemoveChild(ConfigFile node)
    {
        // Children are removed first, so each child is still found by name in AllConfigs.
        // Afterwards the node has no children.
        if (node.Children.Count != 0)
        {
            // if there are children, do a recursive call on them first
            foreach (ConfigFile child in node.Children)
            {
                child.RemoveChild(child);
            }
            node.Children.Clear();
        }
        // Matching is by exact FileName string, so the first entry with that name is removed,
        // whichever object it belongs to.
        int index = ConfigFile.IndexOfConfig(node); // get index of the current node in the global list
        if (index == -1)
        {
            return; // this should not happen
        }
        // finally, remove the child from the list
        ConfigFile.AllConfigs.RemoveAt(index);
    }

    /// <summary>
    /// Recursively go through the tree to determine where one of the links is missing
    /// </summary>
    public string GetMissingLink(ConfigFile mainConfigFile, ConfigFile curConfig)
    {
        // This walks up the parents until it reaches a node whose parent is the main file, and
        // returns that node's file name. A node with no parent returns its own name.
        string link = curConfig.FileName;
        // error, should not happen. It will only happen when the function is called recursively, since if the first link is not right, the main configuration file would
        // note have opened the first config
        if (curConfig.Parent == null)
            return link; // for development purposes

        // is the current config's parent file correct and is the parent the main config file? or if that node is the main config file
        else if (curConfig.Parent.FileName == mainConfigFile.FileName)
            return link;

        // recursive call
        else
            return GetMissingLink(mainConfigFile, curConfig.Parent);
    }

    #endregion

    #region Edit JVM Configurations

    public void EditMaxMemory(string value)
    {
        if (value == "")
        {
            return;
        }
        // with X
        string line = GetPropertyFromTop("vmparam -Xmx", 0);
        string before_edit;
        string edited_line;
        // if return null, then it's without X
        if (line == "")
        {
            // without X
            line = GetPropertyFromTop("vmparam -mx", 0);
            if (line == "")
            {
                return;
            }
            // The first 11 characters are "vmparam -mx", so "vmparam -mx512M" keeps "vmparam -mx"
            // and the new value and unit are appended after it.
            before_edit = line.Substring(0, 11);
            edited_line = before_edit + value + MemoryType.ToString();
            Lines[LineNumberFromTop(before_edit, 0)] = edited_line;
        }
        else
        {
            // don't remove the -Xmx but remove the number
            before_edit = line.Substring(0, 12);
            edited_line = before_edit + value + MemoryType.ToString();
            Lines[LineNumberFromTop(before_edit, 0)] = edited_line;
        }
    }

    public void EditInitialMemory(string value)
    {
        if (value == "")
        {
            return;
        }
        // with X
        string line = GetPropertyFromTop("vmparam -Xms", 0);
        string before_edit;
        string edited_line;
        // if it's null, it's without X
        if (line == "")
        {
            // without X
            line = GetPropertyFromTop("vmparam -ms", 0);
            if (line == "")
            {
                return;
            }
            before_edit = line.Substring(0, 11);
            edited_line = before_edit + value + MemoryType.ToString();
            Lines[LineNumberFromTop(before_edit, 0)] = edited_line;
        }
        else
        {
            before_edit = line.Substring(0, 12);
            edited_line = before_edit + value + MemoryType.ToString();
            Lines[LineNumberFromTop(before_edit, 0)] = edited_line;
        }
    }

    /// <summary>
    /// Add or remove "showConsole" to list. Check if it's already there
    /// Maintain correct formatting by clearing line for Java executable location if showConsole exists.
    /// </summary>
    private void ShowConsole(bool value)
    {
        int lineNumber = LineNumberFromTop("showConsole", 0);
        // if the property already exists, just edit it
        if (lineNumber != -1)
        {
            // A bool's ToString gives "True" or "False". It is lowercased so that
            // IsConsoleEnabled, which compares with "true", reads the value back.
            Lines[lineNumber] = "showConsole " + value.ToString().ToLower();
            return;
        }
        // make find path to JVM and replace with correct formatting
        lineNumber = LineNumberFromTop("javaw", 0);
        if (lineNumber == -1)
            return;
        Lines[lineNumber] = "showConsole " + value.ToString().ToLower();
    }

    #endregion

    #region File Handling

    public void SaveLines(StringCollection lines)
    {
        Lines.Clear();
        for (int i = 0; i < lines.Count; i++)
        {
            // Only CR and LF are trimmed at the ends. Other whitespace stays as it is.
            Lines.Add(lines[i].Trim(new char[] { '\n', '\r' }));
        }
    }

    /// <summary>
    /// The lines argument is not used. Whatever Lines currently holds is written, so SaveLines must
    /// be called first.
    /// </summary>
    public void SaveToFile(StringCollection lines)
    {
        // don't write anything if the file is set read only
        if (IsReadOnly)
            return;
        try
        {
            // A file that is not on disk yet is created before being written. After that it is
            // treated as existing.
            if (isNew)
            {
                File.Create(FileName).Close();
                isNew = false;
            }
            using (StreamWriter outfile = new StreamWriter(FileName))
            {
                for (int i = 0; i < Lines.Count; i++)
                {
                    // Every line ends with a single "\n", including the last one, whatever the
                    // platform's line ending.
                    outfile.Write(Lines[i] + "\n");
                }
            }
        }
        catch (IOException e)
        {
            MessageBox.Show("Error while saving: " + e.Message);
        }
    }

    #endregion

    #region Property Handling

    /// <summary>
    /// Sets whether or not the console is enabled. Add the "showConsole true/false" if it doesn't exist, otherwise edit it.
    /// </summary>
    public bool ConsoleProperty
    {
        get
        {
            return enableConsole;
        }
        // The setter also rewrites Lines. IsConsoleEnabled sets only the field, so reading a
        // config leaves its lines as they are.
        set
        {
            enableConsole = value;
            ShowConsole(value);
        }
    }

    /// <summary>
    /// Parse the config file for a specific property and see if "showConsole" property exists and if it's enabled. If not the default value is false.
    /// </summary>
    public bool IsConsoleEnabled()
    {
        string showConsole = GetPropertyFromTop("showConsole", 0);
        if (showConsole == "")
        {
            enableConsole = false;
            return false;
        }
        // Characters 12 to 15 follow "showConsole " (11 letters plus a space), so "showConsole
        // true" yields "true". A line shorter than 16 characters throws.
        string withoutProperty = showConsole.Substring(12, 4); // get 4th string element
        if (String.Compare(withoutProperty, "true") == 0)
        {
            enableConsole = true;
            return true;
        }
        else
        {
            enableConsole = false;
            return false;
        }
    }

    /// <summary>
    /// How many times does a specific property appear?
    /// </summary>
    public int PropertyCount(string stringToLookFor)
    {
        int count = 0;
        for (int i = 0; i < Lines.Count; i++)
        {
            if (Lines[i].Contains(stringToLookFor))
                count++;
        }
        return count;
    }

    /// <summary>
    /// Get the property from the top of the config file. If it doesn't exist, empty string.
    /// </summary>
    public string GetPropertyFromTop(string stringToLookFor, int appearancesToIgnore = 0)
    {
        int index = LineNumberFromTop(stringToLookFor, 0);
        if (index == -1) // if the property doesn't appear return empty string
            return "";
        // Each skip starts searching one line after the previous match. Once a skip finds nothing,
        // the result is "".
        for (int i = 0; i < appearancesToIgnore && index >= 0; i++) // if for example ignorance is 2, skip the first appearance, begin searching at the second.
        {
            index = LineNumberFromTop(stringToLookFor, index + 1);
        }
        if (index < 0)
            return "";
        return Lines[index];
    }

    /// <summary>
    /// Returns last line where the "match" string can be found
    /// </summary>
    public string GetPropertyFromBottom(string stringToLookFor)
    {
        int lineNumber = LineNumberFromBottom(stringToLookFor);
        if (lineNumber == -1)
            return "";
        return Lines[lineNumber];
    }
    
    /// <summary>
    /// Abstract that uses the PropertyCount and GetPropertyFromTop to get the full list of all the properties that match a search
    /// </summary>
    public List<string> GetAllProperties(string stringToLookFor)
    {
        List<string> temp = new List<string>();
        // The count includes commented lines and lines where the key is anywhere in the text, but
        // the lookup skips "#" lines. Extra slots can therefore hold empty strings or repeated
        // lines, and callers skip "".
        int count = PropertyCount(stringToLookFor);
        for (int i = 0; i < count; i++)
        {
            temp.Add(GetPropertyFromTop(stringToLookFor, i));
        }
        return temp;
    }

    /// <summary>
    /// Returns line number for given key from TOP, -1 if not found
    /// </summary>
    public int LineNumberFromTop(string key, int startIndex = 0)
    {
        string line;
        for (int i = startIndex; i < Lines.Count; i++)
        {
            line = Lines[i];
            if (line.Contains(key))
            {
                // Only a "#" in the first column marks a comment. An empty line that contains the
                // key cannot reach this check, because "".Contains of a non-empty key is false.
                if (line[0] == '#')
                {
                    continue;
                }
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns line number for given key from BOTTOM, -1 if not found
    /// </summary>
    public int LineNumberFromBottom(string key)
    {
        string line;
        for (int i = Lines.Count - 1; i >= 0; i--)
        {
            line = Lines[i];
            if (line.Contains(key))
            {
                if (line[0] == '#')
                {
                    continue;
                }
                return i;
            }
        }
        return -1;
    }

    #endregion
}
