/*
 * Exercises the master-data client services, each test building its service through the base class
 * so all tests in the class talk to one hosted back end. Round-trip tests create, change and
 * delete their own records, leaving the served data as the other tests expect it. Failure cases
 * pin down which calls raise HttpRequestException and which report a miss as false or null.
 */
using Api.Intranet.Client.Services.EdelmetallEntwicklung;
using Api.Intranet.Client.Services.Farben;
using Api.Intranet.Client.Services.GeoData;
using Api.Intranet.Client.Services.Kollektionen;
using Api.Intranet.Client.Services.Laender;
using Api.Intranet.Client.Services.Umsatz;
using Api.Intranet.Client.Services.Usysteme;
using Api.Intranet.Client.Services.Vertreter;
using intranet.core.Models.Stammdaten.FaktursStat;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Api.Intranet.Client.Tests;

public class StammdatenTests(WebApplicationFactory<Program> factory) : StandInTest(factory)
{
    [Fact]
    public async Task VertreterRoundTrip()
    {
        var service = Service<VertreterService>();
        await service.CreateAsync(new Vertreter { Mandant = 3, VerId = 30, Name = "Neu" });
        Assert.Equal("Neu", (await service.LoadAsync(3, 30))!.Name);
        await service.SaveAsync(new Vertreter { Mandant = 3, VerId = 30, Name = "Geändert" });
        Assert.Equal(["Geändert"], (await service.LoadAsync(3))!.Select(v => v.Name));
        Assert.True(await service.ExistsAsync(3, 30));
        Assert.True(await service.DeleteAsync(3, 30));
        Assert.False(await service.ExistsAsync(3, 30));
        // A second delete of the same key returns false instead of throwing.
        Assert.False(await service.DeleteAsync(3, 30));
        // Saving a Vertreter that no longer exists, here also without a Name, must throw rather
        // than return false.
        await Assert.ThrowsAsync<HttpRequestException>(() => service.SaveAsync(new Vertreter { Mandant = 3, VerId = 30 }));
        // Create must turn the failing status into HttpRequestException instead of swallowing it.
        await Assert.ThrowsAsync<HttpRequestException>(() => Service<VertreterService>(basePath: "fehlt/").CreateAsync(new Vertreter { Mandant = 3, VerId = 30 }));
    }

    [Fact]
    public async Task UsystemeOfMandant() =>
        Assert.Equal(["Sonne", "Mond"], (await Service<UsystemService>().LoadAsync(1))!.Select(u => u.Bezeichnung));

    [Fact]
    public async Task KundenUmsatzOrNullForUnknownKunde()
    {
        var service = Service<KundenUmsatzService>();
        Assert.Equal(12500.5, (await service.LoadKundenUmsatzAsync(1, 1001))!.Umsatz);
        // Unlike the portal's LoadKundeAsync, an unknown Kdnr yields null here instead of an
        // exception.
        Assert.Null(await service.LoadKundenUmsatzAsync(1, 9999));
    }

    [Fact]
    public async Task FarbenOfMandant() =>
        Assert.Equal(["Gelbgold", "Rotgold"], (await Service<FarbenService>().LoadAsync(1)).Select(f => f.Bezeichnung));

    [Fact]
    public async Task LaenderAndEuOnly()
    {
        var service = Service<LaenderService>();
        Assert.Equal([49, 43, 41], (await service.LoadAsync(1)).Select(l => l.LandNr));
        // The EU list drops LandNr 41 and keeps the order of the full list.
        Assert.Equal([49, 43], (await service.LoadEuAsync(1)).Select(l => l.LandNr));
    }

    [Fact]
    public async Task GeoDataByPlz() =>
        Assert.Equal(["Ulm", "Ulm-Mitte"], (await Service<GeoInfoService>().LoadGeoInfoByPlzAsync("89073")).Select(g => g.Ort));

    [Fact]
    public async Task EdelmetallEntwicklungRoundTrip()
    {
        var service = Service<EdelmetallEntwicklungsService>();
        await service.CreateEdelmetallEntwicklungAsync(2026, 110, 40, 35);
        var neu = await service.LoadEdelmetallEntwicklungAsync(2026);
        neu.Gold = 120;
        Assert.True(await service.SaveEdelmetallEntwicklung(neu));
        // Two existing years come first, then the new year with its saved Gold of 120 instead of
        // the created 110, which shows the save took effect.
        Assert.Equal([72.5, 98.2, 120], (await service.LoadEdelmetallEntwicklungAsync()).Select(e => e.Gold));
        // Deleting the created year leaves the host's data as it was for later tests sharing it.
        Assert.True(await service.DeleteEdelmetallEntwicklungAsync(2026));
    }

    [Fact]
    public async Task EdelmetallEntwicklungOfUnknownYear()
    {
        var service = Service<EdelmetallEntwicklungsService>();
        await Assert.ThrowsAsync<HttpRequestException>(() => service.LoadEdelmetallEntwicklungAsync(1999));
        // Save and delete report an unknown year as false, while load throws.
        Assert.False(await service.SaveEdelmetallEntwicklung(new() { Jahr = 1999 }));
        Assert.False(await service.DeleteEdelmetallEntwicklungAsync(1999));
    }

    [Fact]
    public async Task Kollektionen()
    {
        var service = Service<KollektionsService>();
        Assert.Equal(["A100", "A200"], (await service.LoadDataAsync(10)).Select(k => k.Artikelnummer));
        Assert.Equal([4, 2], (await service.LoadKollDataForInventurAsync(10)).Select(k => k.Menge));
        Assert.Equal([10, 11], (await service.LoadKollektionenAsync()).Select(v => v.VerId));
        // Each Rennerliste row is formatted as article and Umsatz; A100 and A200 come in
        // descending Umsatz order.
        Assert.Equal(["A100 1300", "A200 500"], (await service.CreateRennerlisteAsync(1, 10, new(2025, 1, 1), new(2025, 12, 31))).Select(r => $"{r.Artikelnummer} {r.Umsatz}"));
    }
}
