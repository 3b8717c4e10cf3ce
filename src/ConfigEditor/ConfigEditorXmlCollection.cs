/*
 * Typed list of ConfigEditorXml documents. Includes fills it with the nearest file first, and
 * FindInheritedNode searches it in that order.
 */
namespace ConfigEditor
{
	/// <summary>
	/// Collection of ConfigEditorXml class
	/// </summary>
	
	public class ConfigEditorXmlCollection : System.Collections.CollectionBase
	{
		public ConfigEditorXmlCollection()
		{
		}

		public void Add (ConfigEditorXml xml)
		{
			List.Add (xml);
		}
		
		public void Remove (ConfigEditorXml xml)
		{
			List.Remove (xml);
		}
	
		public ConfigEditorXml this [int index]
		{
			get {return ((ConfigEditorXml) List [index]);}
		}
	}
}
