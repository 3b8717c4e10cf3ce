/*
 * Keeps two documents in session state: the editor settings, loaded from ConfigEditorSettings.xml
 * on first use, and the document being edited, set by LoadCurrentXml and read by the pages through
 * GetCurrentXml.
 */
using System.IO;
using System.Web;
using System.Web.Caching;
using System.Web.UI.WebControls;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Security.Cryptography;
using System.Text;
using System.Management;

namespace ConfigEditor {
public class WebUtils {
	public WebUtils() {
	}

  public static ConfigEditorXml GetSettings() {
     ConfigEditorXml xml =  (ConfigEditorXml) HttpContext.Current.Session["ConfigEditorSettings"];
     if (xml == null){
        xml = new ConfigEditorXml();
	  	// MapPath resolves the name relative to the current request.
	  	xml.Load(HttpContext.Current.Request.MapPath("ConfigEditorSettings.xml"));
        HttpContext.Current.Session["ConfigEditorSettings"] = xml;
     }
     return xml;
  }

  public static bool CanGenerateCurrentXML() {
     ConfigEditorXml xml = GetCurrentXml();
     string deviceID = xml.GetString("ads/device");
     string macID = xml.GetString("ads/mac");
     if (deviceID == null)
        deviceID = "";
     if (macID == null)
        macID = "";
		 
     // True when either ads/device or ads/mac has a non-empty value.
     return (deviceID != "" || macID != "");
  }

  public static void LoadCurrentXml(string filename) {
  	
  	ConfigEditorXml xml = new ConfigEditorXml();
  	xml.LoadSettings(filename);
     HttpContext.Current.Session["ConfigEditorXml"] = xml;
  }

  public static ConfigEditorXml GetCurrentXml() {
     // Null until LoadCurrentXml has run in this session.
     return (ConfigEditorXml) HttpContext.Current.Session["ConfigEditorXml"];
  }

  public static string GetPath(string pathname, string filename) {
  	ConfigEditorXml settings = GetSettings();
  	// Joins the directory stored under directories/<pathname> in the settings with the file name.
  	string path = settings.GetString("directories/" + pathname);
	return Path.Combine(path, filename);
  }
}
}
