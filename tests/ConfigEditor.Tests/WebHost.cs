using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The web editor served by the README's start command (scripts/serve-web) on a free loopback port,
/// from a copy of the built web root, so the tests edit their own settings.
/// </summary>
public sealed class WebHost : IDisposable
{
    public readonly string Root;
    public readonly string Address;
    private readonly Process _server;

    public WebHost()
    {
        string repo = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "ConfigEditor.sln")))
            repo = Path.GetDirectoryName(repo);
        Root = Path.Combine(Path.GetTempPath(), "config-editor-web-" + Guid.NewGuid().ToString("N"));
        CopyFolder(Path.Combine(repo, "src", "ConfigEditor"), Root);

        var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        _server = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(repo, "scripts", "serve-web") + "\" " + port + " \"" + Root + "\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        });
        Address = _server.StandardOutput.ReadLine().Split(' ').Last();

        // The first request also compiles the pages, so the server is given time.
        for (DateTime until = DateTime.Now.AddSeconds(120); ; System.Threading.Thread.Sleep(500))
        {
            try
            {
                if (new Browser(this).Get("Home.aspx").Status == HttpStatusCode.OK)
                    break;
            }
            catch (AggregateException) when (DateTime.Now < until)
            {
            }
            if (DateTime.Now > until)
                throw new TimeoutException("The web editor did not answer at " + Address);
        }
    }

    private static void CopyFolder(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        foreach (string folder in Directory.GetDirectories(from))
            if (Path.GetFileName(folder) != "generate")
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
    }

    public string Settings(string relativeFile)
    {
        return Path.Combine(Root, "settings", relativeFile);
    }

    /// <summary>
    /// Writes a document under the settings folder.
    /// </summary>
    public void WriteDocument(string relativeFile, string content)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Settings(relativeFile)));
        File.WriteAllText(Settings(relativeFile), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<config>" + content + "</config>");
    }

    public void Dispose()
    {
        // SIGTERM lets the start script stop the servers it started.
        Process.Start("kill", _server.Id.ToString()).WaitForExit();
        _server.WaitForExit(20000);
        Directory.Delete(Root, true);
    }
}

[CollectionDefinition("web")]
public class WebCollection : ICollectionFixture<WebHost>
{
}

/// <summary>
/// Speaks HTTP as a browser does: keeps the session cookie, and posts a page's form back with
/// every field it holds (the view state among them), as changed by the caller.
/// </summary>
public sealed class Browser
{
    private static readonly Regex Attribute = new Regex(@"([\w-]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>""']+)))?");
    private readonly HttpClient _client;
    public Uri Url;
    public string Html;
    public HttpStatusCode Status;

    public Browser(WebHost host)
    {
        _client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        Url = new Uri(host.Address);
    }

    public Browser Get(string path)
    {
        return Send(new HttpRequestMessage(HttpMethod.Get, new Uri(Url, path)));
    }

    /// <summary>
    /// Posts the form with its fields changed by name/value pairs; a null value leaves a field out,
    /// as an unchecked box is.
    /// </summary>
    public Browser Post(params string[] changes)
    {
        Dictionary<string, string> fields = Fields();
        for (int i = 0; i < changes.Length; i += 2)
        {
            fields.Remove(changes[i]);
            if (changes[i + 1] != null)
                fields[changes[i]] = changes[i + 1];
        }
        string action = Attributes(Regex.Match(Html, @"<form\b([^>]*)>").Groups[1].Value)["action"];
        return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action)) { Content = new FormUrlEncodedContent(fields) });
    }

    /// <summary>
    /// Runs a postback to a control, as __doPostBack does.
    /// </summary>
    public Browser PostBack(string target, string argument = "")
    {
        return Post("__EVENTTARGET", target, "__EVENTARGUMENT", argument);
    }

    private Browser Send(HttpRequestMessage request)
    {
        HttpResponseMessage response = _client.SendAsync(request).Result;
        Status = response.StatusCode;
        Url = response.RequestMessage.RequestUri;
        Html = response.Content.ReadAsStringAsync().Result;
        return this;
    }

    private static Dictionary<string, string> Attributes(string tag)
    {
        var attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (Match m in Attribute.Matches(tag))
            attributes[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value);
        return attributes;
    }

    /// <summary>
    /// The fields a browser would post: enabled inputs, checked boxes, selected options.
    /// </summary>
    public Dictionary<string, string> Fields()
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, @"<input\b([^>]*)>", RegexOptions.IgnoreCase))
        {
            var a = Attributes(m.Groups[1].Value);
            string type = a.ContainsKey("type") ? a["type"].ToLower() : "text";
            if (!a.ContainsKey("name") || a.ContainsKey("disabled") || type == "submit" || type == "button"
                || ((type == "checkbox" || type == "radio") && !a.ContainsKey("checked")))
                continue;
            fields[a["name"]] = a.ContainsKey("value") ? a["value"] : type == "checkbox" || type == "radio" ? "on" : "";
        }
        foreach (Match m in Regex.Matches(Html, @"<select\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
        {
            var a = Attributes(m.Groups[1].Value);
            string[] options = Options(m.Value, true);
            if (a.ContainsKey("disabled"))
                continue;
            if (options.Length > 0)
                fields[a["name"]] = options[0];
            else if (!a.ContainsKey("size") && Options(m.Value, false).Length > 0)
                fields[a["name"]] = Options(m.Value, false)[0];
        }
        return fields;
    }

    private static string[] Options(string select, bool selectedOnly)
    {
        return Regex.Matches(select, @"<option\b([^>]*)>", RegexOptions.IgnoreCase).Cast<Match>()
            .Select(o => Attributes(o.Groups[1].Value))
            .Where(o => !selectedOnly || o.ContainsKey("selected"))
            .Select(o => o["value"]).ToArray();
    }

    /// <summary>
    /// The values of the options of the list named name.
    /// </summary>
    public string[] Options(string name)
    {
        return Options(Regex.Match(Html, @"<select\b[^>]*name=""" + name + @"""[^>]*>.*?</select>", RegexOptions.Singleline).Value, false);
    }

    public string Field(string name)
    {
        string value;
        return Fields().TryGetValue(name, out value) ? value : null;
    }

    /// <summary>
    /// The tag of the input or select named name.
    /// </summary>
    public string Tag(string name)
    {
        return Regex.Match(Html, @"<(input|select)\b[^>]*name=""" + name + @"""[^>]*>").Value;
    }

    /// <summary>
    /// The index path of the tree node at a path of captions such as "sample/server.xml".
    /// </summary>
    public string NodeIndex(string path)
    {
        string index = "";
        foreach (string text in path.Split('/'))
            index = Regex.Match(Html, "'(" + Regex.Escape(index) + @"\d+)'\)"">" + Regex.Escape(text) + "</span>").Groups[1].Value + ".";
        return index.TrimEnd('.');
    }

    /// <summary>
    /// Opens a document of the settings folder in the editor.
    /// </summary>
    public Browser Open(string document)
    {
        Get("SelectFile.aspx?goto=Editor.aspx");
        return Post("Treeview1", NodeIndex(document), "btnOk", "OK");
    }

    public string[] Alerts
    {
        get { return Regex.Matches(Html, @"alert\('([^']*)'\)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray(); }
    }

    /// <summary>
    /// The messages the page's validators show.
    /// </summary>
    public string[] Errors
    {
        get { return Regex.Matches(Html, @"<span[^>]*class=""error""[^>]*>([^<]+)</span>").Cast<Match>().Select(m => m.Groups[1].Value).Where(t => t != "&nbsp;").ToArray(); }
    }
}
