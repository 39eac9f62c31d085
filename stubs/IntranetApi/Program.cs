// Stand-in for the intranet back end, which cannot be had here (not the real server): a minimal API that
// serves the routes the Api.Intranet.Client services call. Its data is loaded at start from data.json
// (the setting DataFile names another file) and kept in memory; each answer is computed from that data
// and the call's values. No persistence, no sign-in.
using System.Text;
using System.Text.Json;
using Api.Core.Models;
using Api.Core.Models.GeoData;
using Api.Core.Models.Portal;
using Api.Core.Models.RestRequests.Portal;
using Api.Core.Models.RestRequests.Statistik;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;
using Api.Core.Models.Usysteme;
using intranet.core.Models.Kollektionen;
using intranet.core.Models.Portal;
using intranet.core.Models.Portal.Requests;
using intranet.core.Models.Stammdaten.FaktursStat;
using intranet.core.Models.Versand;
using intranet.core.Models.Versand.Fedex;
using intranet.core.Models.Versand.Ups;
using intranet.core.Models.VersandV2;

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

// Versand: the carriers are not rebuilt; their shipments are kept in memory.
var next = 0;
// Ssids and tracking numbers come from one local counter shared by all carriers, not from a
// carrier: a first DHL shipment calls Next("S") then Next("DHL") and gets S00000001 and
// DHL00000002.
string Next(string prefix) => $"{prefix}{++next:D8}";

var adressen = app.MapGroup("v4/versand/adressen");
adressen.MapGet("kunde/{mand}/{kdnr}", (int mand, int kdnr) => db.Adressen.Where(a => a.Mandant == mand && a.Kundennummer == kdnr));
adressen.MapPost("", (SaveVersandAlternativAdresseRequest r) =>
{
    var a = new VersandAlternativAdresse { Id = r.Id, Mandant = r.Mandant, Kundennummer = r.Kundennummer, Name = r.Name, Ort = r.Ort };
    if (a.Id != 0) return Replace(db.Adressen, x => x.Id == a.Id, a);
    a.Id = db.Adressen.Select(x => x.Id).DefaultIfEmpty().Max() + 1;
    db.Adressen.Add(a);
    return Results.Ok(a);
});
adressen.MapDelete("{id}", (int id) => Remove(db.Adressen, a => a.Id == id));

app.MapGet("v1/versand/debitor/{mand}/{kdnr}", (int mand, int kdnr) => Found(db.DebitorVersand.Find(d => d.Mandant == mand && d.Kdnr == kdnr)));
app.MapGet("v1/versand/absender", () => db.Absender);

var dhl = app.MapGroup("v1/versand/dhl");
dhl.MapGet("shipments/{mand}", (int mand) => db.Dhl.Where(s => s.Mandant == mand));
dhl.MapGet("shipments/{mand}/history", (int mand, int days) => db.Dhl.Where(s => s.Mandant == mand && s.Datum >= DateTime.Today.AddDays(-days)));
dhl.MapPost("shipment/validate", (DhlShipmentRequest r) =>
{
    var f = MissingShipment(r.Name, r.Ort, r.Gewicht);
    return new ShipmentResponse { Valid = f is null, Fehler = f };
});
dhl.MapPost("shipment", (DhlShipmentRequest r) =>
{
    if (MissingShipment(r.Name, r.Ort, r.Gewicht) is { } f) return Results.BadRequest(f);
    var s = new ShipmentDataDto { Mandant = r.Mandant, Kdnr = r.Kdnr, Ssid = Next("S"), TrackingNumber = Next("DHL"), Datum = DateTime.Today };
    db.Dhl.Add(s);
    return Results.Ok(new ShipmentResponse { Ssid = s.Ssid, TrackingNumber = s.TrackingNumber, Datum = s.Datum, Valid = true });
});
dhl.MapGet("label/{mand}/{ssid}", (int mand, string ssid) => DhlLabel(db.Dhl.Find(s => s.Mandant == mand && s.Ssid == ssid)));
dhl.MapGet("label/{mand}/{kdnr}/{ssid}", (int mand, int kdnr, string ssid) => DhlLabel(db.Dhl.Find(s => s.Mandant == mand && s.Kdnr == kdnr && s.Ssid == ssid)));
dhl.MapDelete("shipment/{mand}/{ssid}", (int mand, string ssid) => Remove(db.Dhl, s => s.Mandant == mand && s.Ssid == ssid));
dhl.MapPost("shipments/done/{mand}", (int mand, DoManifestRequest r) => DhlDone(mand, r).Count > 0);
dhl.MapGet("manifest/data/{mand}", (int mand) => db.Dhl.Where(s => s.Mandant == mand && !s.Done).Select(s => new ManifestDataDto { Ssid = s.Ssid, Kdnr = s.Kdnr }));
dhl.MapGet("manifest/{mand}", (int mand) => new ManifestResponse { Ssids = db.Dhl.Where(s => s.Mandant == mand && !s.Done).Select(s => s.Ssid!).ToList() });
dhl.MapPost("manifest/{mand}", (int mand, DoManifestRequest r) => new ManifestResponse { Ssids = DhlDone(mand, r).Select(s => s.Ssid!).ToList() });
// Reports this stub's own assembly version, not a version obtained from DHL.
dhl.MapGet("version", () => new DhlVersionInfo { Version = typeof(Data).Assembly.GetName().Version?.ToString() });

