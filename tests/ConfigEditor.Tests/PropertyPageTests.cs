/*
 * Drives the editor's property pages through a Browser on the shared WebHost. Each test writes XML
 * documents into the host's settings folder with WriteDocument, opens one, moves between pages
 * with Get, Post and PostBack, and checks the rendered HTML, field values and list options.
 * Documents with an include element let a page show values from another document; Inherit and Link
 * read that state straight out of the raw HTML with regular expressions. Saved posts the editor's
 * save button and then reads the document from disk, so every assertion on saved text depends on
 * that postback having written the file first. The tests keep to their own document paths because
 * the host is shared.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The properties pages of the editor's tabs, and the include chain their fields show.
/// </summary>
[Collection("web")]
public class PropertyPageTests
{
    /// <summary>
    /// Shared by the whole "web" collection; xUnit passes it to the constructor.
    /// </summary>
    private readonly WebHost _host;

    public PropertyPageTests(WebHost host)
    {
        _host = host;
    }

    /// <summary>
    /// Returns the text of the lblInherit span, matched only when the btnInherit link follows it
    /// directly. When the markup does not match, Groups[1].Value is an empty string rather than an
    /// exception, so a test then fails on its expected text.
    /// </summary>
    private static string Inherit(Browser b)
    {
        return Regex.Match(b.Html, @"id=""lblInherit"">([^<]*)</span> <a id=""btnInherit""[^>]*>([^<]*)</a>").Groups[1].Value;
    }

    /// <summary>
    /// The link a bound field shows after it: Reset, or Override with the file its value comes from.
    /// </summary>
    private static string Link(Browser b, string name)
    {
        // After the element named name, the pattern skips the rest of that tag and, for a select,
        // its options up to the next </select> without running into another select's tag; it then
        // captures the text of an upper-case <A> link if one comes next. A field with no link
        // gives "", as txtDomain does once the include is cleared.
        return Regex.Match(b.Html, @"name=""" + name + @"""[^>]*>(?:(?:(?!</?select)[\s\S])*?</select>)?(?:<A[^>]*>([^<]*)</A>)?").Groups[1].Value;
    }

    /// <summary>
    /// Leaves the browser on Editor.aspx, so a test that goes on must Get its page again, as the
    /// disks and chain tests do.
    /// </summary>
    private string Saved(Browser b, string document)
    {
        b.Get("Editor.aspx").PostBack("btnSave", "click");
        return File.ReadAllText(_host.Settings(document));
    }

    [Fact]
    public void BasePropertiesEditIncludesDeviceAndComponents()
    {
        // own.xml includes shared.xml and leaves device and MAC empty; the page first shows its
        // error box (class "error " without "hidden").
        _host.WriteDocument("baseprops/shared.xml", "<win2003><domain>shared.local</domain></win2003>");
        _host.WriteDocument("baseprops/own.xml", "<base><description>Own</description><include>shared.xml</include><components>win2003</components></base><ads><device></device><mac></mac></ads>");
        Browser b = new Browser(_host).Open("baseprops/own.xml").Get("BaseProperties.aspx");

        Assert.Equal("shared.xml", b.Field("txtInclude"));
        Assert.Equal("Own", b.Field("txtTemplateDescription"));
        Assert.Contains("<div class=\"error \">", b.Html);
        Assert.Equal(new[] { "win2003" }, b.Options("selected"));

        // Add and Remove with nothing chosen must still answer 200 and leave the chosen list as it
        // was.
        b.Post("btnAdd", "Add >").Post("btnRemove", "< Remove");
        Assert.Equal(200, (int)b.Status);
        Assert.Equal(new[] { "win2003" }, b.Options("selected"));
        b.Post("available", "vs2005", "btnAdd", "Add >");
        Assert.Equal(new[] { "win2003", "vs2005" }, b.Options("selected"));
        b.Post("selected", "win2003", "btnRemove", "< Remove");
        Assert.Equal(new[] { "vs2005" }, b.Options("selected"));
        Assert.Contains("win2003", b.Options("available"));

        // While shared.xml is included, the domain field offers Override naming the document its
        // value comes from.
        b.Get("Win2003.aspx");
        Assert.Equal("Override (baseprops/shared.xml)", Link(b, "txtDomain"));
        // Clearing txtInclude and filling device and MAC in one save hides the error box and drops
        // the inherited domain, so its link below is empty.
        b.Get("BaseProperties.aspx").Post("txtInclude", "", "txtDeviceName", "own.example.local", "txtMACAddress", "00-0A", "txtTemplateDescription", "Changed", "btnSave", "Save");
        Assert.Contains("window.parent.location.reload();", b.Html);
        Assert.Contains("<div class=\"error hidden\">", b.Html);
        b.Get("Win2003.aspx");
        Assert.Equal("", Link(b, "txtDomain"));

        b.Get("Editor.aspx");
        // With vs2005 chosen and win2003 removed, the editor lists the Virtual Server tab and no
        // Disks tab.
        Assert.Contains(">Virtual Server&nbsp2005</td>", b.Html);
        Assert.DoesNotContain(">Disks</td>", b.Html);
        string saved = Saved(b, "baseprops/own.xml");
        // Assert.Matches takes each value as a pattern, so the include element may hold only
        // whitespace after it was cleared.
        foreach (string value in new[] { "<description>Changed</description>", "<include>\\s*</include>", "<components>vs2005</components>", "<device>own.example.local</device>", "<mac>00-0A</mac>" })
            Assert.Matches(value, saved);
    }

    [Fact]
    public void DisksAreAddedEditedRemovedAndOverriddenFromTheIncludedDocument()
    {
        _host.WriteDocument("disks/parent.xml", "<win2003><disks><disk><number>0</number><clean>Y</clean><drive>D</drive><volumeName>Data</volumeName><fileSystem>NTFS</fileSystem></disk></disks></win2003>");
        _host.WriteDocument("disks/child.xml", "<base><include>parent.xml</include><components>win2003</components></base><win2003></win2003>");
        Browser b = new Browser(_host).Open("disks/child.xml").Get("disks.aspx");

        // Inherited disks are listed but shown read-only: both the fields and Add are disabled
        // until Override.
        Assert.Equal("These values are inherited from disks/parent.xml", Inherit(b));
        Assert.Equal(new[] { "0* D: Data" }, b.Options("lstDisks"));
        Assert.Contains("disabled", b.Tag("txtVolName"));
        Assert.Contains("disabled", b.Tag("btnAdd"));

        // btnInherit switches the page to the document's own values; Add then appends a "New"
        // entry and selects it.
        b.PostBack("btnInherit");
        Assert.Equal("These values are defined within this file.", Inherit(b));
        b.Post("btnAdd", "Add");
        Assert.Equal(new[] { "0* D: Data", "New" }, b.Options("lstDisks"));
        Assert.Equal("New", b.Field("txtDiskNumber"));
        // chkClean is posted as null and comes back as null for disk 1 below; the listed label "1
        // E: Logs" has no star, as disk 0, whose clean is Y, has one.
        b.Post("txtDiskNumber", "1", "txtPartition", "500", "chkClean", null, "lstDrive", "E", "txtVolName", "Logs", "lstFileSystem", "FAT32", "txtCluster", "512", "btnSave", "Save");
        Assert.Equal(new[] { "0* D: Data", "1 E: Logs" }, b.Options("lstDisks"));

        // Choosing another disk keeps the shown one's values and shows the chosen one's.
        b.Post("lstDisks", "0* D: Data", "selIndex", "0");
        Assert.Equal("Data", b.Field("txtVolName"));
        b.Post("lstDisks", "1 E: Logs", "selIndex", "1");
        Assert.Equal(new[] { "1", "500", null, "E", "Logs", "FAT32", "512" },
            new[] { "txtDiskNumber", "txtPartition", "chkClean", "lstDrive", "txtVolName", "lstFileSystem", "txtCluster" }.Select(b.Field));

        // Remove with disk 1 shown leaves only the copied disk 0, which the child now saves as its
        // own.
        b.Post("btnRemove", "Remove");
        Assert.Equal(new[] { "0* D: Data" }, b.Options("lstDisks"));
        Assert.Contains("<volumeName>Data</volumeName>", Saved(b, "disks/child.xml"));

        // Pressing btnInherit again goes back to inheriting, and the saved child then holds no
        // disks element at all.
        b.Get("disks.aspx").PostBack("btnInherit");
        Assert.Equal("These values are inherited from disks/parent.xml", Inherit(b));
        Assert.DoesNotContain("<disks>", Saved(b, "disks/child.xml"));
    }

    [Fact]
    public void OverrideOnANewDocumentCopiesTheIncludedDisks()
    {
        _host.WriteDocument("fresh/parent.xml", "<win2003><disks><disk><number>0</number><drive>D</drive><volumeName>Data</volumeName></disk></disks></win2003>");
        // NewFile.aspx picks the fresh folder node by NodeIndex and the name child, giving
        // fresh/child.xml, then goes to the editor.
        Browser b = new Browser(_host).Get("NewFile.aspx?goto=Editor.aspx");
        b.Post("Treeview1", b.NodeIndex(@"\/fresh"), "txtFileName", "child", "btnOk", "OK");
        b.Get("BaseProperties.aspx").Post("txtInclude", "parent.xml", "btnSave", "Save");

        // Override on a document that was never saved with disks still copies the parent's disk
        // into it.
        b.Get("disks.aspx").PostBack("btnInherit");
        Assert.Equal("These values are defined within this file.", Inherit(b));
        Assert.Contains("<volumeName>Data</volumeName>", Saved(b, "fresh/child.xml"));
    }

    [Fact]
    public void RemoveTakesOnlyTheWholeNameOfAComponent()
    {
        string settings = Path.Combine(_host.Root, "ConfigEditorSettings.xml");
        string original = File.ReadAllText(settings);
        try
        {
            // Adds an iis component whose name is a prefix of iis6; the finally block puts the
            // settings file back because the host is shared.
            File.WriteAllText(settings, original.Replace("<components>", "<components><iis displayName=\"IIS\" />"));
            _host.WriteDocument("whole/doc.xml", "<base><components>iis6,iis</components></base>");
            Browser b = new Browser(_host).Open("whole/doc.xml").Get("BaseProperties.aspx");
            // Removing "iis" from "iis6,iis" must keep iis6 whole in both the list and the saved
            // components.
            b.Post("selected", "iis", "btnRemove", "< Remove");
            Assert.Equal(new[] { "iis6" }, b.Options("selected"));
            Assert.Contains("<components>iis6</components>", Saved(b, "whole/doc.xml"));
        }
        finally
        {
            File.WriteAllText(settings, original);
        }
    }

    [Fact]
    public void RemoveKeepsTheListInStepWithTheDocument()
    {
        _host.WriteDocument("removing/three.xml", "<win2003><disks><disk><number>0</number><drive>D</drive></disk><disk><number>1</number><drive>E</drive></disk><disk><number>2</number><drive>F</drive></disk></disks></win2003>");
        Browser b = new Browser(_host).Open("removing/three.xml").Get("disks.aspx");

        // Remove with no disk chosen takes disk 0; choosing row 1 afterwards must show disk 2 (F),
        // not disk 1, so the list and document rows stay aligned.
        b.Post("btnRemove", "Remove");
        Assert.Equal(new[] { "1 E: ", "2 F: " }, b.Options("lstDisks"));
        b.Post("lstDisks", "2 F: ", "selIndex", "1");
        Assert.Equal("2", b.Field("txtDiskNumber"));
        Assert.Equal("F", b.Field("lstDrive"));
    }

    [Fact]
    public void NetworkCardsKeepTheirAddressingWinsAndDnsSettings()
    {
        _host.WriteDocument("networks/parent.xml", "<win2003><nics><nic><name>Public</name><id type=\"MAC\">00-01</id><ip><type>DHCP</type></ip></nic></nics></win2003>");
        _host.WriteDocument("networks/child.xml", "<base><include>parent.xml</include></base><win2003></win2003>");
        Browser b = new Browser(_host).Open("networks/child.xml").Get("networks.aspx");

        Assert.Equal("These values are inherited from networks/parent.xml", Inherit(b));
        Assert.Contains("disabled", b.Tag("txtNicName"));
        // After Override and Add, the new card's IP address field starts disabled.
        b.PostBack("btnInherit").Post("btnAdd", "Add");
        Assert.Equal(new[] { "Public (MAC,00-01)", "New" }, b.Options("lstNics"));
        Assert.Contains("disabled", b.Tag("txtNicIPAddress"));

        string[] names = { "txtNicName", "lstID", "txtNicID", "ip", "txtNicIPAddress", "txtNicMask", "txtNicGateways", "txtNicGatewayMetrics",
            "txtWINSServers", "chkWINSLMHosts", "lstWINSNetbios", "txtDNSServers", "txtConnectionSuffix", "txtDNSSearchSuffix", "chkDNSRegisterIP", "chkDNSRegisterSuffix" };
        string[] values = { "Backend", "Index", "2", "rdStatic", "10.1.1.5", "255.255.255.0", "10.1.1.1", "1",
            "10.1.1.3", "on", "Disable", "10.1.1.2", "corp", "corp,lab", "on", "on" };
        // Zip pairs each name with its value and flattens them into one alternating array, e.g.
        // "txtNicName", "Backend", "lstID", "Index", …, ending with "btnSave", "Save".
        b.Post(names.Zip(values, (n, v) => new[] { n, v }).SelectMany(p => p).Concat(new[] { "btnSave", "Save" }).ToArray());
        // A card is listed as name followed by its id type and id in brackets.
        Assert.Equal(new[] { "Public (MAC,00-01)", "Backend (Index,2)" }, b.Options("lstNics"));

        b.Post("lstNics", "Public (MAC,00-01)", "selIndex", "0");
        Assert.Equal("rdDHCP", b.Field("ip"));
        // A DHCP card shows "(DHCP)" as the IP field's value instead of an address.
        Assert.Equal("(DHCP)", Regex.Match(b.Tag("txtNicIPAddress"), "value=\"([^\"]*)\"").Groups[1].Value);
        b.Post("lstNics", "Backend (Index,2)", "selIndex", "1");
        Assert.Equal(values, names.Select(b.Field));

        b.Post("ip", "rdDHCP", "btnSave", "Save");
        string saved = Saved(b, "networks/child.xml");
        // Searching from "Backend" checks that the second card took DHCP, not the first; IndexOf
        // returning -1 would make Substring throw.
        Assert.Contains("<type>DHCP</type>", saved.Substring(saved.IndexOf("Backend")));
        Assert.Contains("<suffixSearch>corp,lab</suffixSearch>", saved);
    }

    [Fact]
    public void VirtualServerPermissionsAreListedAndAnAddActionNeedsAPermission()
    {
        _host.WriteDocument("vs/parent.xml", "<vs2005><timeout>20</timeout><perms><perm><action>Add</action><acct>ops</acct><permList>Full</permList></perm></perms></vs2005>");
        _host.WriteDocument("vs/child.xml", "<base><include>parent.xml</include></base><vs2005></vs2005>");
        Browser b = new Browser(_host).Open("vs/child.xml").Get("vs2005.aspx");

        // Bound fields and the permissions list both report vs/parent.xml as the source.
        Assert.Equal("Override (vs/parent.xml)", Link(b, "txtTimeout"));
        Assert.Equal("These values are inherited from vs/parent.xml", Inherit(b));
        Assert.Equal(new[] { "Add ops Full" }, b.Options("lstSecurity"));
        b.PostBack("btnInherit").Post("btnAdd", "Add");
        Assert.Equal(new[] { "Add ops Full", "New" }, b.Options("lstSecurity"));

        // Saving an Add action with no permission box ticked is refused with this one error.
        b.Post("lstAction", "Add", "txtAccountName", "guest", "btnSave", "Save");
        Assert.Equal(new[] { "At least one permission must be specified for Add Actions." }, b.Errors);
        // Choosing another row after the failed save keeps the unsaved "New" entry in the list.
        b.Post("lstSecurity", "Add ops Full", "selIndex", "0");
        Assert.Equal("1", b.Field("txtActionIndex"));
        Assert.Equal(new[] { "Add ops Full", "New" }, b.Options("lstSecurity"));

        b.Post("chkView", "on", "chkChangePerm", "on", "btnSave", "Save");
        // Ticked permissions are joined with "+" in the list label and in the saved permList.
        Assert.Equal(new[] { "Add ops Full", "Add guest View+ChangePerm" }, b.Options("lstSecurity"));
        b.Post("lstSecurity", "Add ops Full", "selIndex", "0");
        Assert.Equal(new[] { "Add", "ops", "on" }, new[] { "lstAction", "txtAccountName", "chkFull" }.Select(b.Field));
        b.Post("btnRemove", "Remove");
        Assert.Equal(new[] { "Add guest View+ChangePerm" }, b.Options("lstSecurity"));
        Assert.Contains("<permList>View+ChangePerm</permList>", Saved(b, "vs/child.xml"));

        // Going back to inheriting shows the parent's single permission again.
        b.Get("vs2005.aspx").PostBack("btnInherit");
        Assert.Equal(new[] { "Add ops Full" }, b.Options("lstSecurity"));
    }

    [Fact]
    public void IsaServerRangesAreAddedAndRemovedAndItsCacheDriveListsTheDisks()
    {
        _host.WriteDocument("isa/parent.xml", "<win2003><disks><disk><drive>E</drive></disk></disks></win2003>");
        _host.WriteDocument("isa/child.xml", "<base><include>parent.xml</include></base>");
        Browser b = new Browser(_host).Open("isa/child.xml").Get("ISA2004.aspx");

        // The cache drive list offers C: plus the drives of the disks in effect, here E: from the
        // included document.
        Assert.Equal(new[] { "C:", "E:" }, b.Options("lstCacheDrive"));
        b.Post("txtFrom", "10.0.0.1", "txtTo", "10.0.0.9", "btnAdd", "Add").Post("txtFrom", "10.1.0.1", "txtTo", "10.1.0.9", "btnAdd", "Add");
        Assert.Equal(new[] { "10.0.0.1-10.0.0.9", "10.1.0.1-10.1.0.9" }, b.Options("lstRanges"));
        // Choosing a range and Remove takes out only that range.
        b.Post("lstRanges", "10.0.0.1-10.0.0.9", "btnRemove", "Remove");
        Assert.Equal(new[] { "10.1.0.1-10.1.0.9" }, b.Options("lstRanges"));
        b.Post("txtWebProxyPort", "8080", "lstCacheDrive", "E:", "btnSave", "Save");
        // A value the document now holds itself is followed by Reset.
        Assert.Equal("Reset", Link(b, "txtWebProxyPort"));

        string saved = Saved(b, "isa/child.xml");
        Assert.Contains("<internalNetRange>1 10.1.0.1-10.1.0.9</internalNetRange>", saved);
        Assert.Contains("<webProxyPort>8080</webProxyPort>", saved);
        Assert.Contains("<cacheDrive>E:</cacheDrive>", saved);
    }

    [Fact]
    public void FilePageDriveListsOfferCAndTheDisksInEffect()
    {
        _host.WriteDocument("filepage/doc.xml", "<win2003><disks><disk><drive>D</drive></disk><disk><drive>G</drive></disk></disks></win2003>");
        Browser b = new Browser(_host).Open("filepage/doc.xml").Get("FilePage.aspx");

        // Both drive lists offer C: and each disk's drive with a colon appended.
        Assert.Equal(new[] { "C:", "D:", "G:" }, b.Options("lstDrive"));
        Assert.Equal(new[] { "C:", "D:", "G:" }, b.Options("lstDefragDrive"));
        b.Post("lstDefragDrive", "G:", "txtMaxSize", "100", "btnSave", "Save");
        string saved = Saved(b, "filepage/doc.xml");
        Assert.Contains("<defragDrive>G:</defragDrive>", saved);
        Assert.Contains("<maxSize>100</maxSize>", saved);
    }

    [Fact]
    public void BoundFieldsShowInheritedValuesWithOverrideAndOwnValuesWithReset()
    {
        var fields = new[]
        {
            new[] { "Win2003.aspx", "txtDomainYser", "win2003/domainUser" },
            new[] { "momAgent.aspx", "lstControl", "momAgent/controlLevel" },
            new[] { "SMS2003.aspx", "txtSiteCode", "sms2003/siteCode" },
        };
        _host.WriteDocument("bound/parent.xml", "<win2003><domainUser>admin</domainUser></win2003><momAgent><controlLevel>Full</controlLevel></momAgent><sms2003><siteCode>S01</siteCode></sms2003>");
        _host.WriteDocument("bound/child.xml", "<base><include>parent.xml</include></base>");
        Browser b = new Browser(_host).Open("bound/child.xml");

        // For each page the inherited field is disabled with Override, and a save without changes
        // must leave it inherited.
        foreach (string[] field in fields)
        {
            b.Get(field[0]);
            Assert.Equal("Override (bound/parent.xml)", Link(b, field[1]));
            Assert.Contains("disabled", b.Tag(field[1]));
            b.Post("btnSave", "Save");
            Assert.Equal("Override (bound/parent.xml)", Link(b, field[1]));
        }
        // Saving a field that was empty makes it the document's own, shown with Reset and written
        // to the file.
        b.Get("Win2003.aspx").Post("txtOU", "OU=Servers", "btnSave", "Save");
        Assert.Equal("Reset", Link(b, "txtOU"));
        Assert.Contains("<ou>OU=Servers</ou>", Saved(b, "bound/child.xml"));

        // These pages only need to render their section title.
        foreach (string page in new[] { "SMSAgent.aspx", "IIS6PropertyPage.aspx", "postbuild.aspx" })
            Assert.Matches("<div class=\"sectiontitle\" id=\"h1\">\\s*<BR>(SMS Agent|IIS 6|Post-build)", b.Get(page).Html);
    }

    [Fact]
    public void ABoundDropDownSetToItsFirstOptionOnAFreshPageIsSaved()
    {
        _host.WriteDocument("first/doc.xml", "<momAgent><controlLevel>Full</controlLevel></momAgent>");
        Browser b = new Browser(_host).Open("first/doc.xml").Get("momAgent.aspx");

        // Posting None, named for being the drop-down's first option, over Full must still be
        // saved.
        b.Post("lstControl", "None", "btnSave", "Save");
        Assert.Equal("None", b.Field("lstControl"));
        Assert.Contains("<controlLevel>None</controlLevel>", Saved(b, "first/doc.xml"));
    }

    [Fact]
    public void OverrideCopiesTheInheritedValueAndResetClearsTheOwnOne()
    {
        // chain.xml sits in the settings folder itself; leaf includes middle, middle includes top,
        // and top includes chain.xml.
        _host.WriteDocument("chain.xml", "<sms2003><siteCode>S01</siteCode></sms2003>");
        _host.WriteDocument("chain/top.xml", "<base><include>chain.xml</include></base><sms2003><siteName>Top</siteName></sms2003>");
        _host.WriteDocument("chain/middle.xml", "<base><include>top.xml</include></base><sms2003><siteName></siteName></sms2003>");
        _host.WriteDocument("chain/leaf.xml", "<base><include>middle.xml</include></base>");
        // middle's empty siteName is passed over, so the value comes from top.
        Browser b = new Browser(_host).Open("chain/leaf.xml").Get("SMS2003.aspx");

        // The value is found through the include of the include.
        Assert.Equal("Override (chain/top.xml)", Link(b, "txtSiteName"));
        // The settings folder itself is searched last.
        Assert.Equal("Override (chain.xml)", Link(b, "txtSiteCode"));
        // Posting back the field's own link with "click" is Override: the inherited "Top" is
        // copied in and the link turns to Reset.
        b.PostBack("txtSiteName", "click");
        Assert.Equal("Reset", Link(b, "txtSiteName"));
        Assert.Equal("Top", b.Field("txtSiteName"));
        b.Post("txtSiteName", "Leaf", "btnSave", "Save");
        Assert.Contains("<siteName>Leaf</siteName>", Saved(b, "chain/leaf.xml"));

        // The same postback on an own value is Reset: the link goes back to Override and the saved
        // siteName is empty.
        b.Get("SMS2003.aspx").PostBack("txtSiteName", "click");
        Assert.Equal("Override (chain/top.xml)", Link(b, "txtSiteName"));
        Assert.Matches("<siteName>\\s*</siteName>", Saved(b, "chain/leaf.xml"));
    }
}
