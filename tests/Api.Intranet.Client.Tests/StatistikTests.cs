/*
 * Checks the Afs and intranet statistics client services against fixed revenue figures for Mandant
 * 1 and Vertreter 10 over the range given by Von and Bis. The expected numbers cross-check one
 * another: each breakdown of Mandant 1 by Farbe, Legierung, Usystem or Prospekt totals 2000, and
 * each one restricted to Vertreter 10 totals 1800. One test swaps in its own data file, with dates
 * relative to today, so its year comparisons hold whenever it runs. Rows are compared as formatted
 * strings, so order and values are checked together.
 */
using System.Text;
using Api.Core.Enumerations;
using Api.Core.Models;
using Api.Core.Models.RestRequests.Statistik;
using Api.Intranet.Client.Services.Statistik;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Api.Intranet.Client.Tests;

public class StatistikTests(WebApplicationFactory<Program> factory) : StandInTest(factory)
{
    private static readonly DateTime Von = new(2025, 1, 1), Bis = new(2025, 12, 31);

    private AfsStatistikService Afs => Service<AfsStatistikService>();

    [Fact]
    public async Task UmsatzOfVertreterWithAndWithoutArtikelgruppen()
    {
        Assert.Equal(1800, (await Afs.LoadAfsUmsatzByVertreterAsync(1, 10, Von, Bis))!.Sum(a => a.Umsatz));
        // Restricting to Artikelgruppen 2 and 3 leaves a single 500 row, matching group 2's Umsatz
        // in the Artikelgruppen breakdown further down.
        Assert.Equal([500.0], (await Afs.LoadAfsUmsatzByVertreterAsync(1, 10, 2, 3, Von, Bis))!.Select(a => a.Umsatz));
        var uebersicht = await Afs.LoadVertreterUmsatzUebersichtAsync(1, 10, Von, Bis);
        // Compared as a tuple; Umsatz 1800 must equal the row sum above.
        Assert.Equal((1800.0, 2), (uebersicht!.Umsatz, uebersicht.Kunden));
    }

    [Fact]
    public async Task ErrorStatusIsAnHttpFailure() =>
        await Assert.ThrowsAsync<HttpRequestException>(() => Service<AfsStatistikService>(basePath: "fehlt/").LoadAfsFarbenUmsatzAsync(1, Von, Bis));

    [Fact]
    public async Task FarbenAndLegierungen()
    {
        Assert.Equal(["Gelb 1300", "Rot 500", "Weiss 200"], (await Afs.LoadAfsFarbenUmsatzAsync(1, Von, Bis))!.Select(f => $"{f.Farbe} {f.Umsatz}"));
        Assert.Equal(["585 1200", "750 800"], (await Afs.LoadAfsLegierungsumsatzAsync(1, Von, Bis))!.Select(l => $"{l.Legierung} {l.Umsatz}"));
        Assert.Equal(["585 1000", "750 800"], (await Afs.LoadAfsLegierungsumsatzByVertreterAsync(1, 10, Von, Bis))!.Select(l => $"{l.Legierung} {l.Umsatz}"));
        // Combined rows sort by Umsatz descending across both keys, and 1000 + 500 + 300 + 200
        // again gives 2000.
        Assert.Equal(["585 Gelb 1000", "750 Rot 500", "750 Gelb 300", "585 Weiss 200"],
            (await Afs.LoadLegierungFarbUmsatzAsync(1, Von, Bis))!.Select(l => $"{l.Legierung} {l.Farbe} {l.Umsatz}"));
    }

    [Fact]
    public async Task UsystemeProspekteAndRennerlisten()
    {
        Assert.Equal(["Sonne 1300", "Mond 500", "Morgen 200"], (await Afs.LoadAfsUsystemUmsatzUebersichtAsync(1, Von, Bis))!.Select(u => $"{u.Bezeichnung} {u.Umsatz}"));
        Assert.Equal(["P1 1500", "P2 500"], (await Afs.LoadAfsProspekteUmsatzUebersichtAsync(1, Von, Bis))!.Select(u => $"{u.Bezeichnung} {u.Umsatz}"));
        // Filtering to Mond and Morgen keeps A200 and A300, whose 500 and 200 equal those
        // Usysteme's totals above.
        Assert.Equal(["A200 500", "A300 200"], (await Afs.LoadRennerlisteUsystemeAsync(1, Von, Bis, ["Mond", "Morgen"]))!.Select(r => $"{r.Artikelnummer} {r.Umsatz}"));
        // With 2 as the last argument only two articles come back, though A300 also has Umsatz.
        Assert.Equal(["A100 1300", "A200 500"], (await Afs.LoadUmsatzArtikelAsync(1, Von, Bis, 2))!.Select(r => $"{r.Artikelnummer} {r.Umsatz}"));
        Assert.Equal(["A100 300"], (await Afs.LoadRennerlisteExclusivAsync(1, Von, Bis, 5))!.Select(r => $"{r.Artikelnummer} {r.Umsatz}"));
        Assert.Equal(["Sonne 1300", "Mond 500"], (await Afs.LoadSonneMondMorgenAsync(1, 10, Von, Bis))!.Select(u => $"{u.Usystem} {u.Umsatz}"));
    }