List<ShipmentDataDto> DhlDone(int mand, DoManifestRequest r) => MarkDone(db.Dhl.Where(s => s.Mandant == mand && r.Ssids.Contains(s.Ssid!)), s => s.Done = true);

IResult DhlLabel(ShipmentDataDto? s) => Found(s is null ? null : new LabelDataDto { Ssid = s.Ssid, Data = Label("DHL", s.TrackingNumber) });

var ups = app.MapGroup("v1/versand/ups");
ups.MapGet("shipments/{mand}", (int mand) => db.Ups.Where(s => s.Mandant == mand));
ups.MapGet("shipments/{mand}/history", (int mand, int days) => db.Ups.Where(s => s.Mandant == mand && s.Datum >= DateTime.Today.AddDays(-days)));
ups.MapGet("label/{mand}/{trackingno}", (int mand, string trackingno) =>
    Found(db.Ups.Exists(s => s.Mandant == mand && s.TrackingNumber == trackingno) ? new UpsLabelDataDto { TrackingNumber = trackingno, Data = Label("UPS", trackingno) } : null));
ups.MapPost("shipment/validate", (UpsShipmentRequest r) =>
{
    var f = MissingShipment(r.Name, r.Ort, r.Gewicht);
    return new UpsShipmentResponse { Valid = f is null, Fehler = f };
});
// Only Gewicht is read for the rate; the other request fields are ignored and Valid is always
// true.
ups.MapPost("shipment/rate", (UpsShipmentRequest r) => new UpsShipmentResponse { Valid = true, Preis = Preis(r.Gewicht) });
ups.MapPost("shipment", (UpsShipmentRequest r) =>
{
    if (MissingShipment(r.Name, r.Ort, r.Gewicht) is { } f) return Results.BadRequest(f);
    var s = new UpsShipmentDataDto { Mandant = r.Mandant, ShipmentId = Next("S"), TrackingNumber = Next("1Z"), Datum = DateTime.Today };
    db.Ups.Add(s);
    return Results.Ok(new UpsShipmentResponse { ShipmentId = s.ShipmentId, TrackingNumber = s.TrackingNumber, Datum = s.Datum, Valid = true, Preis = Preis(r.Gewicht) });
});
// The UpsEndOfDayRequest body is ignored; every open shipment of the Mandant is marked Done and
// returned.
ups.MapPost("endofday/{mand}", (int mand, UpsEndOfDayRequest r) =>
    new UpsEndOfDayResponse { Shipments = MarkDone(db.Ups.Where(s => s.Mandant == mand && !s.Done), s => s.Done = true) });
