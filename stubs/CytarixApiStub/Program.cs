// Stands in for the CYTARIX API server: a small in-memory replacement, answering the client's {controller}/{action}?query requests, for a server not available here.
using System.Text.Json;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
if (string.IsNullOrEmpty(builder.Configuration["urls"]))
{
    builder.WebHost.UseUrls("http://127.0.0.1:5090");
}

var app = builder.Build();

// JSON objects kept per controller, in the order they were created. Property names are matched
// without regard to case, so "ID" sent by one caller is found as "id" by another.
var store = new Dictionary<string, List<JsonObject>>(StringComparer.OrdinalIgnoreCase);
var nodeOptions = new JsonNodeOptions { PropertyNameCaseInsensitive = true };

// Billing controllers whose client lists read a plain JSON array rather than a page.
var arrayListControllers = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
{
    "Invoice", "Subscription", "Price", "Product", "Card", "PaymentIntent", "PaymentMethod", "Plan"
};

app.Map("{controller}/{action}", async (HttpContext http, string controller, string action) =>
{
    var request = http.Request;
    var text = await new StreamReader(request.Body).ReadToEndAsync();
    JsonNode body;
    try
    {
        body = string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text, nodeOptions);
    }
    catch (JsonException)
    {
        return Results.Text("Request body is not valid JSON.", "text/plain", statusCode: 400);
    }

    string id = request.Query["id"];
    lock (store)
    {
        if (!store.TryGetValue(controller, out var items))
        {
            items = new List<JsonObject>();
            store[controller] = items;
        }

        JsonObject Find(string key) => string.IsNullOrEmpty(key)
            ? null
            : items.FirstOrDefault(o => string.Equals(o["id"]?.ToString(), key, StringComparison.OrdinalIgnoreCase));

        if (HttpMethods.IsPost(request.Method) && action.StartsWith("Create", StringComparison.OrdinalIgnoreCase))
        {
            if (body == null)
            {
                return Results.Text("Request body is empty.", "text/plain", statusCode: 400);
            }

            if (body is JsonObject created)
            {
                if (string.IsNullOrEmpty(created["id"]?.ToString()))
                {
                    created["id"] = Guid.NewGuid().ToString();
                }

                items.Remove(Find(created["id"].ToString()));
                items.Add(created);
            }

            return Json(body);
        }

        if (HttpMethods.IsPut(request.Method) && action.Equals("Update", StringComparison.OrdinalIgnoreCase))
        {
            if (body is not JsonObject updated)
            {
                return Results.Text("Request body is empty or not an object.", "text/plain", statusCode: 400);
            }

            var key = string.IsNullOrEmpty(id) ? updated["id"]?.ToString() : id;
            var existing = Find(key);
            if (existing == null)
            {
                return Results.NotFound();
            }

            updated["id"] = existing["id"].ToString();
            items[items.IndexOf(existing)] = updated;
            return Json(updated);
        }

        if (HttpMethods.IsDelete(request.Method))
        {
            var deleted = Find(id);
            if (deleted == null)
            {
                return Results.NotFound();
            }

            items.Remove(deleted);
            return Json(deleted);
        }

        if (HttpMethods.IsGet(request.Method) && (action.Equals("List", StringComparison.OrdinalIgnoreCase) || action.Equals("Search", StringComparison.OrdinalIgnoreCase)))
        {
            string term = request.Query["searchTerm"];
            var found = items
                .Where(o => string.IsNullOrEmpty(term) || o.Any(p => p.Value is JsonValue v && v.ToString().Contains(term, StringComparison.OrdinalIgnoreCase)))
                .ToList();
            if (arrayListControllers.Contains(controller) && action.Equals("List", StringComparison.OrdinalIgnoreCase))
            {
                return Json(new JsonArray(found.Select(o => o.DeepClone()).ToArray()));
            }

            // The page has the shape PagedResult serialises to, with pages counted from 1.
            var page = int.TryParse(request.Query["startPage"], out var p) && p > 0 ? p : 1;
            var size = int.TryParse(request.Query["pageSize"], out var s) && s > 0 ? s : Math.Max(found.Count, 1);
            var first = (page - 1) * size;
            return Json(new JsonObject
            {
                ["currentPage"] = page,
                ["pageSize"] = size,
                ["pageCount"] = (int)Math.Ceiling((double)found.Count / size),
                ["rowCount"] = found.Count,
                ["firstRowIndex"] = first,
                ["lastRowIndex"] = Math.Min(page * size, found.Count),
                ["results"] = new JsonArray(found.Skip(first).Take(size).Select(o => o.DeepClone()).ToArray())
            });
        }

        // Any other action echoes what was sent, or answers the stored object the id names.
        var answer = (HttpMethods.IsPost(request.Method) || HttpMethods.IsPut(request.Method) ? body : null) ?? Find(id);
        return answer == null ? Results.NotFound() : Json(answer);
    }
});

app.Run();

static IResult Json(JsonNode node) => Results.Text(node.ToJsonString(), "application/json");
