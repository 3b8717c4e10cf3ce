/*
 * Drives the web editor end to end through one shared WebHost and a fresh Browser per test,
 * checking the returned HTML, the validator errors and the files written under the host's settings
 * folder. Each test writes its own documents with WriteDocument, opens them through
 * SelectFile.aspx, and then posts forms back with only the named fields changed. Tree selections
 * use indexes that NodeIndex reads from the page currently held, so a page with the tree must be
 * loaded before the index is taken. Because the collection fixture is shared, files written by one
 * test stay there for later tests.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The web editor's host, and opening, creating, saving and editing a document.
/// </summary>
[Collection("web")]
public class WebEditorTests
{
    /// <summary>
    /// xUnit injects the single host of the "web" collection, so every test here talks to the same
    /// server and settings folder.
    /// </summary>
    private readonly WebHost _host;

    public WebEditorTests(WebHost host)
    {
        _host = host;
    }

    private static string[] Tabs(Browser b)
    {
        // Captions come back raw and in page order, so an entity such as "&nbsp" stays as text, as
        // the expected captions below show.
        return Regex.Matches(b.Html, @"<td class=""tab[^""]*"" onclick=""[^""]*"">([^<]*)</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
    }

    [Fact]
    public void StartShowsTheMenuAndHomeInTheMainFrame()
    {
        Browser b = new Browser(_host).Get("");

        Assert.Contains("function CreateMenuItem(id, text, script)", b.Html);
        Assert.Contains("<iframe name=\"main_frame\" src=\"Home.aspx\">", b.Html);
        // Get resolves the path against the current Url, which is the application root after the
        // first request.
        b.Get("Home.aspx");
        Assert.Contains("href=\"SelectFile.aspx?goto=Editor.aspx\"", b.Html);
        Assert.Contains("href=\"NewFile.aspx?goto=Editor.aspx\"", b.Html);
    }

    [Fact]
    public void OpenLoadsTheChosenDocumentAndRefusesNothingOrAFolder()
    {
        _host.WriteDocument("opening/chosen.xml", "<base><description>Chosen</description></base>");
        Browser b = new Browser(_host).Get("SelectFile.aspx?goto=Editor.aspx");

        b.Post("btnOk", "OK");
        Assert.Equal(new[] { "Please select a document file." }, b.Errors);
        // The double-click's postback script is there after a postback too.
        Assert.Contains("__doPostBack = function", b.Html);
        // A folder node is refused just like an empty selection, because only a file can be
        // opened.
        b.Post("Treeview1", b.NodeIndex("opening"), "btnOk", "OK");
        Assert.Equal(new[] { "Please select a document file." }, b.Errors);

        // A double-click posts back as the OK button.
        b.Post("Treeview1", b.NodeIndex("opening/chosen.xml"), "__EVENTTARGET", "btnOk", "__EVENTARGUMENT", "click");
        // Send takes Url from the final request, so after a redirect AbsolutePath names the page
        // that was reached.
        Assert.Equal("/Editor.aspx", b.Url.AbsolutePath);
        Assert.Contains("opening/chosen.xml</div>", b.Html);
    }

    [Fact]
    public void NewCreatesADocumentFromTheBlankOneInTheChosenFolder()
    {
        Browser b = new Browser(_host).Get("NewFile.aspx?goto=Editor.aspx");

        b.Post("txtFileName", "created", "btnOk", "OK");
        Assert.Equal(new[] { "Please select a Folder to create the file in." }, b.Errors);
        // The path splits at the slash into a node captioned with a backslash and its child
        // "sample", so the index has two dot-joined parts.
        string sample = b.NodeIndex(@"\/sample");
        // A name that climbs out of the folder is refused before anything is written.
        b.Post("Treeview1", sample, "txtFileName", "../created", "btnOk", "OK");
        Assert.Equal(new[] { "Please enter a file name within the selected folder." }, b.Errors);
        b.Post("Treeview1", sample, "txtFileName", "server", "btnOk", "OK");
        Assert.Equal(new[] { "This file already exists. Please choose another name." }, b.Errors);
        // None of the refused attempts may leave a file at the settings root.
        Assert.False(File.Exists(_host.Settings("created.xml")));

        b.Post("Treeview1", sample, "txtFileName", "created", "btnOk", "OK");
        Assert.Equal("/Editor.aspx", b.Url.AbsolutePath);
        Assert.Contains("sample/created.xml</div>", b.Html);
        var created = new System.Xml.XmlDocument();
        created.Load(_host.Settings("sample/created.xml"));
        // Each listed element must exist, or SelectSingleNode returns null and the test fails
        // there; each one must also be empty, as in the blank document.
        foreach (string path in new[] { "base/description", "base/include", "base/components", "ads/device", "ads/mac" })
            Assert.Equal("", created.SelectSingleNode("/config/" + path).InnerText.Trim());

        // Without a goto target the user goes back to the application root.
        b.Get("NewFile.aspx");
        // The index is read again because the Get above replaced the page held by the Browser.
        b.Post("Treeview1", b.NodeIndex(@"\/sample"), "txtFileName", "no-goto", "btnOk", "OK");
        Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
        Assert.Equal("/", b.Url.AbsolutePath);
    }

    [Fact]
    public void EditorShowsBasePropertiesThenTheTabsOfEachComponentAndKeepsTheChosenTab()
    {
        _host.WriteDocument("tabs/components.xml", "<base><components>vs2005,win2003</components></base><ads><device></device><mac></mac></ads>");
        Browser b = new Browser(_host).Open("tabs/components.xml");

        Assert.Contains("tabs/components.xml</div>", b.Html);
        // vs2005 comes first in the components list, but its tab comes last, so the tab order does
        // not follow the list.
        Assert.Equal(new[] { "Base Properties", "Windows Server&nbsp2003", "Disks", "Networks", "Virtual Server&nbsp2005" }, Tabs(b));
        Assert.Equal(new[] { "BaseProperties.aspx", "Win2003.aspx", "disks.aspx", "networks.aspx", "vs2005.aspx" },
            Regex.Matches(b.Html, @"<iframe src=['""]([^'""]*)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray());
        Assert.Contains("CreateMenuItem('save',\"Save \", \"main_frame.__doPostBack('btnSave','click')\")", b.Html);
        Assert.Contains("CreateMenuItem('saveas',\"Save as...\"", b.Html);
        // This document gets no Generate item; the second document, which has no components and a
        // mac value, does get one.
        Assert.DoesNotContain("CreateMenuItem('generate'", b.Html);

        // Choosing a tab runs onTabChange, which keeps its index in currentTab.
        b.Post("TabStrip1", "3", "currentTab", "3");
        // Tab indexes start at zero: 0 is Base Properties, 1 Windows Server 2003, 2 Disks, and 3
        // Networks.
        Assert.Contains("<td class=\"tab selected\" onclick=\"TabStrip_Select('TabStrip1', 3, 'MultiPage1')\">Networks</td>", b.Html);
        Assert.Contains("<div id=\"MultiPage1_3\" class=\"pageview\">", b.Html);
        Assert.Contains("onselectedindexchange=\"onTabChange()\"", b.Html);

        _host.WriteDocument("tabs/device.xml", "<base><components></components></base><ads><device></device><mac>00-01</mac></ads>");
        b.Open("tabs/device.xml");
        Assert.Equal(new[] { "Base Properties" }, Tabs(b));
        Assert.Contains("CreateMenuItem('generate',\"Generate\"", b.Html);
    }

    [Fact]
    public void SaveWritesTheDocumentAndSaveAsWritesItUnderANewName()
    {
        _host.WriteDocument("saving/original.xml", "<base><description>Before</description><include></include><components></components></base><ads><device></device><mac></mac></ads>");
        Browser b = new Browser(_host).Open("saving/original.xml");
        // The edit is first posted to BaseProperties.aspx; only the editor's save button below
        // writes it to the file.
        b.Get("BaseProperties.aspx").Post("txtTemplateDescription", "After", "btnSave", "Save");
        // The editor page is loaded again so that the postback carries that page's own form and
        // view state.
        b.Get("Editor.aspx").PostBack("btnSave", "click");
        Assert.Contains("<description>After</description>", File.ReadAllText(_host.Settings("saving/original.xml")));

        b.PostBack("btnSaveAs", "click");
        Assert.Equal("/SaveAs.aspx", b.Url.AbsolutePath);
        b.Post("txtFileName", "copy", "btnOk", "OK");
        Assert.Equal(new[] { "Please select a Folder to save the file in." }, b.Errors);
        // "saving" is looked up as a top-level node, so its index has a single part.
        string saving = b.NodeIndex("saving");
        b.Post("Treeview1", saving, "txtFileName", "original", "btnOk", "OK");
        Assert.Equal(new[] { "This file already exists. Please choose another name." }, b.Errors);

        b.Post("Treeview1", saving, "txtFileName", "copy", "btnOk", "OK");
        Assert.Equal("/Editor.aspx", b.Url.AbsolutePath);
        Assert.Contains("saving/copy.xml</div>", b.Html);
        Assert.Contains("<description>After</description>", File.ReadAllText(_host.Settings("saving/copy.xml")));

        b.Get("SaveAs.aspx");
        b.Post("Treeview1", b.NodeIndex("saving"), "txtFileName", "no-goto", "btnOk", "OK");
        Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
        Assert.Equal("/", b.Url.AbsolutePath);
    }

    [Fact]
    public void SaveAfterARefusedSaveAsStillWritesTheDocumentsOwnFile()
    {
        _host.WriteDocument("refused/mine.xml", "<base><description>Mine</description></base>");
        _host.WriteDocument("refused/theirs.xml", "<base><description>Theirs</description></base>");
        Browser b = new Browser(_host).Open("refused/mine.xml");
        // The save-as is refused because theirs.xml already exists.
        b.PostBack("btnSaveAs", "click").Post("Treeview1", b.NodeIndex("refused"), "txtFileName", "theirs", "btnOk", "OK");
        Assert.Equal(new[] { "This file already exists. Please choose another name." }, b.Errors);

        b.Get("Editor.aspx").PostBack("btnSave", "click");
        // The refused save-as must leave theirs.xml alone and keep the editor pointing at
        // mine.xml.
        Assert.Contains("Theirs", File.ReadAllText(_host.Settings("refused/theirs.xml")));
        Assert.Contains("refused/mine.xml</div>", b.Html);
    }
}