ups.MapDelete("shipment/{mand}/{shipmentid}/{trackingno}", (int mand, string shipmentid, string trackingno) =>
    Remove(db.Ups, s => s.Mandant == mand && s.ShipmentId == shipmentid && s.TrackingNumber == trackingno));
ups.MapPost("address/validate", (UpsAddressValidationRequest r) =>
{
    var f = Missing(("Plz", r.Plz), ("Ort", r.Ort));
    return new UpsAddressValidationResponse { Valid = f is null, Fehler = f };
});

var fedex = app.MapGroup("v1/versand/fedex");
fedex.MapGet("shipments/{mand}", (int mand) => db.Fedex.Where(s => s.Mandant == mand));
fedex.MapGet("shipments/{mand}/history", (int mand, int days) => db.Fedex.Where(s => s.Mandant == mand && s.Datum >= DateTime.Today.AddDays(-days)));
fedex.MapGet("label/{mand}/{trackingno}", (int mand, string trackingno) =>
    Found(db.Fedex.Exists(s => s.Mandant == mand && s.TrackingNumber == trackingno) ? new FedexLabelDataDto { TrackingNumber = trackingno, Data = Label("FedEx", trackingno) } : null));
fedex.MapPost("shipment/validate", (FedexShipmentRequest r) =>
{
    var f = MissingShipment(r.Name, r.Ort, r.Gewicht);
    return new FedexShipmentResponse { Valid = f is null, Fehler = f };
});
fedex.MapPost("shipment/rate", (FedexShipmentRequest r) => new FedexShipmentResponse { Valid = true, Preis = Preis(r.Gewicht) });
fedex.MapPost("shipment", (FedexShipmentRequest r) =>
{
    if (MissingShipment(r.Name, r.Ort, r.Gewicht) is { } f) return Results.BadRequest(f);
    var s = new FedexShipmentDataDto { Mandant = r.Mandant, TrackingNumber = Next("7"), Datum = DateTime.Today };
    db.Fedex.Add(s);
    return Results.Ok(new FedexShipmentResponse { TrackingNumber = s.TrackingNumber, Datum = s.Datum, Valid = true, Preis = Preis(r.Gewicht) });
});
// The FedexEndOfDayRequest argument is ignored; all open shipments of the Mandant are marked Done
// and returned.
fedex.MapPost("endofday/{mand}", (int mand, FedexEndOfDayRequest r) =>
    new FedexEndOfDayResponse { Shipments = MarkDone(db.Fedex.Where(s => s.Mandant == mand && !s.Done), s => s.Done = true) });
fedex.MapDelete("shipment/{mand}/{trackingno}", (int mand, string trackingno) => Remove(db.Fedex, s => s.Mandant == mand && s.TrackingNumber == trackingno));
fedex.MapPost("address/validate", (FedexAddressValidationRequest r) =>
{
    var f = Missing(("Plz", r.Plz), ("Ort", r.Ort));
    return new FedexAddressValidationResponse { Valid = f is null, Fehler = f };
});
fedex.MapPost("document/upload", (FedexTradeDocumentUploadRequest r) =>
{
    db.Dokumente.Add(r);
    // Uploads are only kept in the in-memory list; the id is DOC plus the list's count after
    // adding, so the third upload gets DOC3.
    return new FedexTradeDocumentUploadResponse { DocumentId = $"DOC{db.Dokumente.Count}" };
});

// Statistik: computed from the sales lines (Afs) and the master data (Debitoren, Kdu).
IEnumerable<Afs> Lines(int mand, DateTime begin, DateTime ends) => db.Afs.Where(a => a.Mandant == mand && a.Datum >= begin && a.Datum <= ends);
IEnumerable<Afs> VertreterLines(VertreterMandantUmsatzRequest r) => Lines(r.Mandant, r.Begin, r.Ends).Where(a => a.Vertreter == r.VertreterNummer);
bool HasStatus(Afs a, Api.Core.Enumerations.KundenStatus status) => db.Debitoren.Exists(d => d.Mandant == a.Mandant && d.Kdnr == a.Kdnr && d.Status == status);
double Year(int mand, int year, Func<Afs, bool> match) => db.Afs.Where(a => a.Mandant == mand && a.Datum.Year == year && match(a)).Sum(a => a.Umsatz);

