using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ConfigEditor.Controls
{
	/// <summary>
	/// Drop-down bound to a node of the current XML through DataPath; edits are written straight
	/// into that document on postback.
	/// </summary>
	[ToolboxData("<{0}:DropDownList runat=server></{0}:DropDownList>")]
	public class DropDownList : System.Web.UI.WebControls.DropDownList, IPostBackDataHandler, IPostBackEventHandler
	{
		private string _dataPath;
		
		public DropDownList()
		{
			_dataPath = null;
		}
	
		[Bindable(false)]
		public string DataPath 
		{
			get { return _dataPath; }
			set { _dataPath = value; }
		}
		
		protected override void Render(HtmlTextWriter writer)
		{
			string strReset = null;
			
			// Without a DataPath the control renders as a plain drop-down with no reset link.
			if(_dataPath != null)
			{
				ConfigEditorXml cxml = WebUtils.GetCurrentXml();
				ConfigEditorXml xmlDataPath = cxml.FindInheritedNode(_dataPath);
				if(xmlDataPath != null)
				{
					string strValue = null;
					if(xmlDataPath != null)
						strValue = xmlDataPath.GetString(_dataPath);
					
					if(strValue != null)
						SelectedValue = strValue;
					
					//Is overriden if found a xmlDataPath not the current document
					if(xmlDataPath != cxml)
					{
						writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "true");
						strReset = "Override ("+xmlDataPath.FileName+")";					
					}
					else
						strReset = "Reset";
				}
			}
				
			base.Render (writer);
			
			if(strReset != null)
			{
				writer.Write("<A");
				writer.WriteAttribute("href", "javascript:"+Page.GetPostBackEventReference (this,"click"));
				writer.Write(">");
				writer.Write(strReset);
				writer.Write("</A>");
			}
		}
		
		public virtual void RaisePostDataChangedEvent()
		{
		}
		
		/// <summary>
		/// Returns true only when the posted value differs from the one the page showed, and saves
		/// it to DataPath at the same moment. Render selects the document's value after view state
		/// is saved, so that value is read from the document again here.
		/// </summary>
		public virtual bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection values)
		{
			ConfigEditorXml xmlDataPath = _dataPath != null ? WebUtils.GetCurrentXml().FindInheritedNode(_dataPath) : null;
			string oldValue = xmlDataPath != null ? xmlDataPath.GetString(_dataPath) : SelectedValue;
			string newValue = values[postDataKey];
			
			if(oldValue != newValue)
			{
				SelectedValue = newValue;
				//Save the new value
				if(_dataPath != null)
				{
					ConfigEditorXml xml = WebUtils.GetCurrentXml();
					xml.SetValue(_dataPath, SelectedValue);
				}
				return true;
			}
			
			return false;
		}
		
		public void RaisePostBackEvent(string eventArgument)
		{
			// A value from an include is copied locally; a local value is cleared to an empty
			// string, which FindInheritedNode treats as unset.
			if(eventArgument == "click")
			{
				ConfigEditorXml xml = WebUtils.GetCurrentXml();
				ConfigEditorXml xmlDataPath = xml.FindInheritedNode(_dataPath);
				//Check if value is defined inside the current xml or is ovewriden in another
				if(xml != xmlDataPath)
					xml.SetValue(_dataPath, xmlDataPath.GetString(_dataPath));
				else
				//Clear
					xml.SetValue(_dataPath, "");	
			}
		}
	}
}
