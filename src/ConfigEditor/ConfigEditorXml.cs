using System;
using System.IO;
using System.Text;
using System.Xml;

namespace ConfigEditor
{
	/// <summary>
	/// Represents an XmlFile creating a document with a root element and
	/// the relevant methods to manage data as an xml document.
	/// </summary>
	public class ConfigEditorXml
	{
		/// <summary>
		/// One XML file plus its lazily loaded chain of included files.
		/// </summary>
		internal XmlDocument _xmlDoc;
		internal ConfigEditorXmlCollection _includes;
		internal string _fileName;
		internal XmlElement _root = null;
		
		public ConfigEditorXml ()
		{
			_xmlDoc = new XmlDocument();
		}
		
		public ConfigEditorXml (string defaultRoot)
		{
			_xmlDoc = new XmlDocument();
			_root  = _xmlDoc.CreateElement (defaultRoot);
			_xmlDoc.AppendChild (_xmlDoc.CreateXmlDeclaration ("1.0", "utf-8", null));
			_xmlDoc.AppendChild(_root);
		}
			
		public void Load(string fileName)
		{
			XmlDocument xmlDoc = new XmlDocument ();
			// A null resolver stops DTDs and external entities from being fetched while loading.
			xmlDoc.XmlResolver = null;
		
			xmlDoc.Load(fileName);
			_xmlDoc = xmlDoc;
			
			// The first element child is the root; a declaration or comments before it are
			// skipped.
			XmlElement root = GetDocumentRoot(_xmlDoc);
			
			if(root == null)
				throw new Exception ("Root node must be available");
			
			_root = root;
			_fileName = fileName;
		}
		
		public void LoadSettings(string relativeFile)
		{
			XmlDocument xmlDoc = new XmlDocument ();
			xmlDoc.XmlResolver = null;
		
			xmlDoc.Load(WebUtils.GetPath("settings", relativeFile));
			_xmlDoc = xmlDoc;
			
			XmlElement root = GetDocumentRoot(_xmlDoc);
			
			if(root == null)
				throw new Exception ("Root node must be available");
			
			_root = root;
			// Stored relative to the settings directory, which is the path that Save() writes back
			// to.
			_fileName = relativeFile;
		}
		
		/// <summary>
		///	Inside settings directory find a Xml File searching backwards
		/// Ex: 
		///	relativeFile=settings/z/tz/x/file.xml and we are at z/tz/c/index.aspx
		///	LoadRelative will search settings/z /tz/file.xml if exists will load it
		/// otherwise will go settings/z/file.xml if not exits will try settings/file.xml
		/// if not will return
		/// files will hold the Xmlfiles
		/// </summary>
		public void LoadRelative(string relativeFileName, ConfigEditorXmlCollection files)
		{	
			  // Walks up from this file's own directory to the settings folder itself and adds every
			  // existing match, nearest first.
			  string p = System.IO.Path.GetDirectoryName (FileName);
			//CHECK if reative file is the same as intial
			
			string filename = Path.GetFileName (FileName);
			string settings = WebUtils.GetSettings().GetString("directories/settings");		
			
			//^ Because the second inheritance chain need to strat searching fromn the previous path
			// example: inheritance.xml then inheritance/inheritance.xml (we can NOT start from the root as the first
			// or othewise inheritance->include->include->include->include.xml file may get loaded
			
			if(String.Compare(relativeFileName, filename, true) == 0)
				p = Path.GetDirectoryName(p);

			while (p != null)
			{
				string f = Path.Combine(settings, Path.Combine (p, relativeFileName));
				
				// Rejects combined paths that escape the settings folder, for example through
				// "..".
				if (IsInsideFolder(f, settings) && File.Exists (f))
				{	
					ConfigEditorXml xml = new ConfigEditorXml();
				
					xml.LoadSettings(Path.Combine (p, relativeFileName));
					files.Add (xml);
				}
				
				// "" is the settings folder itself, the last one searched.
				p = p == "" ? null : Path.GetDirectoryName(p);
			}
		}
		