var statistik = app.MapGroup("v3/statistik/umsatz");
statistik.MapPost("vertreter", (VertreterMandantUmsatzRequest r) => VertreterLines(r));
statistik.MapPost("vertreter/agr", (VertreterMandantUmsatzRequest r) => VertreterLines(r).Where(a => a.Artikelgruppe >= r.ArtikelgruppeVon && a.Artikelgruppe <= r.ArtikelgruppeBis));
statistik.MapGet("vertreter/entwicklung/{mand}", (int mand) =>
    new VertreterUmsatzEntwicklung { Mandant = mand, Umsatz = Enumerable.Range(DateTime.Today.Year - 3, 4).ToDictionary(y => y, y => Year(mand, y, a => true)) });
statistik.MapPost("vertreter/uebersicht", (VertreterMandantUmsatzRequest r) =>
{
    var lines = VertreterLines(r).ToList();
    return new VertreterUmsatzUebersicht { VertreterNummer = r.VertreterNummer, Umsatz = lines.Sum(a => a.Umsatz), Kunden = lines.Select(a => a.Kdnr).Distinct().Count() };
});
statistik.MapPost("farben", (FarbenUmsatzRequest r) => Sum(Lines(r.Mandant, r.Begin, r.Ends), a => a.Farbe, (k, u) => new AfsFarbeUmsatz { Farbe = k, Umsatz = u }));
statistik.MapPost("legierungen", (LegierungsUmsatzRequest r) => Sum(Lines(r.Mandant, r.Begin, r.Ends), a => a.Legierung, (k, u) => new AfsLegierungsUmsatz { Legierung = k, Umsatz = u }));
statistik.MapPost("vertreter/legierungen", (VertreterLegierungsUmsatzRequest r) =>
    Sum(Lines(r.Mandant, r.Begin, r.Ends).Where(a => a.Vertreter == r.Vtr), a => a.Legierung, (k, u) => new AfsLegierungsUmsatz { Legierung = k, Umsatz = u }));
statistik.MapPost("legierungen/farbe", (LegierungsUmsatzRequest r) =>
    Sum(Lines(r.Mandant, r.Begin, r.Ends), a => (a.Legierung, a.Farbe), (k, u) => new AfsLegierungFarbUmsatz { Legierung = k.Legierung, Farbe = k.Farbe, Umsatz = u }));
statistik.MapPost("usysteme/uebersicht", (UsystemUmsatzUebersichtRequest r) =>
    Sum(Lines(r.Mandant, r.Begin, r.Ends), a => a.Usystem, (k, u) => new AfsUsystemUmsatzUebersicht { Bezeichnung = k, Umsatz = u }));
statistik.MapPost("prospekte/uebersicht", (UsystemUmsatzUebersichtRequest r) =>
    Sum(Lines(r.Mandant, r.Begin, r.Ends), a => a.Prospekt, (k, u) => new AfsUsystemUmsatzUebersicht { Bezeichnung = k, Umsatz = u }));
statistik.MapPost("rennerliste/usysteme", (UsystemRennerlisteRequest r) => Renner(Lines(r.Mandant, r.Begin, r.Ends).Where(a => r.Usysteme.Contains(a.Usystem!)), int.MaxValue));
statistik.MapPost("rennerliste/artikel", (ArtikelRennerlisteRequest r) => Renner(Lines(r.Mandant, r.Begin, r.Ends), r.TopN));
statistik.MapPost("rennerliste/exclusiv", (ArtikelRennerlisteRequest r) => Renner(Lines(r.Mandant, r.Begin, r.Ends).Where(a => a.Exclusiv), r.TopN));
statistik.MapPost("rennerliste/sonnemondmorgen", (VertreterMandantUmsatzRequest r) =>
    Sum(VertreterLines(r).Where(a => a.Usystem is "Sonne" or "Mond" or "Morgen"), a => a.Usystem, (k, u) => new AfsSonneMondMorgenUmsatz { Usystem = k, Umsatz = u }));
