// Stand-in for the hosted customer-service site, which cannot be had on these machines. One small
// HTTPS server on localhost:443 that serves what the toolbox calls: the SOAP operations Create,
// GetMetaData, GetValuesForNamedID and QueryCSV (with the WS-Security UsernameToken checked),
// WebDAV under /dav, the CP set_cookie pages, and /cc/NAME/METHOD, which runs an uploaded controller
// with php-cli. Its data (user, lists, custom fields, PHP classes) is read from site.json; accounts
// are kept in memory and WebDAV files in a folder of its own.
using System.Diagnostics;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Xml.Linq;

// Reads site.json at start, seeds the account list with one account for its user, empties the
// WebDAV folder, then maps the endpoints and serves until stopped. The SOAP endpoint checks the
// UsernameToken and dispatches on the local name of the first element in the Body; a SiteFault
// thrown by a helper becomes a SOAP Fault with status 500. WebDAV and the cookie pages take HTTP
// Basic with the same user and password. /cc answers only once a location cookie starting with
// "development" is sent, and the cookie pages set that cookie. For /cc, a generated bootstrap
// declares the controller base class and the PHP classes from site.json, then requires the
// uploaded controller and calls the named method on it.
string here = Directory.GetCurrentDirectory();
JsonElement data = JsonDocument.Parse(File.ReadAllText(Path.Combine(here, "site.json"))).RootElement;
string user = data.GetProperty("user").GetString(), password = data.GetProperty("password").GetString();
List<Dictionary<string, string>> accounts = new() { new() { ["ID"] = "1", ["Login"] = user, ["DisplayName"] = user, ["Name.First"] = user, ["Name.Last"] = "", ["Profile"] = "1", ["StaffGroup"] = "100" } };
string davRoot = Path.Combine(Path.GetTempPath(), "site-stand-in-dav");
if (Directory.Exists(davRoot)) Directory.Delete(davRoot, true);
Directory.CreateDirectory(Path.Combine(davRoot, "cp", "customer", "development", "controllers"));

XNamespace soapNs = "http://schemas.xmlsoap.org/soap/envelope/", xsi = "http://www.w3.org/2001/XMLSchema-instance";
XNamespace msgNs = "urn:messages.ws.rightnow.com/v1_3", baseNs = "urn:base.ws.rightnow.com/v1_3", objNs = "urn:objects.ws.rightnow.com/v1_3";
XNamespace genNs = "urn:generic.ws.rightnow.com/v1_3", metaNs = "urn:metadata.ws.rightnow.com/v1_3", davNs = "DAV:";

var builder = WebApplication.CreateBuilder();
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var certificate = X509Certificate2.CreateFromPemFile(Path.Combine(here, "site.crt"), Path.Combine(here, "site.key"));
builder.WebHost.ConfigureKestrel(k => k.ListenLocalhost(443, o => o.UseHttps(certificate)));
var app = builder.Build();

app.MapPost("/services/soap/connect/soap", async (HttpContext context) =>
{
    XDocument request = await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, default);
    XElement token = request.Descendants().FirstOrDefault(e => e.Name.LocalName == "UsernameToken");
    if (Child(token, "Username")?.Value != user || Child(token, "Password")?.Value != password)
        return Fault("Access Denied: the user name or password is not valid.");
    XElement operation = request.Root.Element(soapNs + "Body").Elements().First();
    try
    {
        return operation.Name.LocalName switch
        {
            "Create" => Answer(new XElement(msgNs + "CreateResponse", new XElement(msgNs + "RNObjectsResult",
                operation.Elements().Where(e => e.Name.LocalName == "RNObjects").ToList().Select(o => new XElement(msgNs + "RNObjects",
                    new XAttribute(XNamespace.Xmlns + "o", objNs), new XAttribute(xsi + "type", "o:Account"),
                    new XElement(baseNs + "ID", new XAttribute("id", CreateAccount(o)))))))),
            "GetMetaData" => Answer(new XElement(msgNs + "GetMetaDataResponse", MetaData())),
            "GetValuesForNamedID" => Answer(new XElement(msgNs + "GetValuesForNamedIDResponse",
                NamedValues(Child(operation, "FieldName")?.Value).Select(v => new XElement(msgNs + "Entry",
                    new XElement(baseNs + "ID", new XAttribute("id", v.GetProperty("id").GetInt64())), new XElement(baseNs + "Name", v.GetProperty("name").GetString()))))),
            "QueryCSV" => Answer(QueryCSV(Child(operation, "Query")?.Value ?? "", int.Parse(Child(operation, "PageSize")?.Value ?? "10000"))),
            _ => Fault("Unsupported operation: " + operation.Name.LocalName)
        };
    }
    catch (SiteFault fault)
    {
        return Fault(fault.Message);
    }
});

