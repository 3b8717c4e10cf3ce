/*
 * Drives the Base Properties and Editor pages through a Browser against the shared WebHost, with
 * device records kept in memory by the System.Management classes. Each test writes its own
 * document and uses device names that no other test uses, because records put during one test stay
 * for the rest of the process. Generate tests read the sequence file written under generate/ at
 * the document's own relative path.
 */
using System.IO;
using Xunit;

/// <summary>
/// The device buttons of Base Properties and Generate, against the deployment server stand-in.
/// </summary>
[Collection("web")]
public class DeploymentTests
{
    private readonly WebHost _host;

    /// <summary>
    /// xUnit passes the WebHost shared by the web collection, so its root, documents and settings
    /// file outlive each test.
    /// </summary>
    public DeploymentTests(WebHost host)
    {
        _host = host;
    }

    private Browser BaseProperties(string document)
    {
        _host.WriteDocument(document, "<base><components></components></base><ads><device></device><mac></mac></ads>");
        return new Browser(_host).Open(document).Get("BaseProperties.aspx");
    }

    private static void CreateDevice(Browser b, string name, string mac)
    {
        // Arguments alternate field name and value, and the button's name and caption are posted
        // as the field that submits the form.
        b.Post("txtDeviceName", name, "txtMACAddress", mac, "btnCreate", "Create device");
        Assert.Equal(new[] { "Device created." }, b.Alerts);
    }

    [Fact]
    public void CreateDeviceNeedsANameAndAMac()
    {
        Browser b = BaseProperties("ads/create.xml");

        // Leaving either field empty gives the same error and no alert, so no device is made.
        b.Post("txtDeviceName", "", "txtMACAddress", "00-C1", "btnCreate", "Create device");
        Assert.Equal(new[] { "A device name and MAC Address are required to create a device." }, b.Errors);
        b.Post("txtDeviceName", "created.lab", "txtMACAddress", "", "btnCreate", "Create device");
        Assert.Equal(new[] { "A device name and MAC Address are required to create a device." }, b.Errors);
        Assert.Empty(b.Alerts);
        b.Post("btnAdsVerify", "Verify");
        Assert.Equal(new[] { "Device NOT found." }, b.Alerts);

        CreateDevice(b, "created.lab", "00-C1");
        // Only the MAC is cleared; the name from the create post is still in its field, and Verify
        // searches by it.
        b.Post("txtMACAddress", "", "btnAdsVerify", "Verify");
        Assert.Equal(new[] { "Device found." }, b.Alerts);
    }

    [Fact]
    public void VerifyFindsOneDeviceByTheStartOfItsNameAndFillsItsMac()
    {
        Browser b = BaseProperties("ads/verify.xml");
        CreateDevice(b, "verify-a.lab", "00-A1");
        CreateDevice(b, "verify-b.lab", "00-B1");

        // verify-a is only the start of verify-a.lab; with one match, the device's MAC is filled
        // into the emptied field.
        b.Post("txtDeviceName", "verify-a", "txtMACAddress", "", "btnAdsVerify", "Verify");
        Assert.Equal(new[] { "Device found." }, b.Alerts);
        Assert.Equal("00-A1", b.Field("txtMACAddress"));
        // verify- is the start of both names, so the page reports more than one match instead of
        // picking one.
        b.Post("txtDeviceName", "verify-", "btnAdsVerify", "Verify");
        Assert.Equal(new[] { "Multiple Names found. Please specify more of the device name." }, b.Alerts);
        b.Post("txtDeviceName", "verify-z", "btnAdsVerify", "Verify");
        Assert.Equal(new[] { "Device NOT found." }, b.Alerts);
    }

    [Fact]
    public void LookupFillsTheNameOfTheDeviceWithTheMac()
    {
        Browser b = BaseProperties("ads/lookup.xml");
        CreateDevice(b, "lookup.lab", "00-L1");

        // With the name empty and the MAC given, Lookup fills in the name of the device that has
        // that MAC, and an unknown MAC empties the name again.
        b.Post("txtDeviceName", "", "txtMACAddress", "00-L1", "btnLookup", "Lookup");
        Assert.Equal(new[] { "Device found." }, b.Alerts);
        Assert.Equal("lookup.lab", b.Field("txtDeviceName"));
        b.Post("txtMACAddress", "00-L2", "btnLookup", "Lookup");
        Assert.Equal(new[] { "Device NOT found." }, b.Alerts);
        Assert.Equal("", b.Field("txtDeviceName"));
    }

