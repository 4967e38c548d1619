// Stand-in for the app's back end (REST API, identity server, MQTT broker over WebSocket, attachment store),
// written from the app's API wrappers and models. Start: dotnet run --project stubs/ApplyServer -- <port> [<certificate bundle>]
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using ApplyServer;
using MQTTnet.AspNetCore;
using MQTTnet.Server;

var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
Store.BaseUrl = $"http://127.0.0.1:{port}/";
Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));

// A second endpoint on a free port answers over TLS (HTTPS, and the broker as wss:// on /mqtt) with a certificate made
// now for 127.0.0.1; it is written as a PEM bundle for the clients of this run to trust (SSL_CERT_FILE).
var bundle = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "applyserver.pem");
using var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256);
var names = new SubjectAlternativeNameBuilder();
names.AddIpAddress(IPAddress.Loopback);
request.CertificateExtensions.Add(names.Build());
var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
File.WriteAllText(bundle, certificate.ExportCertificatePem());

var builder = WebApplication.CreateBuilder();
builder.WebHost.ConfigureKestrel(k =>
{
    k.Listen(IPAddress.Loopback, port);
    k.Listen(IPAddress.Loopback, 0, l => l.UseHttps(certificate));
});
builder.Services.AddMqttServer(o => o.WithoutDefaultEndpoint()).AddMqttConnectionHandler().AddConnections();
var app = builder.Build();
Store.Broker = app.Services.GetRequiredService<MqttServer>();
app.UseWebSockets();
app.MapMqtt("/mqtt");

// Bearer check for every route except sign-in, the signed file addresses and the broker;
// the calls run one at a time so the in-memory store needs no further locking.
app.Use(async (context, next) =>
{
    var path = context.Request.Path.Value ?? "";
    if (path.StartsWith("/mqtt"))
    {
        await next();
        return;
    }
    if (!path.StartsWith("/cognito-skydentity/token") && !path.StartsWith("/files/"))
    {
        var header = context.Request.Headers.Authorization.ToString();
        var token = header.StartsWith("Bearer ") ? header[7..].Trim() : null;
        if (token == null || !Store.Tokens.TryGetValue(token, out var entry) || entry.Expires < DateTime.UtcNow)
        {
            context.Response.StatusCode = 401;
            return;
        }
        context.Items["user"] = entry.User;
        context.Items["token"] = token;
    }
    await Store.Gate.WaitAsync();
    try
    {
        await next();
    }
    finally
    {
        Store.Gate.Release();
    }
});

// Pre-signed put and get addresses handed out by the chat and attachment routes.
app.MapMethods("/files/{key}", new[] { "PUT", "GET" }, async (HttpContext c, string key, string expires, string signature) =>
{
    if (signature != Store.Sign(key, expires) || long.Parse(expires) < DateTimeOffset.UtcNow.ToUnixTimeSeconds())
    {
        return Results.StatusCode(403);
    }
    if (c.Request.Method == "GET")
    {
        return Store.Files.TryGetValue(key, out var bytes) ? Results.Bytes(bytes, "application/octet-stream") : Results.NotFound();
    }
    using var memory = new MemoryStream();
    await c.Request.Body.CopyToAsync(memory);
    Store.Files[key] = memory.ToArray();
    return Results.Ok();
});

AccountRoutes.Map(app);
JobRoutes.Map(app);
MapRoutes.Map(app);
ChatRoutes.Map(app);
app.Start();
Console.WriteLine($"ApplyServer on http://127.0.0.1:{port}/ and https://{AccountRoutes.TlsHost(app)}/ (certificate bundle {bundle})");
app.WaitForShutdown();