statistik.MapPost("kunden/agr", (KundenMandantArtikelgruppeUmsatzRequest r) =>
    Sum(Lines(r.Mandant, r.Begin, r.Ends).Where(a => r.Kundennummern.Contains(a.Kdnr) && a.Artikelgruppe >= r.ArtikelgruppeVon && a.Artikelgruppe <= r.ArtikelgruppeBis && (a.Konfi || !r.OnlyKonfi)),
        a => a.Kdnr, (k, u) => new AfsKundenUmsatz { Kdnr = k, Umsatz = u }));
statistik.MapGet("kunde/{mand}/{kdnr}/{year}", (int mand, int kdnr, int year) =>
    Sum(db.Afs.Where(a => a.Mandant == mand && a.Kdnr == kdnr && a.Datum.Year == year), a => a.Datum.Month, (k, u) => new AfsKundenDetailUmsatz { Monat = k, Umsatz = u }));
statistik.MapPost("kunde/zeitraum", (KundenUmsatzRequest r) => Lines(r.Mandant, r.Begin, r.Ends).Where(a => a.Kdnr == r.KdNr));
statistik.MapPost("artikel", (ArtikelUmsatzRequest r) => Lines(r.Mandant, r.Begin, r.Ends).Where(a => a.Vertreter == r.Verteternummer && a.Artikelnummer == r.Artikelnummer));
statistik.MapPost("kunden/zeitraum/laender", (VertreterUmsatzZeitraumLaenderRequest r) =>
    Sum(Lines(r.Mandant, r.Begin, r.Ends).Where(a => a.Vertreter == r.VertreterNummer && a.Land == r.LaenderNr), a => a.Kdnr, (k, u) => new AfsKundenUmsatzLander { Kdnr = k, Land = r.LaenderNr, Umsatz = u }));
statistik.MapGet("kunden/status/{mand}/{status}", (int mand, string status) => db.Kdu.Where(k => k.Mandant == mand && k.Status == status));
statistik.MapPost("kunden/zeitraum/status", (VertreterUmsatzZeitraumStatusRequest r) =>
    Sum(Lines(r.Mandant, r.Begin, r.Ends).Where(a => a.Vertreter == r.VertreterNummer && HasStatus(a, r.Status)), a => a.Kdnr, (k, u) => new AfsKundenUmsatzStatus { Kdnr = k, Status = r.Status, Umsatz = u }));
statistik.MapPost("agr", (ArtikelgruppenVertreterUmsatzRequest r) =>
    Sum(Lines(r.Mandant, r.Begin, r.Ends).Where(a => a.Vertreter == r.Vertreternummer), a => a.Artikelgruppe, (k, u) => new AfsAgrUmsatz { Artikelgruppe = k, Umsatz = u }));
statistik.MapGet("agr/vergleich/{mand}/{vtr}", (int mand, int vtr) => db.Afs.Where(a => a.Mandant == mand && a.Vertreter == vtr).Select(a => a.Artikelgruppe).Distinct().Select(agr => new AfsAgrUmsatzVergleich
{
    Artikelgruppe = agr,
    Vorjahr = Year(mand, DateTime.Today.Year - 1, a => a.Vertreter == vtr && a.Artikelgruppe == agr),
    Vorvorjahr = Year(mand, DateTime.Today.Year - 2, a => a.Vertreter == vtr && a.Artikelgruppe == agr)
}));
statistik.MapGet("intrastat/{mand}/{year}/{month}", (int mand, int year, int month) => db.Afs.Where(a => a.Mandant == mand && a.Datum.Year == year && a.Datum.Month == month)
    .Select(a => new IntrastatData { Artikelnummer = a.Artikelnummer, Land = a.Land, Umsatz = a.Umsatz }));
statistik.MapPost("document/auswahl", (UmsatzAusAuswahlRequest r) =>
    Pdf($"Umsatz Kunde {r.Kdnr} {r.Begin:d} - {r.Ends:d}: {Lines(r.Mandant, r.Begin, r.Ends).Where(a => a.Kdnr == r.Kdnr).Sum(a => a.Umsatz)}"));
