/*
 * Serves the web app: it creates one Session per client and, once the web server exists, sends
 * static requests to GetStaticContent. A request under "/static/" that carries a query part gets a
 * small HTML page that shows "<query>.webp". Any other request resolves to a file under the
 * "static" folder next to the executable, which is read whole and returned with its MIME type and
 * unlimited expiry. A null response means there is no static content for the request.
 */
using ACL.CSS;
using ACL.NUI;
using ACL.Net;
using ACL.UI.Manager;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using static ACL.UI.React.DOM;
using static jrconnect.Styles;

namespace jrconnect
{
    public class Application : Application<Application>
    {
        public Application(string[] args) : base(args)
        {
        }

        public override ISimpleSession CreateSession(SessionStartupInfo info) => new Session(info);

        protected override void OnWebServerCreate()
        {
            base.OnWebServerCreate();
            HandleStaticContent = GetStaticContent!;
        }

        public static HttpResponse? GetStaticContent(HttpRequest request)
        {
            // The prefix match is ordinal and case-sensitive, so "/static/img.png" gives
            // "img.png", while "/Static/img.png" gives null.
            string? relPath = RemovePathPrefix(request.FullRequestLine, "/static/");
            if (relPath == null)
            {
                Debug.WriteLine($"no static content for {request} from {request.RemoteIP}");
                return null;
            }
            // handle requests with a query part, e.g. invoice/5520543.4.POD?x
            var parts = relPath.Split("?");
            // Only the first query part is used: "a.POD?x?y" gives "x", and "y" is dropped.
            relPath = parts[0];
            if (parts.Length > 1)
            {
                // hash!
                string hash = System.Net.WebUtility.HtmlEncode(parts[1]);
                // The path before "?" is not read here; the relative src resolves against the
                // request URL, so "/static/invoice/5520543.4.POD?x" loads
                // "/static/invoice/x.webp".
                return new HttpResponse(@$"<html><body style=""margin:0;background-color:transparent;""><div style=""width:100%;height:100%""><img src=""{hash}.webp"" style=""object-fit:contain;width:100%;height:100%;""></div></body></html>");
            }
            // The base ends in a separator, so a sibling folder such as "static2" fails the check.
            string basePath = Path.Combine(ACL.Sys.Tools.ExeDirectory, "static") + Path.DirectorySeparatorChar;
            string? filePath = GetExistingFileRelativeToBasePath(basePath, relPath);
            if (filePath == null)
            {
                return null;
            }

            // The whole file is held in memory for the response.
            var bytes = File.ReadAllBytes(filePath);

            string mime = MimeTypeMapper.GetMimeType(filePath);
            Debug.WriteLine($"deliver {filePath} {mime} to {request.RemoteIP}");

            var content = new MimeContent(bytes, mime) { ShowInBrowser = true };
            var response = new HttpResponse();
            response.AddMimeContent(request, content);
            // Unlimited expiry lets clients cache static files without asking again.
            response.Expires = HttpResponse.ExpiresUnlimited;
            return response;
        }

        static string? RemovePathPrefix(string path, string prefix)
        {
            // Returns the rest of the path after the prefix, or null when the prefix does not
            // start it.
            return path.StartsWith(prefix, StringComparison.Ordinal) == false
                ? null
                : path[prefix.Length..];
        }

        /// <summary>
        /// Resolves the combined path and rejects it unless it still starts with the base path, so
        /// "../" segments cannot leave the base directory, and names an existing file.
        /// </summary>
        private static string? GetExistingFileRelativeToBasePath(string basePath, string? relativeFilePath)
        {
            try
            {
                if (relativeFilePath == null)
                    return null;

                string fullPath = Path.GetFullPath(Path.Combine(basePath, relativeFilePath));
                if (fullPath.StartsWith(basePath, StringComparison.Ordinal) == false || File.Exists(fullPath) == false)
                    return null;

                return fullPath;
            }
            catch (Exception e)
            {
                // Path resolution can throw on malformed input; such a request is answered as if
                // no file existed.
                Debug.WriteLine($"error getting fullpath for {relativeFilePath} in {basePath}: {e.Message}");
                return null;
            }
        }

        static HttpClient TheClient = new HttpClient();
    }
}
