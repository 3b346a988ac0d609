// Stands in for the ACL UI framework's ACL.Net, which can't be had here: the request and answer that
// the server hands to the project's handlers.
using System.Net;
using System.Text;

namespace ACL.Net;

public class HttpRequest(HttpListenerRequest request)
{
    /// <summary>
    /// The path and query, as sent.
    /// </summary>
    public string FullRequestLine = request.RawUrl ?? "/";
    public string RemoteIP = request.RemoteEndPoint.Address.ToString();
    public string Method = request.HttpMethod;

    public override string ToString() => $"{Method} {FullRequestLine}";
}

public class HttpResponse
{
    /// <summary>
    /// How long browsers may keep content that never changes under its name.
    /// </summary>
    public static readonly TimeSpan ExpiresUnlimited = TimeSpan.FromDays(365);

    public int StatusCode = 200;
    public string ContentType = "text/html; charset=utf-8";
    public byte[] Body = [];
    public TimeSpan? Expires;
    public Dictionary<string, string> Headers = [];

    public HttpResponse()
    {
    }

    public HttpResponse(string html) => Body = Encoding.UTF8.GetBytes(html);

    /// <summary>
    /// Answers the content, shown in the browser or else offered as a download named after the
    /// request's path.
    /// </summary>
    public void AddMimeContent(HttpRequest request, MimeContent content)
    {
        Body = content.Bytes;
        ContentType = content.MimeType;
        var name = Path.GetFileName(request.FullRequestLine.Split('?')[0]);
        Headers["Content-Disposition"] = $"{(content.ShowInBrowser ? "inline" : "attachment")}; filename=\"{name}\"";
    }

    public void Send(HttpListenerResponse response)
    {
        response.StatusCode = StatusCode;
        response.ContentType = ContentType;
        foreach (var header in Headers)
            response.Headers[header.Key] = header.Value;
        if (Expires is TimeSpan expires)
        {
            response.Headers["Cache-Control"] = $"public, max-age={(long)expires.TotalSeconds}";
            response.Headers["Expires"] = DateTime.UtcNow.Add(expires).ToString("R");
        }
        response.ContentLength64 = Body.Length;
        response.OutputStream.Write(Body);
        response.Close();
    }
}

public class MimeContent(byte[] bytes, string mimeType)
{
    public byte[] Bytes = bytes;
    public string MimeType = mimeType;
    /// <summary>
    /// Shown inline when set, else offered as a download.
    /// </summary>
    public bool ShowInBrowser;
}

public static class MimeTypeMapper
{
    public static string GetMimeType(string path) => HeyRed.Mime.MimeTypesMap.GetMimeType(path);
}
