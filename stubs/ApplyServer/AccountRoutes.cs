// Stand-in for the identity server and the account, device, permission, applicator and vehicle routes of the app's
// back end, written from the wrappers of 003, 005 (dispatchers), 010 and 007's ApiEndPoints (user info, IoT keys).
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using static ApplyServer.Store;

namespace ApplyServer
{
    public static class AccountRoutes
    {
        public static void Map(WebApplication app)
        {
            app.MapPost("/cognito-skydentity/token", async (HttpRequest r) =>
            {
                var login = await Body(r);
                var user = All("users").FirstOrDefault(u => Same(u["email"], login?["email"]) && u["password"].ToString() == login?["password"]?.ToString());
                if (user == null)
                {
                    return Error(400, "Incorrect user name or password.");
                }
                var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
                Tokens[token] = (user, DateTime.UtcNow.AddSeconds(TokenSeconds));
                return Json(new JObject { ["access_token"] = token, ["expires_in"] = TokenSeconds, ["token_type"] = "Bearer" });
            });

            // Revocation forgets the token named in the form (or the caller's own).
            app.MapPost("/connect/revocation", async (HttpContext c) =>
            {
                var form = c.Request.HasFormContentType ? await c.Request.ReadFormAsync() : null;
                var token = form?["token"].ToString();
                Tokens.Remove(string.IsNullOrEmpty(token) ? (string)c.Items["token"] : token);
                return Results.Ok();
            });

            app.MapGet("/connect/userinfo", (HttpContext c) =>
            {
                var u = User(c);
                return Json(new JObject
                {
                    ["sub"] = u["sub"], ["name"] = u["name"], ["legacydb"] = u["legacydb"], ["drameniaCompanyId"] = u["drameniaCompanyId"], ["features"] = u["features"]
                });
            });

            // The broker is this server's own endpoint on its TLS port, a host the URL signer turns into a wss:// address;
            // the keys are per-call values the broker does not check.
            app.MapGet("/iot/keys", (HttpContext c) => Json(new JObject
            {
                ["iotEndpoint"] = TlsHost(app), ["endpoint"] = TlsHost(app), ["region"] = "local",
                ["accessKey"] = User(c)["sub"], ["secretKey"] = Convert.ToHexString(RandomNumberGenerator.GetBytes(16))
            }));

            app.MapGet("/v1/usersfordispatch", (HttpRequest r, string companyId, string feature) => Paged(r,
                All("users").Where(u => Same(u["drameniaCompanyId"], companyId) && (feature == null || u["features"].Any(f => Same(f, feature))))
                    .Select(u => new JObject { ["skyUserId"] = u["sub"], ["name"] = u["name"], ["isActive"] = true })));

            app.MapGet("/permissions/appliedpermissions", (HttpRequest r) => Json(new JArray(
                All("users").Where(u => Same(u["sub"], r.Query["[0].skyUserGuid"]))
                    .Select(u => new JObject { ["skyUserGuid"] = u["sub"], ["permissions"] = u["permissions"] }))));

            app.MapGet("/preferences/{key}", (string key) => Find("preferences", "theKey", key) is { } p ? Json(p) : Results.NotFound());

            app.MapPost("/messaging/associatedevice", async (HttpRequest r) =>
            {
                var device = (JObject)await Body(r);
                Arr("devices").Where(d => Same(d["deviceId"], device["deviceId"])).ToList().ForEach(d => d.Remove());
                Arr("devices").Add(device);
                return Results.Ok();
            });

            app.MapDelete("/messaging/disassociatedevice", async (HttpRequest r) =>
            {
                var device = await Body(r);
                var found = All("devices").Where(d => Same(d["deviceId"], device?["deviceId"]) && Same(d["userId"], device?["userId"])).ToList();
                found.ForEach(d => d.Remove());
                return found.Count > 0 ? Results.Ok() : Results.NotFound();
            });

            app.MapGet("/applicators/users/{userId}", (string userId) =>
                Find("applicators", "userId", userId) is { } a ? Json(Permission(a)) : Results.NotFound());

            app.MapGet("/applicators", (HttpRequest r) =>
            {
                var ids = Indexed(r, "uniqueIds");
                return Paged(r, All("applicators").Where(a => ids.Count == 0 || ids.Any(i => Same(a["id"], i)))
                    .Select(a => new JObject { ["id"] = a["id"], ["alias"] = a["alias"], ["icon"] = a["icon"] }));
            });

            app.MapPatch("/applicators/{id}", async (HttpRequest r, string id) =>
            {
                var a = Find("applicators", "id", id);
                if (a == null)
                {
                    return Results.NotFound();
                }
                Patch(a, await Body(r));
                return Json(Permission(a));
            });

            app.MapGet("/vehicles", () => Json(Arr("vehicles")));
        }

        /// <summary>"127.0.0.1:port" of the TLS endpoint.</summary>
        public static string TlsHost(WebApplication app) => new Uri(app.Urls.First(u => u.StartsWith("https:"))).Authority;

        /// <summary>ApplicatorPermissionModel of a stored applicator, with its vehicle.</summary>
        private static JObject Permission(JObject a) => new()
        {
            ["applicatorId"] = a["id"], ["alias"] = a["alias"], ["permissions"] = a["permissions"], ["vehicleId"] = a["vehicleId"],
            ["vehicle"] = Find("vehicles", "uniqueId", a["vehicleId"])
        };
    }
}
