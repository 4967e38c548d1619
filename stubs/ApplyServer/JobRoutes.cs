// Stand-in for the job routes of the app's back end (blend jobs and tickets, job assignments, delivery tickets,
// line-item calculation, products, customers, geolocations, weather), written from the wrappers and services of 008.
using Newtonsoft.Json.Linq;
using static ApplyServer.Store;

namespace ApplyServer
{
    public static class JobRoutes
    {
        private static readonly string[] Statuses = { "Ready", "In Process", "On Hold", "Completed", "Out" };

        public static void Map(WebApplication app)
        {
            app.MapGet("/dispatchpriorities", () => Json(Arr("dispatchPriorities")));

            // Sky: the jobs whose assignment names the caller's applicator.
            app.MapGet("/blendjobs/applicator", (HttpContext c) =>
            {
                var id = Applicator(c)?["id"];
                return Paged(c.Request, BlendFields().Where(x => x.F["dispatchJobStatus"]?.ToString() != "Completed")
                    .Select(x => Job(x.T, x.F)).Where(j => j["assignment"] is JObject a && (Same((a["primary"] as JObject)?["id"], id) || a["secondary"].Any(s => Same(s["id"], id)))));
            });

            // Legacy: the blend fields assigned to the caller's device (user id), in the asked statuses.
            app.MapGet("/blendjobs/user", (HttpContext c) =>
            {
                var wanted = Indexed(c.Request, "jobStatuses").Select(s => s.Replace("InProcess", "In Process").Replace("OnHold", "On Hold")).ToList();
                return Paged(c.Request, BlendFields().Where(x => Same(x.F["assignedDeviceGuid"], User(c)["sub"]) && wanted.Contains(x.F["dispatchJobStatus"]?.ToString() ?? "Ready"))
                    .Select(x => Job(x.T, x.F)));
            });

            app.MapPatch("/blendjobs/{uniqueId}", async (HttpRequest r, int uniqueId) =>
            {
                var (t, f) = BlendFields().FirstOrDefault(x => Same(x.F["uniqueId"], uniqueId));
                if (f == null)
                {
                    return Results.NotFound();
                }
                var body = (JObject)await Body(r);
                var status = body["jobStatus"];
                body.Remove("jobStatus");
                Merge(f, body);
                f["dispatchJobStatus"] = status?.Type == JTokenType.Integer ? Statuses[(int)status] : status?.ToString().Replace("InProcess", "In Process").Replace("OnHold", "On Hold").Replace("Complete", "Completed");
                return Json(Job(t, f));
            });

            app.MapGet("/blendtickets/{ticketNumber}", (int ticketNumber) => Find("blendTickets", "ticketNumber", ticketNumber) is { } t ? Json(t) : Results.NotFound());
            app.MapPatch("/blendtickets/{ticketNumber}", (HttpContext c, int ticketNumber) => UpdateTicket(c, ticketNumber, null));
            app.MapPatch("/blendtickets/multifield/{ticketNumber}/{fieldId}", (HttpContext c, int ticketNumber, string fieldId) => UpdateTicket(c, ticketNumber, fieldId));

            app.MapPatch("/blendfields/{uniqueId}", async (HttpRequest r, int uniqueId) =>
            {
                var (t, f) = BlendFields().FirstOrDefault(x => Same(x.F["uniqueId"], uniqueId));
                if (f == null)
                {
                    return Results.NotFound();
                }
                Patch(f, await Body(r));
                return Json(f);
            });

            app.MapGet("/blendfields/{uniqueId}/attachments", (int uniqueId) =>
                BlendFields().FirstOrDefault(x => Same(x.F["uniqueId"], uniqueId)).F is { } f
                    ? Json(new JArray((f["attachments"] ?? new JArray()).Select(a => new JObject { ["name"] = a["name"], ["url"] = SignedUrl(a["key"].ToString()) })))
                    : Results.NotFound());

            // Quantity = rate x acres, or rate = quantity / acres when the quantity (the app's blended amount) was given.
            app.MapPatch("/blendlineitemcalculations", async (HttpRequest r) =>
            {
                var acres = Number(r.Query["jobAcres"]);
                var byQuantity = r.Query["calculateBy"].ToString() is "Quantity" or "Total";
                var items = (JArray)await Body(r);
                foreach (var item in items)
                {
                    double rate = (double?)item["ratePerQuantityUnit"] ?? 0, quantity = (double?)item["quantity"] ?? 0, blended = (double?)item["blendedAmount"] ?? 0;
                    if (byQuantity)
                    {
                        quantity = blended > 0 ? blended : quantity;
                        rate = acres > 0 ? quantity / acres : 0;
                    }
                    else
                    {
                        quantity = rate * acres;
                    }
                    item["quantity"] = Math.Round(quantity, 4);
                    item["ratePerQuantityUnit"] = Math.Round(rate, 4);
                    item["blendedAmount"] = item["quantity"];
                    item["extension"] = Math.Round(quantity * ((double?)item["pricePerUnit"] ?? 0), 2);
                }
                return Json(items);
            });

            app.MapGet("/jobassignments/{id}", (string id) => Find("jobAssignments", "jobAssignmentId", id) is { } a ? Json(Assignment(a)) : Results.NotFound());

            app.MapPatch("/jobassignments/{id}", async (HttpRequest r, string id) =>
                await ChangeAssignment(id, async a => Patch(a, await Body(r))));

            app.MapPost("/jobassignments/{id}/applicator/updateprimary", async (HttpRequest r, string id) =>
            {
                var body = await Body(r);
                var newPrimary = (body?["ApplicatorUUID"] ?? body?["applicatorId"])?.ToString();
                return await ChangeAssignment(id, a =>
                {
                    var secondary = (JArray)a["secondaryIds"];
                    secondary.Where(s => Same(s, newPrimary)).ToList().ForEach(s => s.Remove());
                    if (a["primaryId"]?.Type is JTokenType.String)
                    {
                        secondary.Add(a["primaryId"]);
                    }
                    a["primaryId"] = newPrimary;
                    return Task.CompletedTask;
                });
            });

            // GET answers the assignment id of a ticket's field; DELETE takes an applicator off an assignment.
            app.MapGet("/assignedapplicators/{ticketNumber}/{fieldUuid}", (int ticketNumber, string fieldUuid) =>
            {
                var (t, f) = BlendFields().FirstOrDefault(x => Same(x.T["ticketNumber"], ticketNumber) && Same(x.F["field"]?["uuid"], fieldUuid));
                var a = f == null ? null : Find("jobAssignments", "jobId", f["uniqueId"]);
                return a == null ? Results.NotFound() : Json(a["jobAssignmentId"]);
            });

            app.MapDelete("/assignedapplicators/{id}/{applicatorId}", (string id, string applicatorId) => ChangeAssignment(id, a =>
            {
                var secondary = (JArray)a["secondaryIds"];
                secondary.Where(s => Same(s, applicatorId)).ToList().ForEach(s => s.Remove());
                if (Same(a["primaryId"], applicatorId))
                {
                    a["primaryId"] = secondary.FirstOrDefault();
                    secondary.FirstOrDefault()?.Remove();
                }
                return Task.CompletedTask;
            }));

            app.MapGet("/deliverytickets/byuser/{userId}", (HttpRequest r, string userId) => Paged(r,
                All("deliveryTickets").Where(d => Same(d["assignedDispatchDeviceGuid"], userId) && d["jobStatus"]?.ToString() != "Completed" && d["voided"]?.Value<bool>() != true)));

            app.MapGet("/deliverytickets/{id}", (string id) => Find("deliveryTickets", "uuid", id) is { } d ? Json(d) : Results.NotFound());

            app.MapPut("/deliverytickets/{id}", async (HttpRequest r, string id) =>
            {
                var d = Find("deliveryTickets", "uuid", id);
                if (d == null)
                {
                    return Results.NotFound();
                }
                var body = (JObject)await Body(r);
                body["uuid"] = d["uuid"];
                d.Replace(body);
                return Json(body);
            });

            app.MapPatch("/deliverytickets/{id}", async (HttpRequest r, string id, string checkForLoadedTickets) =>
            {
                var d = Find("deliveryTickets", "uuid", id);
                if (d == null)
                {
                    return Results.NotFound();
                }
                if (checkForLoadedTickets == "True" && d["loaded"]?.Value<bool>() == true)
                {
                    return Error(400, $"Delivery ticket {d["number"]} is loaded.");
                }
                Patch(d, await Body(r));
                return Json(d);
            });

            app.MapPost("/deliverytickets/{id}/lock", (HttpContext c, string id) =>
            {
                var d = Find("deliveryTickets", "uuid", id);
                if (d == null)
                {
                    return Results.NotFound();
                }
                var name = User(c)["name"].ToString();
                if (d["isLocked"]?.Value<bool>() == true && !Same(d["lockedBy"], name))
                {
                    return Error(409, $"Delivery ticket {d["number"]} is locked by {d["lockedBy"]}.");
                }
                d["isLocked"] = true;
                d["lockedBy"] = name;
                return Json(d);
            });

            app.MapGet("/customers/{id}", (string id) => Find("customers", "id", id) is { } cu ? Json(cu) : Results.NotFound());
            app.MapGet("/customers/{id}/contacts", (string id) => Find("customers", "id", id) is { } cu ? Json(cu["contacts"]) : Results.NotFound());

            app.MapGet("/geolocations", (HttpRequest r) =>
            {
                var found = new JArray();
                for (var i = 0; r.Query.ContainsKey($"request[{i}].FieldUUID") || r.Query.ContainsKey($"request[{i}].CustomerId"); i++)
                {
                    string fieldUuid = r.Query[$"request[{i}].FieldUUID"], customerId = r.Query[$"request[{i}].CustomerId"];
                    if (Find("fields", "uuid", fieldUuid) is { } f)
                    {
                        found.Add(new JObject
                        {
                            ["fieldUUID"] = f["uuid"], ["CustomerId"] = f["customer"]?["id"], ["locationId"] = f["locationId"], ["wkt"] = f["wkt"], ["center"] = f["center"],
                            ["topLeft"] = f["topLeft"], ["bottomRight"] = f["bottomRight"], ["entrances"] = f["entrances"], ["fromEntity"] = 0
                        });
                    }
                    else if (Find("customers", "id", customerId) is { } cu)
                    {
                        found.Add(new JObject
                        {
                            ["CustomerId"] = cu["id"], ["locationId"] = cu["locationId"], ["shipToAddress"] = $"{cu["address1"]}, {cu["city"]}, {cu["state"]} {cu["zip"]}",
                            ["center"] = cu["location"], ["fromEntity"] = 2
                        });
                    }
                }
                return found.Count > 0 ? Json(found) : Results.NotFound();
            });

            // Weather worked out from the place and the hour (no weather service here).
            app.MapGet("/weather/{latitude}/{longitude}", (string latitude, string longitude) =>
            {
                double lat = Number(latitude), lon = Number(longitude), hour = DateTime.UtcNow.Hour + lon / 15;
                return Json(new JObject
                {
                    ["temperature"] = (int)Math.Round(75 - Math.Abs(lat - 30) + 12 * Math.Sin((hour - 9) * Math.PI / 12)),
                    ["windSpeed"] = (int)Math.Round(4 + 8 * Math.Abs(Math.Sin(lat * lon + DateTime.UtcNow.Hour))),
                    ["windDirection"] = new[] { "N", "NE", "E", "SE", "S", "SW", "W", "NW" }[(int)Math.Abs(lat * 7 + lon * 3 + DateTime.UtcNow.Hour) % 8],
                    ["humidity"] = (int)Math.Round(55 + 30 * Math.Cos((hour - 4) * Math.PI / 12))
                });
            });

            app.MapGet("/products", () => Json(new JArray(Stock().Select(Entity))));
            app.MapGet("/products/fromlist", (HttpRequest r) =>
            {
                var ids = Indexed(r, "request", ".ProductId");
                var departments = Indexed(r, "request", ".DepartmentId");
                return Json(new JArray(Stock().Where(p => ids.Select((id, i) => Same(p["productId"], id) && (departments[i] == "" || Same(p["departmentId"], departments[i]))).Any(b => b))));
            });
            app.MapGet("/products/{productId}", (string productId) => Json(new JArray(Stock().Where(p => Same(p["productId"], productId)))));
            app.MapGet("/products/{productId}/{departmentId}", (string productId, string departmentId) =>
                Stock().FirstOrDefault(p => Same(p["productId"], productId) && Same(p["departmentId"], departmentId)) is { } p ? Json(Entity(p)) : Results.NotFound());
            app.MapGet("/products/{text}/{searchType}/{includeStored}", (string text, string searchType) =>
            {
                bool Match(JToken v) => searchType switch
                {
                    "ExactMatch" => Same(v, text),
                    "StartsWith" => v.ToString().StartsWith(text, StringComparison.OrdinalIgnoreCase),
                    _ => v.ToString().Contains(text, StringComparison.OrdinalIgnoreCase)
                };
                return Json(new JArray(Stock().Where(p => Match(p["productName"]) || Match(p["productId"]))));
            });
        }