app.MapMethods("/dav/{**path}", new[] { "PROPFIND", "PUT", "DELETE", "GET" }, async (HttpContext context, string path) =>
{
    if (!Authorized(context)) return Challenge(context);
    string local = Path.Combine(davRoot, path ?? "");
    switch (context.Request.Method)
    {
        case "PROPFIND":
            if (!Directory.Exists(local) && !File.Exists(local)) return Results.NotFound();
            var items = new List<string> { local };
            if (Directory.Exists(local) && context.Request.Headers["Depth"] != "0") items.AddRange(Directory.GetFileSystemEntries(local));
            var multistatus = new XElement(davNs + "multistatus", new XAttribute(XNamespace.Xmlns + "d", davNs), items.Select(item =>
            {
                bool folder = Directory.Exists(item);
                string href = "/dav/" + Path.GetRelativePath(davRoot, item).Replace('\\', '/').TrimStart('.') + (folder ? "/" : "");
                return new XElement(davNs + "response", new XElement(davNs + "href", href.Replace("//", "/")),
                    new XElement(davNs + "propstat",
                        new XElement(davNs + "prop", new XElement(davNs + "displayname", Path.GetFileName(item.TrimEnd('/'))),
                            new XElement(davNs + "resourcetype", folder ? new XElement(davNs + "collection") : null)),
                        new XElement(davNs + "status", "HTTP/1.1 200 OK")));
            }));
            return Results.Text(multistatus.ToString(), "application/xml; charset=utf-8", Encoding.UTF8, 207);
        case "PUT":
            if (!Directory.Exists(Path.GetDirectoryName(local))) return Results.Conflict();
            bool existed = File.Exists(local);
            using (var file = File.Create(local)) await context.Request.Body.CopyToAsync(file);
            return existed ? Results.NoContent() : Results.StatusCode(201);
        case "DELETE":
            if (File.Exists(local)) File.Delete(local);
            else if (Directory.Exists(local)) Directory.Delete(local, true);
            else return Results.NotFound();
            return Results.NoContent();
        default:
            return File.Exists(local) ? Results.File(File.ReadAllBytes(local), "application/octet-stream") : Results.NotFound();
    }
});

foreach (string cookiePage in new[] { "/ci/admin/set_cookie/development/default", "/ci/admin/overview/set_cookie/development/default" })
{
    app.MapGet(cookiePage, (HttpContext context) =>
    {
        if (!Authorized(context)) return Challenge(context);
        context.Response.Headers.Append("Set-Cookie", "location=development~" + Guid.NewGuid().ToString("N") + "; path=/");
        return Results.Text("Development mode is set for this browser.");
    });
}

app.MapGet("/cc/{name}/{method}", async (HttpContext context, string name, string method) =>
{
    if (!(context.Request.Cookies["location"] ?? "").StartsWith("development"))
        return Results.Text("The development cookie is not set.", statusCode: 403);
    string controller = Path.Combine(davRoot, "cp", "customer", "development", "controllers", name + ".php");
    if (!File.Exists(controller)) return Results.NotFound();
    string bootstrap = Path.GetTempFileName();
    File.WriteAllText(bootstrap, Bootstrap());
    try
    {
        var php = Process.Start(new ProcessStartInfo("php", new[] { bootstrap, controller, name, method }) { RedirectStandardOutput = true, RedirectStandardError = true });
        Task<string> output = php.StandardOutput.ReadToEndAsync(), errors = php.StandardError.ReadToEndAsync();
        await php.WaitForExitAsync();
        return php.ExitCode == 0 ? Results.Text(await output) : Results.Text(await output + await errors, statusCode: 500);
    }
    finally
    {
        File.Delete(bootstrap);
    }
});

app.Run();

bool Authorized(HttpContext context)
{
    string header = context.Request.Headers.Authorization.ToString();
    return header.StartsWith("Basic ") && Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))) == user + ":" + password;
}

IResult Challenge(HttpContext context)
{
    context.Response.Headers.WWWAuthenticate = "Basic realm=\"site\"";
    return Results.Text("Authorization required", statusCode: 401);
}

