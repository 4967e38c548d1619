// Stand-in for the location and map routes of the app's back end (applicator and user locations, crop chemistries and
// their locations, drift watch), written from the wrappers of 008 and 009.
using Newtonsoft.Json.Linq;
using static ApplyServer.Store;

namespace ApplyServer
{
    public static class MapRoutes
    {
        public static void Map(WebApplication app)
        {
            app.MapPost("/skyapplicatorlocation", async (HttpRequest r) =>
            {
                Arr("applicatorLocations").Add(await Body(r));
                return Results.Ok();
            });

            app.MapPost("/userlocations", async (HttpRequest r) =>
            {
                Arr("userLocations").Add(await Body(r));
                return Results.Ok();
            });

            // Breadcrumbs: the last 20 positions of each asked applicator.
            app.MapGet("/skyapplicatorlocation/applicators", (HttpRequest r) => Json(new JArray(Indexed(r, "ids").SelectMany(id =>
                All("applicatorLocations").Where(l => Same(l["applicatorId"], id)).OrderBy(l => (DateTime)l["createdAt"]).TakeLast(20)))));

            app.MapGet("/cropchemistrylocations/{companyId}", (HttpRequest r, string companyId) =>
                Paged(r, All("cropChemistryLocations").Where(l => Same(l["companyId"], companyId))));

            app.MapGet("/cropchemistry", (HttpRequest r) =>
            {
                var ids = Indexed(r, "uniqueIds");
                return Paged(r, All("cropChemistries").Where(x => ids.Count == 0 || ids.Any(i => Same(x["id"], i))));
            });

            // Drift-watch sites with any corner inside the asked box.
            app.MapGet("/dispatch-integrations/driftwatch", (HttpRequest r) =>
            {
                double n = Number(r.Query["north"]), e = Number(r.Query["east"]), s = Number(r.Query["south"]), w = Number(r.Query["west"]);
                return Paged(r, All("driftWatch").Where(d => d["coordinates"].Any(p =>
                    (double)p["latitude"] <= n && (double)p["latitude"] >= s && (double)p["longitude"] <= e && (double)p["longitude"] >= w)));
            });
        }
    }
}
