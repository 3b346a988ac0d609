/*
 * Runs the web application on a free local port and drives it over HTTP the way its page's script
 * does. StartServer launches the server and waits until it answers. OpenPage loads fresh data and
 * fetches the page, and the client sends that page's cookie with each Post. Handler ids are read
 * by regex from each newest rendering.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using JaldaLor;

namespace Tests;

public class ServerTests
{
    static HttpClient StartServer()
    {
        // Binding port 0 lets the system pick a free port, which is read and then released for the
        // server.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        // A background thread, so the endless serving loop doesn't keep the test process alive.
        new Thread(new jrconnect.Application(["--port", port.ToString()]).Run) { IsBackground = true }.Start();
        var client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/") };
        for (var tries = 0; ; tries++)
        {
            try
            {
                // Any HTTP answer, even a 404, shows the server listens; a refused connection
                // surfaces from Wait as an AggregateException.
                client.GetAsync("favicon.ico").Wait();
                return client;
            }
            catch (AggregateException) when (tries < 50)
            {
                // Retries for about five seconds, 50 tries of 100 ms each; after that the filter
                // fails and the exception ends the test.
                Thread.Sleep(100);
            }
        }
    }

    /// <summary>
    /// Posts an element's handler and value as the page's script does, and answers the new content.
    /// </summary>
    static async Task<string> Post(HttpClient client, string handler, string value)
    {
        var response = await client.PostAsync("acl-event", new FormUrlEncodedContent(new Dictionary<string, string> { ["id"] = handler, ["value"] = value }));
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsStringAsync();
    }

    /// <summary>
    /// The first capture group of the first match, or an empty string where nothing matches.
    /// </summary>
    static string Handler(string html, string pattern) => Regex.Match(html, pattern).Groups[1].Value;

    /// <summary>
    /// The search box is the text input that sends at each keystroke, so its event is input rather
    /// than change; the group captures an id such as h3.
    /// </summary>
    const string SearchBox = "<input [^>]*data-e=\"input\" data-h=\"(h\\d+)\"";

    /// <summary>
    /// Starts the server on the test data and gets the page, as a browser does.
    /// </summary>
    static async Task<(HttpClient, string)> OpenPage()
    {
        Workspace.LoadData(LedgerTests.CopyData());
        var client = StartServer();
        return (client, await client.GetStringAsync("/"));
    }

    [Fact]
    public async Task PageFindsCustomersAndOpensTheirLedger()
    {
        var (client, page) = await OpenPage();
        var input = Handler(page, SearchBox);

        var found = await Post(client, input, "jo sm");
        Assert.Contains("Found: 2<", found);
        Assert.Contains(">Smith<", found);
        Assert.Contains(">Smithers<", found);
        Assert.DoesNotContain(">Johnson<", found);

        // The clickable row's data-h is followed directly by its first cell, here customer number
        // 101.
        var row = Handler(found, "data-h=\"(h\\d+)\"><div[^>]*>101<");
        var open = await Post(client, row, "");
        Assert.Contains(">12 Main St<", open);
        Assert.Contains(">03/01/2025</div><div class=\"FontMedium W16 MR4 TextRight\">40.00<", open);
        Assert.Contains(">Tandem jump</div><div class=\"TextGray500\">3 first jump<", open);
        Assert.Contains(">-210.00</div><div class=\"MR2\">Cash<", open);
        Assert.DoesNotContain("12 Main St", await Post(client, row, ""));
    }

    [Fact]
    public async Task SearchMatchesNumberBalanceAndEveryNamedCustomer()
    {
        var (client, page) = await OpenPage();
        var input = Handler(page, SearchBox);
        var checkBox = Handler(page, "<input type=\"checkbox\" data-e=\"change\" data-h=\"(h\\d+)\"");

        var byNumber = await Post(client, input, "103");
        Assert.Contains("Found: 1<", byNumber);
        Assert.Contains(">Jones<", byNumber);

        var everyone = await Post(client, input, "");
        Assert.Contains("Found: 4<", everyone); // 104 has no name
        Assert.DoesNotContain(">104<", everyone);

        // HandleEvent passes value == "true" to a bool handler, so this checks the box.
        var withBalance = await Post(client, checkBox, "true");
        Assert.Contains("Found: 2<", withBalance);
        Assert.Contains(">Smith<", withBalance);
        Assert.Contains(">Johnson<", withBalance);
    }

    /// <summary>
    /// Uses raw TCP because HttpClient's Uri would drop the .. segments before sending; Connection:
    /// close lets ReadToEnd finish.
    /// </summary>
    static string RawGet(Uri server, string path)
    {
        using var tcp = new TcpClient(server.Host, server.Port);
        var stream = tcp.GetStream();
        stream.Write(Encoding.ASCII.GetBytes($"GET {path} HTTP/1.1\r\nHost: {server.Authority}\r\nConnection: close\r\n\r\n"));
        return new StreamReader(stream).ReadToEnd();
    }

    [Fact]
    public async Task StaticFolderServesItsFilesOnly()
    {
        var client = StartServer();
        var folder = Path.Combine(AppContext.BaseDirectory, "static");
        Directory.CreateDirectory(folder);
        // A sibling folder whose name begins with static, so a bare prefix check on the path would
        // let its file through.
        Directory.CreateDirectory(folder + "2");
        byte[] image = [.. Encoding.ASCII.GetBytes("RIFF"), 0, 1, 2, 255];
        File.WriteAllBytes(Path.Combine(folder, "pic.webp"), image);
        File.WriteAllText(Path.Combine(folder + "2", "secret.txt"), "secret");

        var response = await client.GetAsync("static/pic.webp");
        Assert.Equal("image/webp", response.Content.Headers.ContentType?.MediaType);
        Assert.Equal(image, await response.Content.ReadAsByteArrayAsync());
        Assert.Contains("<img src=\"h.webp\"", await client.GetStringAsync("static/pic?h"));
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("static/missing.webp")).StatusCode);
        // Both climb out of the static folder by .. and must get a 404; the second reaches the
        // sibling with the shared prefix.
        Assert.StartsWith("HTTP/1.1 404", RawGet(client.BaseAddress!, "/static/../JaldaLor.dll"));
        Assert.StartsWith("HTTP/1.1 404", RawGet(client.BaseAddress!, "/static/../static2/secret.txt"));
    }
}