    [Fact]
    public async Task Kunden()
    {
        Assert.Equal(["1001 1500", "1002 300"], (await Afs.LoadAfsKundenAgrUmsatzAsync(1, [1001, 1002], 1, 2, false, Von, Bis))!.Select(k => $"{k.Kdnr} {k.Umsatz}"));
        // Setting the boolean to true leaves only Kunde 1001 with 500, against 1500 and 300 when
        // it is false.
        Assert.Equal(["1001 500"], (await Afs.LoadAfsKundenAgrUmsatzAsync(1, [1001, 1002], 1, 2, true, Von, Bis))!.Select(k => $"{k.Kdnr} {k.Umsatz}"));
        Assert.Equal(["1 1000", "2 500"], (await Afs.LoadAfsKundenDetailUmsatzAsync(1, 1001, 2025))!.Select(m => $"{m.Monat} {m.Umsatz}"));
        // The month rows above, 1000 + 500, must sum to the 1500 total for the same Kunde.
        Assert.Equal(1500, (await Afs.LoadAfsKundenUmsatzAsync(1, 1001, Von, Bis))!.Sum(a => a.Umsatz));
        Assert.Equal([1002], (await Afs.LoadKundenListeNachEintrittAsync(1, 10, 2025))!.Select(d => d.Kdnr));
    }

    [Fact]
    public async Task Artikel() =>
        Assert.Equal([1000.0, 300.0], (await Afs.LoadUmsatzArtikelAsync(1, 10, "A100", Von, Bis))!.Select(a => a.Umsatz));

    [Fact]
    public async Task LaenderAndStatus()
    {
        Assert.Equal(["1002 300"], (await Afs.ReadKundenUmsatzLanderZeitraumAsync(1, 10, 43, Von, Bis))!.Select(k => $"{k.Kdnr} {k.Umsatz}"));
        Assert.Equal([1001], (await Afs.ReadKundenumsatzKduStatusAsync(1, "Aktiv"))!.Select(k => k.Kdnr));
        Assert.Equal(["1002 300"], (await Afs.ReadKundenUmsatzStatusZeitraumAsync(1, 10, KundenStatus.Inaktiv, Von, Bis))!.Select(k => $"{k.Kdnr} {k.Umsatz}"));
    }

    [Fact]
    public async Task ArtikelgruppenVergleichAndEntwicklung()
    {
        Assert.Equal(["1 1300", "2 500"], (await Afs.LoadArtikelgruppenUmsatzVertreterAsync(1, 10, Von, Bis))!.Select(a => $"{a.Artikelgruppe} {a.Umsatz}"));
        var heute = DateTime.Today;
        var file = Path.GetTempFileName();
        // The $$ raw string keeps single braces as JSON and interpolates only the double-brace
        // holes; the rows sit today, one year back and two years back, with Umsatz 7, 100 and 40.
        File.WriteAllText(file, $$"""
            { "afs": [
              { "mandant": 1, "vertreter": 10, "artikelgruppe": 1, "datum": "{{heute:yyyy-MM-dd}}", "umsatz": 7 },
              { "mandant": 1, "vertreter": 10, "artikelgruppe": 1, "datum": "{{heute.AddYears(-1):yyyy-MM-dd}}", "umsatz": 100 },
              { "mandant": 1, "vertreter": 10, "artikelgruppe": 1, "datum": "{{heute.AddYears(-2):yyyy-MM-dd}}", "umsatz": 40 } ] }
            """);
        // Passing the file makes the base class start a separate host reading this data instead of
        // the shared one.
        var service = Service<AfsStatistikService>(file);
        // Vorjahr takes the 100 from one year back and Vorvorjahr the 40 from two years back;
        // today's 7 appears in neither.
        Assert.Equal(["1 100 40"], (await service.LoadArtikelgruppenUmsatzVergleichAsync(1, 10))!.Select(v => $"{v.Artikelgruppe} {v.Vorjahr} {v.Vorvorjahr}"));
        // Sorted by key, four values are expected: 0 for a key with no row, then 40, 100 and the 7
        // from today.
        Assert.Equal([0.0, 40, 100, 7], (await service.LoadVertreterUmsatzEntwicklungAsync(1))!.Umsatz.OrderBy(e => e.Key).Select(e => e.Value));
    }

    [Fact]
    public async Task Intrastat() =>
        Assert.Equal(["A200 49 500", "A100 43 300"], (await Afs.LoadIntrastatAsync(1, 2025, 2))!.Select(i => $"{i.Artikelnummer} {i.Land} {i.Umsatz}"));

    [Fact]
    public async Task Documents()
    {
        var auswahl = await Afs.LoadUmsatzDocumentFromAuswahlAsync(new UmsatzAusAuswahlRequest { Mandant = 1, Kdnr = 1001, Begin = Von, Ends = Bis });
        // The document bytes decode as UTF-8 text ending in Kunde 1001's total of 1500.
        Assert.EndsWith(": 1500", Encoding.UTF8.GetString(auswahl!.Data!));
        var angebot = await Afs.LoadUmsatzDocumentFromAngebotAsync(new UmsatzAusAngebotRequest { Mandant = 1, Artikelnummern = ["A100"] });
        Assert.Equal("Umsatz Artikel A100: 1350", Encoding.UTF8.GetString(angebot!.Data!));
    }

    [Fact]
    public async Task IntranetStatistik()
    {
        var service = Service<StatistikService>();
        Assert.Equal(1000, await service.LoadLegierungsUmsatzAsync(new KundeLegFromToRequest { Mandant = 1, Kdnr = 1001, Legierung = "585", From = Von, To = Bis }));
        // Without a Legierung the same call returns the Kunde's full 1500 instead of the 585 share
        // of 1000.
        Assert.Equal(1500, await service.LoadLegierungsUmsatzAsync(new KundeFromToRequest { Mandant = 1, Kdnr = 1001, From = Von, To = Bis }));
        Assert.Equal([1000.0, 500], (await service.LoadKundenMonatsUmsatzAsync(1, 1001, 2025)).Select(m => m.Umsatz));
        Assert.Equal(["A100"], (await service.LoadArtikelgruppenUmsatzAsync(1, 1001, 1, Von, Bis)).Select(a => a.Artikelnummer));
    }
}