statistik.MapPost("document/angebot", (UmsatzAusAngebotRequest r) =>
    Pdf(string.Join("\n", r.Artikelnummern.Select(n => $"Umsatz Artikel {n}: {db.Afs.Where(a => a.Mandant == r.Mandant && a.Artikelnummer == n).Sum(a => a.Umsatz)}"))));
statistik.MapPost("kunde/legierung", (KundeLegFromToRequest r) => Lines(r.Mandant, r.From, r.To).Where(a => a.Kdnr == r.Kdnr && a.Legierung == r.Legierung).Sum(a => a.Umsatz));
statistik.MapPost("kunde", (KundeFromToRequest r) => Lines(r.Mandant, r.From, r.To).Where(a => a.Kdnr == r.Kdnr).Sum(a => a.Umsatz));
statistik.MapGet("kunde/agr/{mand}/{kdnr}/{agr}", (int mand, int kdnr, int agr, DateTime begin, DateTime ends) => Lines(mand, begin, ends).Where(a => a.Kdnr == kdnr && a.Artikelgruppe == agr));
app.MapGet("v3/statistik/kunden/eintritt/{mand}/{vtr}/{year}", (int mand, int vtr, int year) => db.Debitoren.Where(d => d.Mandant == mand && d.Vertreter == vtr && d.Eintritt.Year == year));

// Stammdaten: Farben, Länder, GeoData, Edelmetallentwicklung and Kollektionen.
app.MapGet("v1/farben/{mand}", (int mand) => db.Farben.Where(f => f.Mandant == mand));
app.MapGet("v1/laender/{mand}", (int mand) => db.Laender.Where(l => l.Mandant == mand));
app.MapGet("v1/laender/eu/{mand}", (int mand) => db.Laender.Where(l => l.Mandant == mand && l.Eu));
app.MapGet("v1/geodata/plz/{plz}", (string plz) => db.GeoData.Where(g => g.Plz == plz));

var edelmetall = app.MapGroup("v1/edelmetallentwicklung");
edelmetall.MapGet("", () => db.Edelmetall.OrderBy(e => e.Jahr));
edelmetall.MapGet("{jahr}", (int jahr) => Found(db.Edelmetall.Find(e => e.Jahr == jahr)));
edelmetall.MapPut("", (EdelmetallEntwicklung e) => Replace(db.Edelmetall, x => x.Jahr == e.Jahr, e));
edelmetall.MapPost("", (EdelmetallEntwicklung e) => { db.Edelmetall.Add(e); return e; });
edelmetall.MapDelete("{jahr}", (int jahr) => Remove(db.Edelmetall, e => e.Jahr == jahr));

var kollektionen = app.MapGroup("v1/kollektionen");
kollektionen.MapGet("", () => db.Vertreter.Where(v => db.Kollektionen.Exists(k => k.VerId == v.VerId)));
kollektionen.MapGet("{verid}", (int verid) => db.Kollektionen.Where(k => k.VerId == verid).Select(k => new KollektionsModel { VerId = k.VerId, Artikelnummer = k.Artikelnummer }));
kollektionen.MapGet("inventur/{verid}", (int verid) => db.Kollektionen.Where(k => k.VerId == verid));
kollektionen.MapGet("rennerliste/{mand}/{verid}", (int mand, int verid, DateTime von, DateTime bis) =>
    Sum(Lines(mand, von, bis).Where(a => a.Vertreter == verid), a => a.Artikelnummer, (k, u) => new Rennerliste { Artikelnummer = k, Umsatz = u }).OrderByDescending(r => r.Umsatz));