        private static IEnumerable<(JObject T, JObject F)> BlendFields() =>
            All("blendTickets").SelectMany(t => t["blendFields"].Cast<JObject>().Select(f => (t, f)));

        /// <summary>BlendJobResponseModel of one field of a blend ticket.</summary>
        private static JObject Job(JObject t, JObject f)
        {
            var field = f["field"];
            var customer = f["customer"] ?? t["blendSplits"]?.FirstOrDefault()?["customer"];
            var a = Find("jobAssignments", "jobId", f["uniqueId"]);
            var device = Find("users", "sub", f["assignedDeviceGuid"]);
            return new JObject
            {
                ["id"] = f["uniqueId"], ["ticketNumber"] = t["ticketNumber"], ["orderedDate"] = t["orderedDate"], ["customerFirstName"] = customer?["firstName"],
                ["customerLastName"] = customer?["lastName"], ["customerId"] = customer?["id"], ["fieldDescription"] = field?["description"], ["fieldId"] = field?["id"],
                ["fieldUUID"] = field?["uuid"], ["area"] = field?["area"], ["areaUnitOfMeasure"] = "Acres", ["cropName"] = t["cropName"], ["typeOfWork"] = f["typeOfWork"],
                ["cropChemistry"] = t["cropChemistryType"], ["requestedDate"] = f["requestedDate"], ["jobStatus"] = f["dispatchJobStatus"],
                ["assignedTo"] = a == null ? device?["name"] : Find("applicators", "id", a["primaryId"])?["alias"], ["blendTicketUUID"] = t["blendTicketUUID"],
                ["ticketLocation"] = t["ticketLocation"], ["ticketLocationId"] = t["locationId"], ["applicatorComment"] = t["applicatorComment"],
                ["additionalComment"] = t["additionalComment"], ["dispatchJobOrderNumber"] = f["dispatchJobOrderNumber"], ["dispatchPriorityNumber"] = f["dispatchPriorityNumber"],
                ["dispatchPriorityName"] = f["dispatchPriorityName"], ["shipToAddress"] = f["shipToAddress"], ["isLocked"] = f["isLocked"] ?? t["isLocked"],
                ["assignment"] = a == null ? null : Assignment(a)
            };
        }

