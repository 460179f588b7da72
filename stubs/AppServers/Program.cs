// AppServers — stand-ins, on loopback only, for the servers ZalteRo's app jobs talk to:
//   127.0.0.1:6001  the panel/gateway HTTP service (?Command=UploadX stores the body as file X,
//                   ?Command=GetAllFiles lists the files, ?Command=GetX returns file X);
//   127.0.0.1:8290  the third-party host's goform services (/goform/<Name>?type=set stores,
//                   ?type=get returns);
//   127.0.0.1:8080  the SolbeVio host (/uploadRenvetoDevices stores, GET returns it);
//   127.0.0.1:8093  the cloud API (/api/<Name>: accounts, homes, gateways, devices, scenes, rooms,
//                   kept in memory; a wrong password is refused);
//   127.0.0.1:8092  the firmware-list SOAP service (Download lists the file names of firmware.txt).
// Usage: dotnet run --project stubs/AppServers [-- account=email:password ...] [--listen 127.x.y.z]
//   (--listen takes another loopback address instead of 127.0.0.1, as the tests do)
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

var accounts = new Dictionary<string, string> { ["user@example.com"] = "123456" };
foreach (var a in args.Where(a => a.StartsWith("account=")))
{
    var p = a.Substring(8).Split(':', 2);
    accounts[p[0]] = p[1];
}
int at = Array.IndexOf(args, "--listen");
string ip = at >= 0 && at + 1 < args.Length ? args[at + 1] : "127.0.0.1";
var firmwareFile = Path.Combine(AppContext.BaseDirectory, "firmware.txt");
var store = new Dictionary<string, string>();           // gateway files, goform and SolbeVio bodies
var cloud = new Cloud(accounts);
object gate = new();

var listener = new HttpListener();
foreach (var port in new[] { 6001, 8290, 8080, 8093, 8092 })
    listener.Prefixes.Add($"http://{ip}:{port}/");
listener.Start();
Console.WriteLine($"AppServers on {ip}: 6001 gateway, 8290 goform, 8080 SolbeVio, 8093 cloud, 8092 firmware list");

while (true)
{
    var ctx = listener.GetContext();
    try
    {
        string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
        int port = ctx.Request.Url.Port;
        string path = ctx.Request.Url.AbsolutePath;
        string query = ctx.Request.Url.Query.TrimStart('?');
        string reply;
        lock (gate)
        {
            reply = port switch
            {
                6001 => Gateway(Uri.UnescapeDataString(query), body),
                8290 => Keep("goform" + path, ctx.Request.QueryString["type"] == "get", body),
                8080 => Keep("solbevio", ctx.Request.HttpMethod == "GET", body),
                8093 => cloud.Handle(path, ctx.Request.Headers["Authorization"], body),
                _ => Soap(ctx.Request.Headers["SOAPAction"] ?? "", body),
            };
        }
        Console.WriteLine($"{ctx.Request.HttpMethod} :{port}{path}?{query} ({body.Length} bytes in) -> {reply.Length} bytes");
        byte[] data = Encoding.UTF8.GetBytes(reply);
        if (port == 8092) ctx.Response.ContentType = "text/xml; charset=utf-8";
        if (ctx.Request.HttpMethod != "HEAD") ctx.Response.OutputStream.Write(data);
    }
    // A request the listener has already answered (or a client gone) leaves a closed response.
    catch (Exception e) { Console.WriteLine(e.Message); try { ctx.Response.StatusCode = 500; } catch (ObjectDisposedException) { } }
    try { ctx.Response.Close(); } catch (ObjectDisposedException) { }
}

string Gateway(string query, string body)
{
    string cmd = query.StartsWith("Command=") ? query.Substring(8) : query;
    if (cmd.StartsWith("Upload")) { store["file:" + cmd.Substring(6)] = body; return "0"; }
    if (cmd == "GetAllFiles")
        return JsonSerializer.Serialize(store.Keys.Where(k => k.StartsWith("file:")).Select(k => k.Substring(5)));
    if (cmd.StartsWith("Get")) return store.TryGetValue("file:" + cmd.Substring(3), out var v) ? v : "";
    return "";
}

string Keep(string key, bool isGet, string body)
{
    if (isGet) return store.TryGetValue(key, out var v) ? v : "";
    store[key] = body;
    return "0";
}