		private static bool IsInsideFolder(string path, string folder)
		{
			// Appending the separator stops "settings2" from matching the root "settings".
			string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
			if(!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
				root += Path.DirectorySeparatorChar;
			return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}
		
		/// <summary>
		/// Save current settings to original file.
		/// </summary>
		public void Save()
		{
			_xmlDoc.Save(WebUtils.GetPath("settings", FileName));
		}

		public void Save(string filename)
		{
			_xmlDoc.Save(filename);
		}
		
		public string FileName
		{
			set { _fileName = value; }
			get { return _fileName; }
		}

		public ConfigEditorXmlCollection Includes
		{
			set { _includes = value; }
			get 
			{ 
				//If null load external settings 	
				if (_includes != null )
					return _includes;
			
				_includes = new ConfigEditorXmlCollection();
			
				// Comma-separated list, built once and then cached until the setter clears it.
				string includes = GetString("base/include");
			
				if(includes != null && includes != "")
				{
					string[] parts = includes.Split(',');
					
					foreach (string f in parts)
						LoadRelative(f.Trim(), _includes);
				}

			return _includes;
			}
		}
		
		public XmlElement GetDocumentRoot (XmlDocument xmlDoc)
		{			
			foreach(XmlNode n in xmlDoc.ChildNodes)
			{
				if(n.NodeType == XmlNodeType.Element)
					return (XmlElement)n;
			}
			return null;
		}
		
		public string GetXML()
		{
			return _xmlDoc.OuterXml;
		}
			
		/// <summary>
		/// Use xmlDocument to output formatted xml
		/// </summary>
		/// <returns>Complete formatted xml</returns>
		public string GetFormattedXML()
		{	
			
			MemoryStream mem = new MemoryStream();
			UTF8Encoding enc = new UTF8Encoding();
			XmlTextWriter writer = new XmlTextWriter(mem, enc);

			writer.Formatting = Formatting.Indented;
			writer.Indentation = 4;
			_xmlDoc.WriteTo(writer);
			writer.Flush();
			mem.Seek(0, SeekOrigin.Begin);

			return enc.GetString(mem.ToArray());
		}

		public XmlNode SetValue (string xPath, string sValue, bool bAdd)
		{	
			XmlNode n = _root.SelectSingleNode (xPath);
			
			// Returns null only when the node is missing and bAdd is false.
			if (n == null) if(bAdd) n = AddNode(xPath); else return null;
			
			if(n.NodeType == XmlNodeType.Attribute)
				n.Value = sValue;	
			else
				n.InnerText = sValue;
			
			return n;
		}

		public void SetValue (string xPath, string sValue)
		{	
			SetValue (xPath, sValue, true);
		}
				
		/// <summary>
		/// Adds a node to the current xpath path if DOES NOT exist.
		/// </summary>
		public XmlNode AddNode(string xPath)
		{
			// Builds missing parents recursively. Example: "a/b/@c" creates a, then b, then
			// attribute c on b.
			int lastIndex = xPath.LastIndexOf("/");
			
			XmlNode e;
			if(lastIndex == -1)
				e = _root;
			else
			{
				string elementPath = xPath.Substring(0, lastIndex);
				e = _root.SelectSingleNode (elementPath);
				if(e == null)
					e = AddNode(elementPath);
			}
			
			string toAdd = xPath.Substring(lastIndex+1);
			
			if(toAdd.StartsWith("@"))
			{
				XmlAttribute attr = _xmlDoc.CreateAttribute(toAdd.Substring(1));
				((XmlElement)e).SetAttributeNode(attr);
				return attr;
			}	

			return e.AppendChild(_xmlDoc.CreateElement(toAdd));
		}

		/// <summary>
		/// Selects a single node from the main document.
		/// </summary>
		/// <param name="xPath"></param>
		/// <returns></returns>
		public virtual XmlNode SelectSingleNode(string xPath)
		{	
			if(_root == null) return null;
			
			return _root.SelectSingleNode(xPath);
		}
		
		public virtual XmlNodeList SelectNodes(string xPath)
		{	
			if(_root == null) return null;
			
			return	_root.SelectNodes(xPath);
		}
		
		public string GetString(string xPath)
		{
			return GetString (SelectSingleNode (xPath));
		}
		
		public string GetString(XmlNode n)
		{
			if (n == null) return null;
			
			string s;
						
			if(n.NodeType == XmlNodeType.Element)
				s = n.InnerText;
			else
				s = n.Value;
			
			return s;
		}
			
		/// <summary>
		/// Returns the document that holds a non-empty value: this one, then direct includes, then
		/// deeper includes; null if none.
		/// </summary>
		public ConfigEditorXml FindInheritedNode (string xPath)
		{
			XmlNode n = SelectSingleNode(xPath);
			
			//If node exists and the current value is empty then go to another xml
			if(n != null && n.InnerText != "")
				return this;
			
			// Look in the root document includes
			foreach(ConfigEditorXml xml in Includes)
			{
				n = xml.SelectSingleNode(xPath);
				if(n != null && n.InnerText != "")
					return xml;
			}
			
			//
			// Repeat for all children (DEEP search)
			foreach(ConfigEditorXml xml in Includes)
			{	
				// Direct includes are all checked before any deeper search, so a nearer include
				// wins over a nested one.
				ConfigEditorXml inheritedXml = xml.FindInheritedNode(xPath);
				if(inheritedXml != null) 
					return inheritedXml;	
			}
		
			return null;
		} //FindInheritedNode
		
	} //ConfigEditorXml
}