        /// <summary>JobAssignmentModel of a stored assignment, its applicators filled in.</summary>
        private static JObject Assignment(JObject a)
        {
            JObject Applicator(JToken id) => Find("applicators", "id", id) is { } x ? new JObject { ["id"] = x["id"], ["name"] = x["alias"], ["alias"] = x["alias"], ["icon"] = x["icon"] } : null;
            var job = BlendFields().FirstOrDefault(x => Same(x.F["uniqueId"], a["jobId"])).F;
            return new JObject
            {
                ["jobAssignmentId"] = a["jobAssignmentId"], ["jobId"] = a["jobId"], ["parentTicketId"] = a["parentTicketId"],
                ["isCompleted"] = job?["dispatchJobStatus"]?.ToString() == "Completed", ["jobStatus"] = Math.Max(0, Array.IndexOf(Statuses, job?["dispatchJobStatus"]?.ToString() ?? "Ready")),
                ["meetingPoint"] = a["meetingPoint"], ["primary"] = Applicator(a["primaryId"]), ["secondary"] = new JArray(a["secondaryIds"].Select(Applicator).Where(x => x != null))
            };
        }

        /// <summary>Changes an assignment and tells every user on it, before or after, on "{userId}|JobAssignment".</summary>
        private static async Task<IResult> ChangeAssignment(string id, Func<JObject, Task> change)
        {
            var a = Find("jobAssignments", "jobAssignmentId", id);
            if (a == null)
            {
                return Results.NotFound();
            }
            IEnumerable<JToken> Users() => a["secondaryIds"].Append(a["primaryId"]).Select(x => Find("applicators", "id", x)?["userId"]).Where(x => x != null).ToList();
            var users = Users();
            await change(a);
            foreach (var user in users.Concat(Users()).Select(x => x.ToString()).Distinct())
            {
                await Publish($"{user}|JobAssignment", new JArray($"/jobassignments/{a["jobAssignmentId"]}", $"/blendjobs/{a["jobId"]}"));
            }
            return Json(Assignment(a));
        }