    [Fact]
    public void QuotesAndBackslashesInANameAreMatchedLiterally()
    {
        Browser b = BaseProperties("ads/escape.xml");
        // The name holds a single quote and a backslash; searching by its start, up to and
        // including the backslash, must still find this device.
        CreateDevice(b, @"o'neil\lab", "00-E1");

        b.Post("txtDeviceName", @"o'neil\", "txtMACAddress", "", "btnAdsVerify", "Verify");
        Assert.Equal(new[] { "Device found." }, b.Alerts);
        Assert.Equal("00-E1", b.Field("txtMACAddress"));
    }

    [Fact]
    public void GenerateWritesTheSequenceOfTheComponentsAndMakesTheDevicesJob()
    {
        _host.WriteDocument("gen/web.xml", "<base><components>win2003,iis6</components></base><ads><device>gen-web.lab</device><mac>00-G1</mac></ads><win2003><machineName>web</machineName></win2003>");
        Browser b = new Browser(_host).Open("gen/web.xml");

        // The job is made for a device that the deployment server must know.
        b.PostBack("btnGenerate", "click");
        // Until the device exists, the page shows the error in its HTML rather than as an alert.
        Assert.Contains("Unable to find device: gen-web.lab", b.Html);
        CreateDevice(b.Get("BaseProperties.aspx"), "gen-web.lab", "00-G1");
        b.Get("Editor.aspx").PostBack("btnGenerate", "click");
        Assert.Equal(new[] { "Output file generated." }, b.Alerts);

        string sequence = File.ReadAllText(Path.Combine(_host.Root, "generate", "gen", "web.xml"));
        Assert.Contains("<!--BEGIN File = win2003.xml-->", sequence);
        Assert.Contains("<!--BEGIN File = iis6.xml-->", sequence);
        Assert.Contains("description=\"Set up Windows Server 2003 on web\"", sequence);

        // Generating again updates the same job.
        b.Get("Editor.aspx").PostBack("btnGenerate", "click");
        Assert.Equal(new[] { "Output file generated." }, b.Alerts);
    }

    [Fact]
    public void GenerateRefusesAnUnknownComponentAndMakesNoJobWhenNoJobIsSet()
    {
        _host.WriteDocument("gen/unknown.xml", "<base><components>win2003,nosuch</components></base><ads><device>unknown.lab</device></ads>");
        Browser b = new Browser(_host).Open("gen/unknown.xml").PostBack("btnGenerate", "click");
        // A component with no known definition stops Generate with an error in the page.
        Assert.Contains("Invalid component nosuch", b.Html);

        string settings = Path.Combine(_host.Root, "ConfigEditorSettings.xml");
        string original = File.ReadAllText(settings);
        try
        {
            // Setting nojob to 1 lets generation succeed for a device the server doesn't know; the
            // finally block restores the file because the host and its settings are shared.
            File.WriteAllText(settings, original.Replace("<nojob>0</nojob>", "<nojob>1</nojob>"));
            _host.WriteDocument("gen/nojob.xml", "<base><components>iis6</components></base><ads><device>not-known.lab</device></ads>");
            b = new Browser(_host).Open("gen/nojob.xml").PostBack("btnGenerate", "click");
            Assert.Equal(new[] { "Output file generated." }, b.Alerts);
            Assert.True(File.Exists(Path.Combine(_host.Root, "generate", "gen", "nojob.xml")));
        }
        finally
        {
            File.WriteAllText(settings, original);
        }
    }

    [Fact]
    public void GenerateTakesValuesFromTheDocumentAForeachItemAndTheIncludedDocument()
    {
        // base.xml supplies the domain and two disks; server.xml includes it by a path relative to
        // its own folder and leaves its own domain element empty.
        _host.WriteDocument("values/base.xml", "<win2003><domain>base.lab</domain><disks><disk><number>3</number><drive>E</drive></disk><disk><number>4</number><drive>F</drive></disk></disks></win2003>");
        _host.WriteDocument("values/server.xml", "<base><include>base.xml</include><components>win2003</components></base><ads><device>values.lab</device></ads><win2003><machineName>values</machineName><domain></domain></win2003>");
        Browser b = new Browser(_host).Open("values/server.xml");
        CreateDevice(b.Get("BaseProperties.aspx"), "values.lab", "00-V1");
        b.Get("Editor.aspx").PostBack("btnGenerate", "click");

        string sequence = File.ReadAllText(Path.Combine(_host.Root, "generate", "values", "server.xml"));
        Assert.Contains("<parameter>values</parameter>", sequence);
        // The empty domain in server.xml gives way to base.lab from the included document.
        Assert.Contains("description=\"Join the domain base.lab\"", sequence);
        // Each disk element yields one step, with its number and drive filled in.
        Assert.Contains("description=\"Prepare disk 3 as E:\"", sequence);
        Assert.Contains("description=\"Prepare disk 4 as F:\"", sequence);
        // No document in the chain has network cards, so their block is left out.
        Assert.DoesNotContain("win2003/nics", sequence);
        Assert.DoesNotContain("Configure network card", sequence);
    }
}
