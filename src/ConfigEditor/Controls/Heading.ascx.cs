namespace ConfigEditor.Controls
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	/// <summary>
	///	Heading Template Control.
	/// </summary>
	public class Heading : System.Web.UI.UserControl
	{
		/// <summary>
		/// Title and ImageURL are set from markup.
		/// </summary>
		private string _title;
		private string _imageURL;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP+ Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		public string Title
		{
			get {return _title;}
			set {_title = value;}
		}

		public string ImageURL
		{
			get {return _imageURL;}
			set {_imageURL = value;}
		}

		/// <summary>
		/// The URL is inserted unencoded, so a quote inside ImageURL ends the src attribute.
		/// </summary>
		public string Image
		{
			get {return "<img src='"+ImageURL+"' border=0>";}
		}			
	}
}
