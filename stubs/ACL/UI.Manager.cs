// Stands in for the ACL UI framework's ACL.UI.Manager, which can't be had here: a small web server
// that keeps one session per browser, renders it as a page and runs its event handlers.
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Text;
using ACL.CSS;
using ACL.Net;
using ACL.NUI;

[assembly: System.Reflection.Metadata.MetadataUpdateHandler(typeof(ACL.UI.Manager.LiveSessions))]

namespace ACL.UI.Manager;

public interface ISimpleSession
{
    void RunApp();
    /// <summary>
    /// The page's content: its style rules and its elements.
    /// </summary>
    string RenderContent();
    /// <summary>
    /// Runs the handler of the latest render named by handlerId, then renders anew.
    /// </summary>
    string HandleEvent(string? handlerId, string? value);
    void OnPrepareHotReload();
}

public record SessionStartupInfo(HttpRequest Request);

/// <summary>
/// Every live session, by the id its browser's cookie holds.
/// </summary>
static class LiveSessions
{
    internal static readonly ConcurrentDictionary<string, ISimpleSession> Sessions = new();

    /// <summary>
    /// Called by .NET after a hot-reload update: each session prepares and is redrawn on its next
    /// request.
    /// </summary>
    internal static void UpdateApplication(Type[]? types)
    {
        foreach (var session in Sessions.Values)
            lock (session)
                session.OnPrepareHotReload();
    }
}

public abstract class Session<T> : ISimpleSession where T : Session<T>
{
    /// <summary>
    /// A negative REM pixel value is this factor of the browser's default font size.
    /// </summary>
    public const float DefaultREMScaleFactor = 1f;

    [ThreadStatic]
    static T? current;

    /// <summary>
    /// The session whose handler or render is running on this thread.
    /// </summary>
    public static T Instance => current!;

    /// <summary>
    /// Kept for the framework's themes; this stand-in has none, so it changes nothing.
    /// </summary>
    public bool UseThemes = true;

    /// <summary>
    /// Set to ask for a redraw; cleared by each render.
    /// </summary>
    public bool NeedsRefresh;

    Delegate[] Handlers = [];

    protected Session(SessionStartupInfo info) => Debug.WriteLine($"new session for {info.Request.RemoteIP}");

    protected virtual float GetREMPixel() => -DefaultREMScaleFactor;
    protected abstract Rule[] GetCSSRules();
    protected abstract VNode Render();
    protected virtual void OnRunApp() { }
    public virtual void OnPrepareHotReload() => NeedsRefresh = true;

    void Run(Action action)
    {
        lock (this)
        {
            current = (T)this;
            try
            {
                action();
            }
            finally
            {
                current = null;
            }
        }
    }

    void ISimpleSession.RunApp() => Run(OnRunApp);

    string ISimpleSession.RenderContent()
    {
        var html = new StringBuilder();
        Run(() =>
        {
            var rem = GetREMPixel();
            var fontSize = rem < 0 ? FormattableString.Invariant($"{-rem * 100}%") : FormattableString.Invariant($"{rem}px");
            html.Append($"<style>\nhtml {{ font-size: {fontSize}; }}\n{string.Join("\n", GetCSSRules().Select(r => r.ToString()))}\n</style>");
            var handlers = new List<Delegate>();
            Render().Render(html, handlers);
            Handlers = [.. handlers];
            NeedsRefresh = false;
        });
        return html.ToString();
    }

    string ISimpleSession.HandleEvent(string? handlerId, string? value)
    {
        Run(() =>
        {
            var index = int.Parse(handlerId?.TrimStart('h') ?? "", CultureInfo.InvariantCulture);
            switch (Handlers[index])
            {
                case Action action: action(); break;
                case Action<string?> onChange: onChange(value); break;
                case Action<bool> onCheck: onCheck(value == "true"); break;
            }
        });
        return ((ISimpleSession)this).RenderContent();
    }
}

