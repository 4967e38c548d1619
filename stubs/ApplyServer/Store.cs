// Stand-in for the app's back-end data store: seed data from seed.json held in memory and changed by the calls,
// with the sign-in tokens, the MQTT publishing and the JSON helpers the routes share.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using MQTTnet;
using MQTTnet.Server;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApplyServer
{
    public static class Store
    {
        public static JObject Db;
        public static readonly Dictionary<string, (JObject User, DateTime Expires)> Tokens = new();
        public static readonly Dictionary<string, byte[]> Files = new();
        public static readonly SemaphoreSlim Gate = new(1, 1);
        public static MqttServer Broker;
        public static string BaseUrl;
        public const int TokenSeconds = 3600;
        private static readonly byte[] SigningKey = RandomNumberGenerator.GetBytes(32);

        public static JArray Arr(string name) => (JArray)Db[name];

        public static IEnumerable<JObject> All(string name) => Arr(name).Cast<JObject>();

        public static JObject Find(string name, string key, object value) =>
            All(name).FirstOrDefault(x => Same(x[key], value));

        public static bool Same(JToken token, object value) =>
            token != null && token.Type != JTokenType.Null && string.Equals(token.ToString(), value?.ToString(), StringComparison.OrdinalIgnoreCase);

        public static void Load(string path)
        {
            Db = JObject.Parse(File.ReadAllText(path));
            foreach (var file in (JObject)Db["files"])
            {
                Files[file.Key] = Encoding.UTF8.GetBytes(file.Value.ToString());
            }
            // Seed tickets name their fields, products and customers by id only; the full objects are filled in here
            // (customers before fields, so a copied field carries its full customer).
            foreach (var prop in Db.SelectTokens("$..*").OfType<JObject>().SelectMany(x => x.Properties()).OrderBy(x => x.Name).ToList())
            {
                if (prop.Name == "field" && prop.Value is JObject f && f.Count == 1)
                {
                    prop.Value = Find("fields", "uuid", f["uuid"]).DeepClone();
                }
                else if (prop.Name == "product" && prop.Value is JObject p && p.Count == 1)
                {
                    prop.Value = Find("products", "productId", p["productId"]).DeepClone();
                    ((JObject)prop.Value).Remove("stock");
                    // A line item's product carries the location it ships from (the app reads product.location).
                    ((JObject)prop.Value)["location"] = Find("locations", "locationId", prop.Parent["shipFromLocationId"])?.DeepClone();
                }
                else if (prop.Name == "customer" && prop.Value is JObject c && c.Count == 1)
                {
                    var customer = Find("customers", "id", c["id"]);
                    prop.Value = new JObject { ["id"] = customer["id"], ["uuid"] = customer["uuid"], ["firstName"] = customer["firstName"], ["lastName"] = customer["lastName"] };
                }
            }
            // The app shows a blend line's quantity from blendedAmount.
            foreach (var item in Db.SelectTokens("$.blendTickets[*].blendSplits[*].blendLineItems[*]").OfType<JObject>())
            {
                item["blendedAmount"] ??= item["quantity"];
            }
        }

        public static IResult Json(JToken token, int status = 200) =>
            Results.Content(token.ToString(Formatting.None), "application/json", Encoding.UTF8, status);

        public static IResult Error(int status, string message) => Json(new JObject { ["message"] = message }, status);

        public static async Task<JToken> Body(HttpRequest request)
        {
            var text = await new StreamReader(request.Body).ReadToEndAsync();
            return string.IsNullOrWhiteSpace(text) ? null : JToken.Parse(text);
        }

        public static JObject User(HttpContext context) => (JObject)context.Items["user"];

        public static JObject Applicator(HttpContext context) => Find("applicators", "userId", User(context)["sub"]);

        public static double Number(string text) =>
            double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d
            : double.TryParse(text?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;

        /// <summary>Values of indexed query keys such as "uniqueIds[0]" or "request[1].FieldUUID".</summary>
        public static List<string> Indexed(HttpRequest request, string prefix, string suffix = "")
        {
            var list = new List<string>();
            for (var i = 0; request.Query.TryGetValue($"{prefix}[{i}]{suffix}", out var v); i++)
            {
                list.Add(v.ToString());
            }
            return list;
        }

        /// <summary>A PaginationResponseModel of the items; pageSize 0 or missing means one page of all.</summary>
        public static IResult Paged(HttpRequest request, IEnumerable<JToken> items)
        {
            var all = items.ToList();
            var size = (int)Number(request.Query["pageSize"]);
            var number = Math.Max(1, (int)Number(request.Query["pageNumber"]));
            var pages = size <= 0 ? 1 : Math.Max(1, (all.Count + size - 1) / size);
            var data = size <= 0 ? all : all.Skip((number - 1) * size).Take(size).ToList();
            string Link(int page) => page < 1 || page > pages ? null
                : $"{request.Path.Value.TrimStart('/')}?pageSize={size}&pageNumber={page}";
            return Json(new JObject
            {
                ["metaResponseData"] = new JObject { ["totalPages"] = pages },
                ["linksMetaData"] = new JObject
                {
                    ["prev"] = Link(number - 1), ["next"] = Link(number + 1), ["last"] = Link(pages), ["self"] = Link(number), ["first"] = Link(1)
                },
                ["data"] = new JArray(data)
            });
        }

        /// <summary>Applies a JSON-patch array ({op, path, value}) to the object; paths match property names in any case.</summary>
        public static void Patch(JObject target, JToken patches)
        {
            foreach (var p in patches ?? new JArray())
            {
                var names = p["path"].ToString().Trim('/').Split('/');
                var parent = target;
                foreach (var name in names.Take(names.Length - 1))
                {
                    parent = (JObject)parent.GetValue(name, StringComparison.OrdinalIgnoreCase);
                }
                var existing = parent.Properties().FirstOrDefault(x => string.Equals(x.Name, names[^1], StringComparison.OrdinalIgnoreCase));
                var key = existing?.Name ?? char.ToLowerInvariant(names[^1][0]) + names[^1][1..];
                if (string.Equals(p["op"]?.ToString(), "remove", StringComparison.OrdinalIgnoreCase))
                {
                    parent[key] = null;
                }
                else
                {
                    parent[key] = p["value"]?.DeepClone();
                }
            }
        }

        public static void Merge(JObject target, JToken source) =>
            target.Merge(source, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, PropertyNameComparison = StringComparison.OrdinalIgnoreCase });

        public static Task Publish(string topic, JToken payload) =>
            Broker.InjectApplicationMessage(new InjectedMqttApplicationMessage(
                new MqttApplicationMessageBuilder().WithTopic(topic).WithPayload(payload.ToString(Formatting.None)).Build())
            {
                SenderClientId = "ApplyServer"
            });

        /// <summary>An address on this server that reads or writes one stored file until it expires.</summary>
        public static string SignedUrl(string key)
        {
            var expires = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds();
            return $"{BaseUrl}files/{Uri.EscapeDataString(key)}?expires={expires}&signature={Sign(key, expires.ToString())}";
        }

        public static string Sign(string key, string expires) =>
            Convert.ToHexString(HMACSHA256.HashData(SigningKey, Encoding.UTF8.GetBytes(key + "|" + expires)));
    }
}