IResult Answer(XElement body, int statusCode = 200)
{
    var envelope = new XElement(soapNs + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", soapNs), new XElement(soapNs + "Body", body));
    return Results.Text(envelope.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8", Encoding.UTF8, statusCode);
}

IResult Fault(string message)
{
    return Answer(new XElement(soapNs + "Fault", new XElement("faultcode", "soapenv:Client"), new XElement("faultstring", message)), 500);
}

static XElement Child(XElement parent, string name) => parent?.Elements().FirstOrDefault(e => e.Name.LocalName == name);

IEnumerable<JsonElement> NamedValues(string fieldName)
{
    return fieldName switch
    {
        "Account.Profile" => data.GetProperty("profiles").EnumerateArray(),
        "Account.StaffGroup" => data.GetProperty("staffGroups").EnumerateArray(),
        "Account.Country" => data.GetProperty("countries").EnumerateArray(),
        _ => throw new SiteFault("Unknown named ID field: " + fieldName)
    };
}

bool Listed(string fieldName, string id) => id != null && NamedValues(fieldName).Any(v => v.GetProperty("id").GetInt64().ToString() == id);

string CreateAccount(XElement account)
{
    string IdOf(XElement namedId) => Child(namedId, "ID")?.Attribute("id")?.Value;
    // Only Account objects can be created here, whereas the site's Create operation also takes
    // other object types; any other xsi:type gives a fault.
    if (!(account.Attribute(xsi + "type")?.Value ?? "").EndsWith("Account")) throw new SiteFault("Only Account objects can be created here.");
    string login = Child(account, "Login")?.Value, first = Child(Child(account, "Name"), "First")?.Value, last = Child(Child(account, "Name"), "Last")?.Value;
    if (string.IsNullOrWhiteSpace(login)) throw new SiteFault("Account.Login is required.");
    if (accounts.Any(a => string.Equals(a["Login"], login, StringComparison.OrdinalIgnoreCase))) throw new SiteFault("Account.Login: an account with the login '" + login + "' already exists.");
    if (string.IsNullOrWhiteSpace(first) || string.IsNullOrWhiteSpace(last)) throw new SiteFault("Account.Name: the first and last name are required.");
    if (!Listed("Account.Profile", IdOf(Child(account, "Profile")))) throw new SiteFault("Account.Profile: a valid profile is required.");
    if (!Listed("Account.StaffGroup", IdOf(Child(account, "StaffGroup")))) throw new SiteFault("Account.StaffGroup: a valid staff group is required.");
    var stored = new Dictionary<string, string>
    {
        ["Login"] = login, ["Name.First"] = first, ["Name.Last"] = last, ["DisplayName"] = Child(account, "DisplayName")?.Value ?? "",
        ["Profile"] = IdOf(Child(account, "Profile")), ["StaffGroup"] = IdOf(Child(account, "StaffGroup"))
    };
    var fields = Child(account, "CustomFields")?.Elements().Where(e => e.Name.LocalName == "GenericFields")
        .SelectMany(package => Child(Child(package, "DataValue"), "ObjectValue")?.Elements().Where(e => e.Name.LocalName == "GenericFields") ?? Enumerable.Empty<XElement>());
    foreach (XElement field in fields ?? Enumerable.Empty<XElement>())
    {
        string name = field.Attribute("name")?.Value;
        JsonElement definition = data.GetProperty("accountCustomFields").EnumerateArray().FirstOrDefault(f => f.GetProperty("name").GetString() == name);
        if (definition.ValueKind == JsonValueKind.Undefined) throw new SiteFault("Account.CustomFields.c." + name + ": no such custom field.");
        XElement value = Child(field, "DataValue")?.Elements().FirstOrDefault();
        if (value == null) continue;
        string type = definition.GetProperty("type").GetString();
        bool fits = type switch
        {
            "STRING" => value.Name.LocalName == "StringValue",
            "INTEGER" => value.Name.LocalName == "IntegerValue" && int.TryParse(value.Value, out _),
            "BOOLEAN" => value.Name.LocalName == "BooleanValue" && (value.Value == "true" || value.Value == "false"),
            "DATE" => value.Name.LocalName == "DateValue" && DateTime.TryParseExact(value.Value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _),
            "DATETIME" => value.Name.LocalName == "DateTimeValue" && DateTime.TryParse(value.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out _),
            "NAMED_ID" => value.Name.LocalName == "NamedIDValue" && definition.GetProperty("values").EnumerateArray().Any(v => v.GetProperty("id").GetInt64().ToString() == IdOf(value)),
            "ID" => value.Name.LocalName == "IDValue" && long.TryParse(value.Attribute("id")?.Value, out _),
            _ => false
        };
        if (!fits) throw new SiteFault("Account.CustomFields.c." + name + ": the value is not a valid " + type + ".");
        stored["CustomFields.c." + name] = value.Attribute("id")?.Value ?? IdOf(value) ?? value.Value;
    }
    lock (accounts)
    {
        stored["ID"] = (accounts.Max(a => int.Parse(a["ID"])) + 1).ToString();
        accounts.Add(stored);
    }
    return stored["ID"];
}

IEnumerable<XElement> MetaData()
{
    XElement Class(string name, IEnumerable<XElement> attributes) => new XElement(msgNs + "MetaDataClass",
        new XElement(metaNs + "Name", new XElement(genNs + "Namespace", objNs.NamespaceName), new XElement(genNs + "TypeName", name)), attributes);
    XElement Attribute(string name, string type, string link = null) => new XElement(metaNs + "Attributes",
        new XElement(metaNs + "Name", name), new XElement(metaNs + "DataType", type), link == null ? null : new XElement(metaNs + "MetaDataLink", link));
    yield return Class("Account", new[] { Attribute("ID", "ID"), Attribute("Login", "STRING"), Attribute("DisplayName", "STRING"), Attribute("Name", "OBJECT"),
        Attribute("Profile", "NAMED_ID"), Attribute("StaffGroup", "NAMED_ID"), Attribute("Country", "NAMED_ID"), Attribute("CustomFields", "OBJECT", "AccountCustomFields") });
    yield return Class("AccountCustomFields", new[] { Attribute("c", "OBJECT", "AccountCustomFieldsc") });
    yield return Class("AccountCustomFieldsc", data.GetProperty("accountCustomFields").EnumerateArray().Select(f => Attribute(f.GetProperty("name").GetString(), f.GetProperty("type").GetString())));
}

XElement QueryCSV(string query, int pageSize)
{
    // Only a bare "SELECT columns FROM Account" is accepted. A ROQL query that the site would run,
    // such as one with a WHERE clause or on another object, gives a fault here.
    Match select = Regex.Match(query, @"^\s*SELECT\s+(.+?)\s+FROM\s+Account\s*;?\s*$", RegexOptions.IgnoreCase);
    if (!select.Success) throw new SiteFault("Query is not supported here: " + query);
    string[] columns = select.Groups[1].Value.Split(',').Select(c => c.Trim()).ToArray();
    string[] known = { "ID", "Login", "DisplayName", "Name.First", "Name.Last", "Profile", "StaffGroup" };
    string unknown = columns.FirstOrDefault(c => !known.Contains(c, StringComparer.OrdinalIgnoreCase) && !c.StartsWith("CustomFields.c.", StringComparison.OrdinalIgnoreCase));
    if (unknown != null) throw new SiteFault("Unknown column in query: " + unknown);
    string Cell(string value) => value.Contains(',') || value.Contains('"') ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
    List<string> rows;
    lock (accounts)
        rows = accounts.Take(pageSize).Select(a => string.Join(",", columns.Select(c => Cell(a.FirstOrDefault(kv => string.Equals(kv.Key, c, StringComparison.OrdinalIgnoreCase)).Value ?? "")))).ToList();
    return new XElement(msgNs + "QueryCSVResponse", new XElement(msgNs + "CSVTableSet", new XElement(msgNs + "CSVTables", new XElement(msgNs + "CSVTable",
        new XElement(msgNs + "Name", "Account"), new XElement(msgNs + "Columns", string.Join(",", columns)), new XElement(msgNs + "Rows", rows.Select(r => new XElement(msgNs + "Row", r)))))));
}

string Bootstrap()
{
    var php = new StringBuilder("<?php\nnamespace RightNow\\Controllers {\n    class Base { public function __construct() {} }\n}\n");
    foreach (JsonProperty ns in data.GetProperty("php").EnumerateObject())
        php.Append("namespace ").Append(ns.Name).Append(" {\n").AppendJoin("", ns.Value.EnumerateArray().Select(c => "    " + c.GetString() + "\n")).Append("}\n");
    php.Append("namespace {\n    require $argv[1];\n    $class = '\\\\Custom\\\\Controllers\\\\' . $argv[2];\n    $controller = new $class();\n    $controller->{$argv[3]}();\n}\n");
    return php.ToString();
}

class SiteFault : Exception
{
    public SiteFault(string message) : base(message) { }
}