public abstract class Application<T> where T : Application<T>
{
    const string CookieName = "acl-session";
    const string EventPath = "/acl-event";

    /// <summary>
    /// Posts an element's handler and value, and puts the answered content in place, keeping the
    /// focus and caret of the input being typed into.
    /// </summary>
    const string Script = $$"""
        const root = document.getElementById('acl-root');
        let queue = Promise.resolve();
        function send(el) {
            const body = new URLSearchParams({ id: el.dataset.h, value: el.type == 'checkbox' ? el.checked : el.value });
            queue = queue.then(() => fetch('{{EventPath}}', { method: 'POST', body }))
                .then(r => { if (!r.ok) throw new Error(r.status); return r.text(); })
                .then(html => {
                    const a = document.activeElement, id = a && a.dataset.h, value = a.value, from = a.selectionStart, to = a.selectionEnd;
                    root.innerHTML = html;
                    const n = id && root.querySelector(`input[data-h="${id}"]:not([type=checkbox])`);
                    if (n) { n.value = value; n.focus(); n.setSelectionRange(from, to); }
                })
                .catch(e => console.error(e));
        }
        for (const type of ['click', 'change', 'input'])
            root.addEventListener(type, ev => { const el = ev.target.closest(`[data-e="${type}"]`); if (el) send(el); });
        """;

    readonly int Port = 8080;

    /// <summary>
    /// Answers every request that is neither the page nor an event; null answers 404.
    /// </summary>
    public Func<HttpRequest, HttpResponse?>? HandleStaticContent { get; set; }

    /// <summary>
    /// Takes the port from "--port N"; 8080 without it.
    /// </summary>
    protected Application(string[] args)
    {
        var i = Array.IndexOf(args, "--port");
        if (i >= 0 && i + 1 < args.Length)
            Port = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
    }

    public abstract ISimpleSession CreateSession(SessionStartupInfo info);

    protected virtual void OnWebServerCreate() { }

    /// <summary>
    /// Serves http://127.0.0.1:Port/ until the process ends.
    /// </summary>
    public void Run()
    {
        OnWebServerCreate();
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
        listener.Start();
        Console.WriteLine($"serving http://127.0.0.1:{Port}/");
        while (true)
        {
            var context = listener.GetContext();
            Task.Run(() => Handle(context));
        }
    }

    void Handle(HttpListenerContext context)
    {
        var request = new HttpRequest(context.Request);
        HttpResponse? response;
        try
        {
            var cookie = context.Request.Cookies[CookieName]?.Value;
            LiveSessions.Sessions.TryGetValue(cookie ?? "", out var session);
            var path = request.FullRequestLine.Split('?')[0];
            if (path == "/")
            {
                if (session == null)
                {
                    cookie = Guid.NewGuid().ToString("N");
                    session = CreateSession(new SessionStartupInfo(request));
                    session.RunApp();
                    LiveSessions.Sessions[cookie] = session;
                    context.Response.AppendCookie(new Cookie(CookieName, cookie, "/"));
                }
                response = new HttpResponse($"""
                    <!DOCTYPE html>
                    <html><head><meta charset="utf-8"><title>{typeof(T).Namespace}</title></head>
                    <body><div id="acl-root">{session.RenderContent()}</div><script>{Script}</script></body></html>
                    """);
            }
            else if (path == EventPath && session != null && context.Request.HttpMethod == "POST")
            {
                using var reader = new StreamReader(context.Request.InputStream);
                var form = System.Web.HttpUtility.ParseQueryString(reader.ReadToEnd());
                response = new HttpResponse(session.HandleEvent(form["id"], form["value"]));
            }
            else
            {
                response = HandleStaticContent?.Invoke(request);
            }
            response ??= new HttpResponse("not found") { StatusCode = 404 };
        }
        catch (Exception e)
        {
            Debug.WriteLine($"error answering {request}: {e}");
            response = new HttpResponse(WebUtility.HtmlEncode(e.Message)) { StatusCode = 500 };
        }
        response.Send(context.Response);
    }
}