// Portal: users, tasks, Kunden (the Debitoren), their visits, Usysteme, Mitbewerber and newsletter.
var portal = app.MapGroup("v1/portal");
portal.MapGet("roles", () => db.Rollen);
portal.MapGet("roles/user/{userId}", (int userId) => db.Rollen.Where(r => db.Users.Exists(u => u.Id == userId && u.Rollen.Contains(r.Id))));
portal.MapGet("vertreter", () => db.Vertreter.Select(v => new VertreterDto { Id = v.VerId, Name = v.Name }));
portal.MapGet("sachbearbeiter", () => db.Sachbearbeiter);
portal.MapGet("users", () => db.Users);
portal.MapGet("tasks/{userId}", (int userId) => db.Tasks.Where(t => t.UserId == userId));
portal.MapPost("tasks/{userId}", (int userId, SaveTaskRequest r) => SaveTask(userId, r));
portal.MapPost("tasks/{userId}/list", (int userId, List<SaveTaskRequest> r) => r.Select(t => SaveTask(userId, t)).ToList());
portal.MapDelete("tasks/{id}", (int id) => Remove(db.Tasks, t => t.Id == id));
portal.MapGet("kunde/{mand}/{kdnr}", (int mand, int kdnr) => Found(Kunden(d => d.Mandant == mand && d.Kdnr == kdnr).FirstOrDefault()));
portal.MapGet("kunden/search", (string value) => Kunden(d => d.Kdnr.ToString() == value || d.Name!.Contains(value, StringComparison.OrdinalIgnoreCase)));
portal.MapGet("kundenbesuche/{mand}/{kdnr}", (int mand, int kdnr) =>
    Besuche(mand, kdnr).Select(b => new KundenbesuchDto { Id = b.Id, Kdnr = b.Kdnr, VerId = b.VerId, Datum = b.Datum }));
portal.MapGet("kundenbesuche/simple/{mand}/{kdnr}", (int mand, int kdnr) => Besuche(mand, kdnr).Select(b => new KundenbesuchSimple { Id = b.Id, Datum = b.Datum }));
portal.MapGet("kundenbesuch/{id}", (int id) => Found(db.Kundenbesuche.Find(b => b.Id == id)));
portal.MapPost("kundenbesuche/anzahl", (DateTimeRequest r) => db.Kundenbesuche.Where(b => b.Datum >= r.Von && b.Datum <= r.Bis)
    .GroupBy(b => b.VerId).Select(g => new AnzahlKundenbesuch { VerId = g.Key, Anzahl = g.Count() }));
portal.MapGet("usysteme/{mand}", (int mand) => db.Usysteme.Where(u => u.Mandant == mand));
portal.MapGet("usysteme/kunde/{mand}/{kdnr}", (int mand, int kdnr) => db.KundenSysteme.Where(k => k.Mandant == mand && k.Kdnr == kdnr));
portal.MapGet("usysteme/kunde/ext/{mand}/{kdnr}", (int mand, int kdnr) => db.KundenSysteme.Where(k => k.Mandant == mand && k.Kdnr == kdnr)
    .Join(db.Usysteme, k => k.UsystemId, u => u.Id, (k, u) => new UsystemExt { Id = u.Id, Bezeichnung = u.Bezeichnung, Kdnr = kdnr }));
portal.MapPost("usysteme/kunde/{mand}/{kdnr}/{usystemId}", (int mand, int kdnr, int usystemId) =>
    db.KundenSysteme.Add(new KundenSystem { Mandant = mand, Kdnr = kdnr, UsystemId = usystemId }));
portal.MapDelete("usysteme/kunde/{mand}/{kdnr}/{usystemId}", (int mand, int kdnr, int usystemId) =>
    Remove(db.KundenSysteme, k => k.Mandant == mand && k.Kdnr == kdnr && k.UsystemId == usystemId));
portal.MapGet("mitbewerber/{mand}/{kdnr}", (int mand, int kdnr) => db.Mitbewerber.Where(m => m.Mandant == mand && m.Kdnr == kdnr));
portal.MapGet("newsletter/{mand}/{kdnr}", (int mand, int kdnr) => Found(db.Newsletter.Find(n => n.Mandant == mand && n.Kdnr == kdnr)));

IEnumerable<KundeDto> Kunden(Func<Debitor, bool> match) => db.Debitoren.Where(match).Select(d => new KundeDto { Mandant = d.Mandant, Kdnr = d.Kdnr, Name = d.Name });
IEnumerable<Kundenbesuch> Besuche(int mand, int kdnr) => db.Kundenbesuche.Where(b => b.Mandant == mand && b.Kdnr == kdnr);

