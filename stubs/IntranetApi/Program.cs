// Stand-in for the intranet back end, which cannot be had here (not the real server): a minimal API that
// serves the routes the Api.Intranet.Client services call. Its data is loaded at start from data.json
// (the setting DataFile names another file) and kept in memory; each answer is computed from that data
// and the call's values. No persistence, no sign-in.
using System.Text.Json;
using Api.Core.Models.Stammdaten;
using Api.Core.Models.Usysteme;
using intranet.core.Models.Stammdaten.FaktursStat;

var app = WebApplication.Create(args);
var db = JsonSerializer.Deserialize<Data>(File.ReadAllText(app.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")), JsonSerializerOptions.Web)!;

var vertreter = app.MapGroup("v3/fakturastat/vertreter");
vertreter.MapGet("{mand}", (int mand) => db.Vertreter.Where(v => v.Mandant == mand));
vertreter.MapGet("{mand}/{verId}", (int mand, int verId) => Found(db.Vertreter.Find(v => v.Mandant == mand && v.VerId == verId)));
vertreter.MapGet("exists/{mand}/{verId}", (int mand, int verId) => db.Vertreter.Exists(v => v.Mandant == mand && v.VerId == verId));
vertreter.MapPost("", (Vertreter v) => { db.Vertreter.Add(v); return v; });
vertreter.MapPut("", (Vertreter v) => Replace(db.Vertreter, x => x.Mandant == v.Mandant && x.VerId == v.VerId, v));
vertreter.MapDelete("{mand}/{verId}", (int mand, int verId) => Remove(db.Vertreter, v => v.Mandant == mand && v.VerId == verId));

app.MapGet("v1/usystem/load/{mand}", (int mand) => db.Usysteme.Where(u => u.Mandant == mand));

app.MapGet("v1/umsatz/{mand}/{kdnr}", (int mand, int kdnr) => Found(db.Kdu.Where(k => k.Mandant == mand && k.Kdnr == kdnr)
    .Select(k => new KundenUmsatz { Mandant = mand, Kdnr = kdnr, Umsatz = k.Umsatz }).FirstOrDefault()));

app.Run();

static IResult Found(object? item) => item is null ? Results.NotFound() : Results.Ok(item);

static IResult Remove<T>(List<T> list, Predicate<T> match) => list.RemoveAll(match) > 0 ? Results.Ok(true) : Results.NotFound();

static IResult Replace<T>(List<T> list, Predicate<T> match, T item)
{
    var i = list.FindIndex(match);
    if (i < 0) return Results.NotFound();
    list[i] = item;
    return Results.Ok(item);
}

class Data
{
    public List<Vertreter> Vertreter { get; set; } = [];
    public List<Usystem> Usysteme { get; set; } = [];
    public List<Kdu> Kdu { get; set; } = [];
}