string Soap(string action, string body)
{
    var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>");
    if (action.Contains("Download"))
    {
        var files = File.Exists(firmwareFile) ? File.ReadAllLines(firmwareFile).Where(l => l.Trim() != "" && !l.StartsWith("#")) : Enumerable.Empty<string>();
        sb.Append("<DownloadResponse xmlns=\"http://tempuri.org/\"><DownloadResult>");
        foreach (var f in files) sb.Append("<Software><Edition>").Append(WebUtility.HtmlEncode(f.Trim())).Append("</Edition></Software>");
        sb.Append("</DownloadResult></DownloadResponse>");
    }
    return sb.Append("</soap:Body></soap:Envelope>").ToString();
}

/// <summary>The cloud API: every reply is {StateCode, ErrorInfo_En, ErrorInfo_Zh, ResponseData}.</summary>
class Cloud
{
    readonly Dictionary<string, string> accounts;
    readonly List<JsonObject> homes = new(), gateways = new(), devices = new(), scenes = new(), rooms = new(), bindings = new();
    int nextId = 1;
    public Cloud(Dictionary<string, string> accounts) { this.accounts = accounts; }

    static string Md5(string s) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s))).ToLowerInvariant();
    static string Ok(JsonNode data) => new JsonObject { ["StateCode"] = "SUCCESS", ["ErrorInfo_En"] = "", ["ErrorInfo_Zh"] = "", ["ResponseData"] = data }.ToJsonString();
    static string Fail(string why) => new JsonObject { ["StateCode"] = "FAIL", ["ErrorInfo_En"] = why, ["ErrorInfo_Zh"] = why, ["ResponseData"] = null }.ToJsonString();
    static int Int(JsonNode n) => n == null ? 0 : int.Parse(n.ToString());
    static JsonArray Arr(IEnumerable<JsonObject> items) => new JsonArray(items.Select(i => (JsonNode)i.DeepClone()).ToArray());

    /// <summary>The account the Authorization header (base64 of "email:md5(password)") names, or null.</summary>
    string Account(string auth)
    {
        if (auth == null) return null;
        try
        {
            var p = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Replace("%3D", "="))).Split(':', 2);
            return accounts.TryGetValue(p[0], out var pw) && Md5(pw) == p[1] ? p[0] : null;
        }
        catch { return null; }
    }

    public string Handle(string path, string auth, string body)
    {
        string name = path.Substring(path.LastIndexOf('/') + 1);
        JsonObject req = (body.Trim().StartsWith("{") ? JsonNode.Parse(body) as JsonObject : null) ?? new JsonObject();
        if (name == "Login")
        {
            string acc = req["Account"]?.ToString() ?? "", pw = req["Password"]?.ToString() ?? "";
            if (!accounts.TryGetValue(acc, out var real) || real != pw) return Fail("Wrong account or password");
            return Ok(new JsonObject { ["Account"] = acc, ["Code"] = "0", ["MainUserID"] = 1, ["TimeStamp"] = DateTime.UtcNow.ToString("o"), ["Token"] = Md5(acc + pw), ["UserType"] = 1 });
        }
        string user = Account(auth);
        if (user == null) return Fail("Not logged in");
        int region = Int(req["RegionID"]);
        JsonObject Find(List<JsonObject> list, string key, JsonNode id) => list.FirstOrDefault(o => o["Owner"]?.ToString() == user && Int(o[key]) == Int(id));
        IEnumerable<JsonObject> Mine(List<JsonObject> list) => list.Where(o => o["Owner"]?.ToString() == user);
        switch (name)
        {
            case "HomeList":
                return Ok(Arr(Mine(homes)));
            case "AddHome":
                { int id = nextId++; homes.Add(new JsonObject { ["Owner"] = user, ["Id"] = id, ["RegionID"] = id, ["RegionName"] = req["Name"]?.ToString() ?? "", ["Name"] = req["Name"]?.ToString() ?? "" }); return Ok(id); }
            case "EditHome":
                { var h = Find(homes, "RegionID", req["Id"]); if (h == null) return Fail("No such home"); h["RegionName"] = req["Name"]?.ToString(); h["Name"] = req["Name"]?.ToString(); return Ok(null); }
            case "DeleteHome":
                { int r = Int(req["Id"]); homes.RemoveAll(o => o["Owner"]?.ToString() == user && Int(o["RegionID"]) == r); return Ok(null); }
            case "GatewayByRegionList":
                return Ok(Arr(Mine(gateways).Where(o => Int(o["RegionID"]) == region)));
            case "DeviceByRegionList":
                return Ok(Arr(Mine(devices).Where(o => Int(o["RegionID"]) == region)));
            case "UploadDevices":
                if (req["Gateway"] is JsonObject g)
                {
                    g = (JsonObject)g.DeepClone(); g["Owner"] = user; g["Id"] = nextId++; gateways.Add(g);
                }
                else if (req["Device"] is JsonObject d)
                {
                    var old = Int(d["Id"]) == 0 ? null : Find(devices, "Id", d["Id"]);
                    if (d["isDelete"]?.GetValue<bool>() == true) { if (old != null) devices.Remove(old); }
                    else
                    {
                        if (old != null) devices.Remove(old);
                        d = (JsonObject)d.DeepClone(); d["Owner"] = user; if (old == null) d["Id"] = nextId++; devices.Add(d);
                    }
                }
                return Ok(null);
            case "UpdateGateway":
                { var gw = Find(gateways, "Id", req["Id"]); if (gw == null) return Fail("No such gateway"); gw["Password"] = req["Password"]?.ToString(); return Ok(null); }
            case "DelGateway":
                { int id = Int(req["Id"]); gateways.RemoveAll(o => o["Owner"]?.ToString() == user && Int(o["Id"]) == id); return Ok(null); }
            case "SceneByRegionList":
                return Ok(new JsonArray(Mine(scenes).Where(o => Int(o["RegionID"]) == region).Select(s => (JsonNode)new JsonObject { ["SceneId"] = Int(s["Id"]), ["SceneName"] = s["SceneMark"]?.ToString() }).ToArray()));
            case "AddScene":
                scenes.Add(new JsonObject { ["Owner"] = user, ["Id"] = nextId++, ["RegionID"] = region, ["SceneMark"] = req["SceneMark"]?.ToString() ?? "" }); return Ok(null);
            case "EdiutScene":
                { var s = Find(scenes, "Id", req["Id"]); if (s == null) return Fail("No such scene"); s["SceneMark"] = req["SceneMark"]?.ToString(); return Ok(null); }
            case "DeleteScene":
                { int id = Int(req["Id"]); scenes.RemoveAll(o => o["Owner"]?.ToString() == user && Int(o["Id"]) == id); bindings.RemoveAll(o => Int(o["SceneId"]) == id); return Ok(null); }
            case "GetBindDeviceBySceneList":
                return Ok(Arr(bindings.Where(o => o["Owner"]?.ToString() == user && Int(o["SceneId"]) == Int(req["Id"]))));
            case "BindDeviceToScene":
                {
                    var old = Int(req["SceneOBJId"]) == 0 ? null : Find(bindings, "SceneOBJId", req["SceneOBJId"]);
                    if (old != null) bindings.Remove(old);
                    var b = (JsonObject)req.DeepClone(); b["Owner"] = user; if (old == null) b["SceneOBJId"] = nextId++; bindings.Add(b);
                    return Ok(null);
                }
            case "RemoveBindSceneToDevice":
                { int id = Int(req["SceneOBJId"]); bindings.RemoveAll(o => o["Owner"]?.ToString() == user && Int(o["SceneOBJId"]) == id); return Ok(null); }
            case "RoomByRegionList":
                return Ok(new JsonArray(Mine(rooms).Where(o => Int(o["RegionID"]) == region).Select(r => (JsonNode)new JsonObject { ["RoomId"] = Int(r["Id"]), ["RoomName"] = r["RoomMark"]?.ToString() }).ToArray()));
            case "AddRoom":
                rooms.Add(new JsonObject { ["Owner"] = user, ["Id"] = nextId++, ["RegionID"] = region, ["RoomMark"] = req["RoomMark"]?.ToString() ?? "" }); return Ok(null);
            case "EdiutRoom":
                { var r = Find(rooms, "Id", req["Id"]); if (r == null) return Fail("No such room"); r["RoomMark"] = req["RoomMark"]?.ToString(); return Ok(null); }
            case "DeleteRoom":
                { int id = Int(req["Id"]); rooms.RemoveAll(o => o["Owner"]?.ToString() == user && Int(o["Id"]) == id); return Ok(null); }
        }
        return Fail("Unknown call " + name);
    }
}