TaskplanerDto SaveTask(int userId, SaveTaskRequest r)
{
    var task = new TaskplanerDto { Id = r.Id != 0 ? r.Id : db.Tasks.Select(t => t.Id).DefaultIfEmpty().Max() + 1, UserId = userId, Titel = r.Titel };
    db.Tasks.RemoveAll(t => t.Id == task.Id);
    db.Tasks.Add(task);
    return task;
}

app.Run();

static List<T> Sum<K, T>(IEnumerable<Afs> lines, Func<Afs, K> key, Func<K, double, T> make) => lines.GroupBy(key).Select(g => make(g.Key, g.Sum(a => a.Umsatz))).ToList();

static List<AfsRennerliste> Renner(IEnumerable<Afs> lines, int topN) =>
    Sum(lines, a => a.Artikelnummer, (k, u) => new AfsRennerliste { Artikelnummer = k, Umsatz = u }).OrderByDescending(r => r.Umsatz).Take(topN).ToList();

// Data is the UTF-8 bytes of the given text itself, not a PDF document.
static PdfResponse Pdf(string text) => new() { Data = Encoding.UTF8.GetBytes(text) };

// Checks presence only, with no address lookup: it names the first field whose value is null, an
// empty string or exactly 0.0 (so a Gewicht of 0 fails). When none matches, the default tuple's
// Name gives null, meaning valid.
static string? Missing(params (string Name, object? Value)[] fields) => fields.FirstOrDefault(f => f.Value is null or "" or 0.0).Name;

static string? MissingShipment(string? name, string? ort, double gewicht) => Missing(("Name", name), ("Ort", ort), ("Gewicht", gewicht));

// A fixed formula stands in for a carrier rate: 4.9 plus 1.2 per unit of Gewicht, rounded to two
// places, so a Gewicht of 2.5 gives 7.9.
static double Preis(double gewicht) => Math.Round(4.9 + 1.2 * gewicht, 2);

static List<T> MarkDone<T>(IEnumerable<T> shipments, Action<T> done)
{
    var list = shipments.ToList();
    list.ForEach(done);
    return list;
}

// Label bytes are the UTF-8 text of carrier, the word label and the tracking number, not an image.
static byte[] Label(string carrier, string? trackingNumber) => Encoding.UTF8.GetBytes($"{carrier} label {trackingNumber}");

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
    public List<Afs> Afs { get; set; } = [];
    public List<Debitor> Debitoren { get; set; } = [];
    public List<MetallFarbe> Farben { get; set; } = [];
    public List<Land> Laender { get; set; } = [];
    public List<GeoDbInfo> GeoData { get; set; } = [];
    public List<EdelmetallEntwicklung> Edelmetall { get; set; } = [];
    public List<KollektionsModelExtended> Kollektionen { get; set; } = [];
    public List<MembershipRoleDto> Rollen { get; set; } = [];
    public List<UserDto> Users { get; set; } = [];
    public List<SachbearbeiterDto> Sachbearbeiter { get; set; } = [];
    public List<TaskplanerDto> Tasks { get; set; } = [];
    public List<Kundenbesuch> Kundenbesuche { get; set; } = [];
    public List<KundenSystem> KundenSysteme { get; set; } = [];
    public List<MitbewerberDto> Mitbewerber { get; set; } = [];
    public List<KundenNewsletter> Newsletter { get; set; } = [];
    public List<VersandAlternativAdresse> Adressen { get; set; } = [];
    public List<DebitorVersand> DebitorVersand { get; set; } = [];
    public List<AbsenderVersand> Absender { get; set; } = [];
    public List<ShipmentDataDto> Dhl { get; set; } = [];
    public List<UpsShipmentDataDto> Ups { get; set; } = [];
    public List<FedexShipmentDataDto> Fedex { get; set; } = [];
    public List<FedexTradeDocumentUploadRequest> Dokumente { get; set; } = [];
}
