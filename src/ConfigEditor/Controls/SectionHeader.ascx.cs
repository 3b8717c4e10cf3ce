/*
 * Renders a section title as a div with the class sectiontitle. Inside it go any child content, a
 * line break, an optional image and then the title text.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ConfigEditor.Controls
{
	/// <summary>
	/// Section title rendered as a div with an optional image.
	/// </summary>
	public class SectionHeader : System.Web.UI.WebControls.WebControl
	{
		private string _image = null;
		private string _title = null;
		
		public SectionHeader():base (HtmlTextWriterTag.Div)
		{
		}
		
		public string Title
		{
			get {return _title;}
			set {_title = value;}
		}

		public string ImageURL
		{
			get {return _image;}
			set {_image = value;}
		}
		
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "sectiontitle");
			base.AddAttributesToRender (writer);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			base.RenderContents (writer);
			writer.Write("<BR>");
			// The image tag is written only when ImageURL was set, and the title follows it after
			// two non-breaking spaces.
			if(_image != null)
				writer.Write("<img src='"+_image+"' border=0>&nbsp;&nbsp;");
			writer.Write(_title);
		}
	}
}
