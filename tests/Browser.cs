using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace Tests
{
    // A page of the running site (host/start.sh), got and posted back as a browser does: the form's
    // hidden fields and current values, the values typed into controls named by their IDs, and the
    // button pressed.
    public class Browser
    {
        public const string Site = "http://127.0.0.1:8080/";
        static readonly Regex Input = new Regex(@"<input\b[^>]*>", RegexOptions.IgnoreCase);
        static readonly Regex Select = new Regex(@"<select\b[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Option = new Regex(@"<option\b[^>]*>", RegexOptions.IgnoreCase);
        static readonly Regex TextArea = new Regex(@"<textarea\b[^>]*>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Row = new Regex(@"<tr\b.*?</tr>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public Uri Url { get; private set; }
        public string Html { get; private set; }

        public static Browser Open(string path)
        {
            return Send(new Uri(new Uri(Site), path), null);
        }

        // Each pair is a control's ID (or its full name) and the value typed in; a check box or a
        // radio button is checked whatever the value.
        public Browser Post(string button, params string[] idsAndValues)
        {
            var fields = Fields();
            for (int i = 0; i < idsAndValues.Length; i += 2)
            {
                string tag = Tag(idsAndValues[i]);
                string name = Attribute(tag, "name");
                string type = Attribute(tag, "type");
                fields[name] = type == "checkbox" ? "on" : type == "radio" ? Attribute(tag, "value") : idsAndValues[i + 1];
            }
            string pressed = Tag(button);
            fields[Attribute(pressed, "name")] = Attribute(pressed, "value");
            string action = Attribute(Regex.Match(Html, @"<form\b[^>]*>", RegexOptions.IgnoreCase).Value, "action");
            string body = string.Join("&", fields.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value)));
            return Send(new Uri(Url, action), body);
        }

        // The full name of the control with this ID in the table row that shows this text.
        public string InRow(string id, string text)
        {
            string row = Row.Matches(Html).Cast<Match>().First(m => m.Value.Contains(">" + text + "<")).Value;
            return Attribute(Input.Matches(row).Cast<Match>().First(m => Attribute(m.Value, "name").EndsWith("$" + id)).Value, "name");
        }

        public bool Shows(string text)
        {
            return Html.Contains(text);
        }

        // The value a control shows: a text box's text, or a list's selected item.
        public string Value(string id)
        {
            string name = Attribute(Tag(id), "name");
            string value;
            return Fields().TryGetValue(name, out value) ? value : null;
        }

        Dictionary<string, string> Fields()
        {
            var fields = new Dictionary<string, string>();
            foreach (Match m in Input.Matches(Html))
            {
                string type = Attribute(m.Value, "type") ?? "text";
                string name = Attribute(m.Value, "name");
                bool isChecked = Regex.IsMatch(m.Value, @"\schecked\b", RegexOptions.IgnoreCase);
                if (name == null || type == "submit" || type == "button" || ((type == "checkbox" || type == "radio") && !isChecked)) continue;
                fields[name] = Attribute(m.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match m in Select.Matches(Html))
            {
                var options = Option.Matches(m.Groups[1].Value).Cast<Match>().Select(o => o.Value).ToList();
                string chosen = options.FirstOrDefault(o => Regex.IsMatch(o, @"\sselected\b", RegexOptions.IgnoreCase)) ?? options.FirstOrDefault();
                if (chosen != null) fields[Attribute(m.Value, "name")] = Attribute(chosen, "value");
            }
            foreach (Match m in TextArea.Matches(Html))
                fields[Attribute(m.Value, "name")] = WebUtility.HtmlDecode(m.Groups[1].Value);
            return fields;
        }

        // The opening tag of the control whose ID is this one (ASP.NET writes a nested control's ID
        // after its containers' IDs) or whose name is this one.
        string Tag(string id)
        {
            var tag = new Regex("<(input|select|textarea)\\b[^>]*\\b(id=\"([^\"]*_)?" + Regex.Escape(id) + "\"|name=\"" + Regex.Escape(id) + "\")[^>]*>",
                RegexOptions.IgnoreCase).Match(Html);
            if (!tag.Success) throw new InvalidOperationException("No control " + id + " on " + Url);
            return tag.Value;
        }

        static string Attribute(string tag, string name)
        {
            var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        // HTTP/1.0 over a socket: Mono's Response.Redirect sends a Chinese page name in Location as raw
        // UTF-8, which a browser reads as such and Mono's HttpWebRequest mangles.
        static Browser Send(Uri url, string body)
        {
            byte[] content = Encoding.UTF8.GetBytes(body ?? "");
            string head = (body == null ? "GET " : "POST ") + url.PathAndQuery + " HTTP/1.0\r\nHost: " + url.Authority + "\r\n"
                + (body == null ? "" : "Content-Type: application/x-www-form-urlencoded\r\nContent-Length: " + content.Length + "\r\n") + "\r\n";
            var answer = new MemoryStream();
            using (var client = new TcpClient(url.Host, url.Port))
            using (var stream = client.GetStream())
            {
                stream.ReadTimeout = 120000;
                byte[] bytes = Encoding.ASCII.GetBytes(head);
                stream.Write(bytes, 0, bytes.Length);
                stream.Write(content, 0, content.Length);
                stream.CopyTo(answer);
            }
            string text = Encoding.UTF8.GetString(answer.ToArray());
            int split = text.IndexOf("\r\n\r\n");
            var location = Regex.Match(text.Substring(0, split), @"^Location: *(.*?)\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            if (location.Success) return Send(new Uri(url, location.Groups[1].Value), null);
            return new Browser { Url = url, Html = text.Substring(split + 4) };
        }
    }
}