        /// <summary>
        /// Stores a blend ticket sent by the app. A field newly completed is answered 202 and confirmed a moment later
        /// on "{companyId}|BlendTicket|Update|{ticketNumber}"; any other update is answered 200.
        /// </summary>
        private static async Task<IResult> UpdateTicket(HttpContext c, int ticketNumber, string completedFieldId)
        {
            var t = Find("blendTickets", "ticketNumber", ticketNumber);
            if (t == null)
            {
                return Results.NotFound();
            }
            var done = t["blendFields"].Where(f => f["dispatchJobStatus"]?.ToString() == "Completed").Select(f => f["uniqueId"].ToString()).ToList();
            var body = (JObject)await Body(c.Request);
            var fields = body["blendFields"] ?? new JArray();
            body.Remove("blendFields");
            body.Remove("ticketNumber");
            Merge(t, body);
            foreach (var f in fields)
            {
                if (t["blendFields"].FirstOrDefault(x => Same(x["uniqueId"], f["uniqueId"])) is JObject stored)
                {
                    f["field"]?.Parent.Remove();
                    Merge(stored, f);
                }
            }
            var completed = t["blendFields"].FirstOrDefault(f => f["dispatchJobStatus"]?.ToString() == "Completed" && !done.Contains(f["uniqueId"].ToString()));
            if (completed == null)
            {
                return Json(t);
            }
            var topic = $"{User(c)["drameniaCompanyId"]}|BlendTicket|Update|{ticketNumber}";
            var message = new JObject
            {
                ["isSuccess"] = true, ["message"] = $"Blend ticket {ticketNumber} updated.", ["errorMessage"] = null,
                ["request"] = new JObject { ["blendTicket"] = t.DeepClone(), ["completedFieldId"] = completedFieldId ?? completed["field"]?["uuid"] }
            };
            _ = Task.Run(async () =>
            {
                await Task.Delay(1000);
                await Publish(topic, message);
            });
            return Json(t, 202);
        }

