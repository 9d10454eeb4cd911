/*
 * Acts as one browser against the site. A single HttpClient with a cookie container keeps the
 * session from call to call. Send records the last page's HTML and its final URL after redirects,
 * and Post rebuilds that page's form from the HTML, so each post-back carries the hidden state and
 * current field values. Tests call Get, then Post with only the fields they change. PageMethod
 * posts JSON directly and leaves Html and Url as they were.
 */
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace PerfectMarriage.Tests;

/// <summary>A browser's part over HTTP: one cookie jar, pages fetched and their forms posted back.</summary>
public class Browser
{
    /// <summary>
    /// SITE_URL overrides the default address.
    /// </summary>
    public static readonly string Site = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080";
    readonly HttpClient http = new(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true }) { BaseAddress = new Uri(Site) };
    public string Html { get; set; } = "";
    public Uri Url { get; set; }

    public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

    /// <summary>Posts the current page's form back as it stands, with the given fields changed.</summary>
    public string Post(params (string Name, string Value)[] fields) => Post(null, fields);

    public string Post((string Name, string FileName, byte[] Data)? file, params (string Name, string Value)[] fields)
    {
        var values = new Dictionary<string, string>();
        // Text, hidden and password inputs always count, while radios and checkboxes count only
        // when checked. Submit buttons are left out, so a post presses only the button the caller
        // names in fields.
        foreach (Match input in Regex.Matches(Html, "<input ([^>]*)>"))
        {
            string Attribute(string name) => Regex.Match(input.Value, $" {name}=\"([^\"]*)\"") is { Success: true } m ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
            var type = Attribute("type") ?? "text";
            if (Attribute("name") is { } name && (type is "text" or "hidden" or "password" || (type is "radio" or "checkbox" && Attribute("checked") != null)))
                values[name] = Attribute("value") ?? "";
        }
        foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
        {
            var options = Regex.Matches(select.Value, "<option (selected=\"selected\" )?value=\"([^\"]*)\"");
            // Takes the option marked selected, or else the first option, as a browser does for a
            // single-choice list. With no options at all the select sends nothing.
            if ((options.FirstOrDefault(o => o.Groups[1].Success) ?? options.FirstOrDefault()) is { } chosen)
                values[select.Groups[1].Value] = WebUtility.HtmlDecode(chosen.Groups[2].Value);
        }
        // One newline right after the opening tag is dropped, as HTML parsing drops it, so an
        // unchanged textarea posts back exactly its text.
        foreach (Match area in Regex.Matches(Html, "<textarea[^>]* name=\"([^\"]+)\"[^>]*>\r?\n?(.*?)</textarea>", RegexOptions.Singleline))
            values[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
        // Fields given by the caller replace page values of the same name or add new ones.
        foreach (var (name, value) in fields) values[name] = value;
        // The form action is resolved against the current page's URL, so a relative action such as
        // "./Home" lands beside it.
        var action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]* action=\"([^\"]*)\"").Groups[1].Value);
        HttpContent content;
        if (file is { } f)
        {
            var multipart = new MultipartFormDataContent();
            foreach (var (name, value) in values) multipart.Add(new StringContent(value), name);
            multipart.Add(new ByteArrayContent(f.Data), f.Name, f.FileName);
            content = multipart;
        }
        else content = new FormUrlEncodedContent(values);
        return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action)) { Content = content });
    }

    /// <summary>Calls a page method as the page's script does: JSON in, the "d" of the JSON answer out.</summary>
    public string PageMethod(string path, object args)
    {
        var answer = http.PostAsync(path, new StringContent(JsonSerializer.Serialize(args), Encoding.UTF8, "application/json")).Result;
        var body = answer.Content.ReadAsStringAsync().Result;
        Assert.True(answer.IsSuccessStatusCode, body);
        // Returns the raw JSON text of the "d" value, quotes included: an answer of {"d":"ok"}
        // gives "\"ok\"".
        return Regex.Match(body, "^\\{\"d\":(.*)\\}$", RegexOptions.Singleline).Groups[1].Value;
    }

    string Send(HttpRequestMessage request)
    {
        var answer = http.SendAsync(request).Result;
        // Html and Url are stored before the status check, so a failed request still leaves the
        // error page to inspect and puts its body in the assertion message. RequestMessage is the
        // last request after redirects.
        Html = answer.Content.ReadAsStringAsync().Result;
        Url = answer.RequestMessage.RequestUri;
        Assert.True(answer.IsSuccessStatusCode, Html);
        return Html;
    }

    /// <summary>The option texts of the select with this id.</summary>
    public string[] Options(string id) =>
        Regex.Matches(Regex.Match(Html, $"<select[^>]* id=\"{id}\".*?</select>", RegexOptions.Singleline).Value, "<option[^>]*>([^<]*)</option>")
            .Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();
}
