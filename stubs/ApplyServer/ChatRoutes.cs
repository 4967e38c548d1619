// Stand-in for the chat routes of the app's back end (threads by module, messages, read marks, pre-signed
// attachment addresses), written from the wrappers and services of 005 and 006.
using Newtonsoft.Json.Linq;
using static ApplyServer.Store;

namespace ApplyServer
{
    public static class ChatRoutes
    {
        public static void Map(WebApplication app)
        {
            app.MapGet("/chatmessage/bymodule/{module}", (HttpContext c, string module, bool includeMessages = true, bool includeThreadsWithNoMessages = true) =>
                Json(new JArray(All("chatThreads")
                    .Where(t => Same(t["module"], module) && t["participants"].Any(p => Same(p["userId"], User(c)["sub"])) && (includeThreadsWithNoMessages || t["messages"].Any()))
                    .Select(t =>
                    {
                        var copy = (JObject)t.DeepClone();
                        if (!includeMessages)
                        {
                            copy["messages"] = new JArray();
                        }
                        return copy;
                    }))));

            app.MapGet("/chatmessage/{id}", (string id) => Find("chatThreads", "id", id) is { } t ? Json(t) : Results.NotFound());

            // A thread with the same module, ticket, field and participants is reused rather than made twice.
            app.MapPut("/chatmessage/create", async (HttpContext c) =>
            {
                var thread = (JObject)await Body(c.Request);
                string Meta(JToken t, string key) => t["metadatas"]?.FirstOrDefault(m => Same(m["key"], key))?["value"]?.ToString();
                string People(JToken t) => string.Join(",", t["participants"].Select(p => p["userId"].ToString().ToLowerInvariant()).OrderBy(x => x));
                var existing = All("chatThreads").FirstOrDefault(t => Same(t["module"], thread["module"]) && Meta(t, "TicketNumber") == Meta(thread, "TicketNumber")
                    && Meta(t, "FieldUuid") == Meta(thread, "FieldUuid") && People(t) == People(thread));
                if (existing != null)
                {
                    return Json(existing);
                }
                var id = Guid.NewGuid().ToString();
                thread["id"] = id;
                thread["createdAt"] = DateTime.UtcNow;
                thread["createdBy"] = User(c)["sub"];
                thread["messages"] = new JArray();
                foreach (var item in thread["participants"].Concat(thread["metadatas"] ?? new JArray()))
                {
                    item["id"] = Guid.NewGuid().ToString();
                    item["messageThreadId"] = id;
                    item["createdAt"] = DateTime.UtcNow;
                    item["createdBy"] = User(c)["sub"];
                }
                Arr("chatThreads").Add(thread);
                return Json(thread);
            });

            app.MapPost("/chatmessage/{id}/send", async (HttpContext c, string id) =>
            {
                var thread = Find("chatThreads", "id", id);
                if (thread == null)
                {
                    return Results.NotFound();
                }
                var message = (JObject)await Body(c.Request);
                message["id"] = Guid.NewGuid().ToString();
                message["messageThreadId"] = id;
                message["createdAt"] = DateTime.UtcNow;
                message["createdBy"] = User(c)["sub"];
                // The app's message model sends a default sentAt and a null source.
                if ((message["sentAt"]?.ToObject<DateTimeOffset?>()?.Year ?? 1) <= 1)
                {
                    message["sentAt"] = DateTimeOffset.UtcNow;
                }
                if (string.IsNullOrEmpty(message.Value<string>("source")))
                {
                    message["source"] = "apply";
                }
                foreach (var attachment in message["attachments"] ?? new JArray())
                {
                    attachment["id"] = Guid.NewGuid().ToString();
                }
                ((JArray)thread["messages"]).Add(message);
                return Json(true);
            });

            app.MapPost("/chatmessage/presignedputurls/{module}/{id}", async (HttpRequest r, string module, Guid id) =>
                Json(new JArray((await Body(r)).Select(request =>
                {
                    var key = $"{module}-{id:N}-{Guid.NewGuid():N}";
                    return new JObject { ["key"] = key, ["url"] = SignedUrl(key), ["request"] = request };
                }))));

            app.MapGet("/chatmessage/presignedgeturl/{attachmentId}", (string attachmentId) =>
                All("chatThreads").SelectMany(t => t["messages"]).SelectMany(m => m["attachments"] ?? new JArray()).FirstOrDefault(a => Same(a["id"], attachmentId)) is { } a
                    ? Json(SignedUrl(a["key"].ToString()))
                    : Results.NotFound());

            app.MapPatch("/chatmessage/updatelastread/{participantId}", async (HttpRequest r, string participantId) =>
            {
                var participant = All("chatThreads").SelectMany(t => t["participants"]).OfType<JObject>().FirstOrDefault(p => Same(p["id"], participantId));
                if (participant == null)
                {
                    return Results.NotFound();
                }
                Patch(participant, await Body(r));
                return Json(participant);
            });
        }
    }
}