        /// <summary>ProductModel rows: every product at every ship-from location that stocks it.</summary>
        private static IEnumerable<JObject> Stock() => All("products").SelectMany(p => p["stock"].Select(s =>
        {
            var row = (JObject)p.DeepClone();
            var location = Find("locations", "locationId", s["locationId"]);
            row.Remove("stock");
            row["location"] = location;
            row["locationId"] = location["locationId"];
            row["locationName"] = location["name"];
            row["amountOnHand"] = s["amountOnHand"];
            return row;
        }));

        /// <summary>A product row in the app's ProductEntity names, as the "products" and "products/{id}/{department}" callers read it.</summary>
        private static JObject Entity(JObject p) => new()
        {
            ["guid"] = p["uuid"], ["id"] = p["productId"], ["name"] = p["productName"], ["inventoryUnit"] = p["inventoryUnits"], ["packageUnit"] = p["packageUnits"],
            ["ratingUnit"] = p["rateUnit"], ["blendingUnit"] = p["blendUnit"], ["isFederallyRestricted"] = p["federallyRestricted"],
            ["recommendedRatePerAcre"] = p["recommendedRatePerAcre"], ["density"] = p["density"], ["product"] = p, ["departmentCategory"] = p["departmentCategory"],
            ["locationName"] = p["locationName"], ["locationId"] = p["locationId"], ["departmentId"] = p["departmentId"]
        };
    }
}
