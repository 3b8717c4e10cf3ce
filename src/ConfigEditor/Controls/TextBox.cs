/*
 * Text input that, when DataPath is set, shows and edits a node of the current configuration
 * document. Render takes the value from the nearest document that holds it. A local value gets a
 * Reset link; an inherited value disables the box and gets an Override link naming that file. A
 * changed posted value is written into the current document at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ConfigEditor.Controls
{
	[DefaultProperty("Text"), 
		ToolboxData("<{0}:TextBox runat=server></{0}:TextBox>")]
	public class TextBox : System.Web.UI.WebControls.WebControl, IPostBackDataHandler, IPostBackEventHandler
	{
		private string _dataPath;
			
		public TextBox()
		{
			_dataPath = null;
		}
	
		public string Text
		{
			get { return (string)ViewState["Text"]; }
			set { ViewState["Text"] = value; }
		}

		public string Size
		{
			get { return (string)ViewState["Size"]; }
			set { ViewState["Size"] = value; }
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
			
			if(_dataPath != null)
			{
				ConfigEditorXml cxml = WebUtils.GetCurrentXml();
				ConfigEditorXml xmlDataPath = cxml.FindInheritedNode(_dataPath);
				// Null when neither this document nor any include holds non-empty text at
				// DataPath; then no link is drawn and Text keeps its value.
				if(xmlDataPath != null)
				{
					string strValue = null;
					if(xmlDataPath != null)
						strValue = xmlDataPath.GetString(_dataPath);
					
					if(strValue != null)
						Text = strValue;
					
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
			
			writer.AddAttribute (HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute (HtmlTextWriterAttribute.Value, Text);
			// Posting under UniqueID is what routes the field back to this control's LoadPostData.
			writer.AddAttribute (HtmlTextWriterAttribute.Name, this.UniqueID);
			writer.AddAttribute (HtmlTextWriterAttribute.Width, Width.ToString());
			if(Size != null)
				writer.AddAttribute (HtmlTextWriterAttribute.Size, Size);

			writer.RenderBeginTag (HtmlTextWriterTag.Input);
			writer.RenderEndTag ();
			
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
		
		public virtual bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection values)
		{
			string oldValue = Text;
			string newValue = values [postDataKey];
			
			// Only a changed value is written; an unchanged one leaves the document as it is.
			if(oldValue != newValue)
			{
				Text = newValue;
				//Save the new value
				if(_dataPath != null)
				{
					ConfigEditorXml xml = WebUtils.GetCurrentXml();
					xml.SetValue(_dataPath, Text);
				}
				
				return true;
			}
			
			return false;
		}
		
		public void RaisePostBackEvent(string eventArgument)
		{
			if(eventArgument == "click")
			{
				ConfigEditorXml xml = WebUtils.GetCurrentXml();
				ConfigEditorXml xmlDataPath = xml.FindInheritedNode(_dataPath);
				//Check if value is defined inside the current xml or is ovewriden in another
				if(xml != xmlDataPath)
				{
					Text = xmlDataPath.GetString(_dataPath);
					xml.SetValue(_dataPath, Text);
				}
				else
				{
				//Clear
					xml.SetValue(_dataPath, "");
					Text = "";	
				}
			}
		}
	}
}
