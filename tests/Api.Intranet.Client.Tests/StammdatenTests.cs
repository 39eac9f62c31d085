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
        Assert.False(await service.DeleteAsync(3, 30));
    }

    [Fact]
    public async Task UsystemeOfMandant() =>
        Assert.Equal(["Sonne", "Mond"], (await Service<UsystemService>().LoadAsync(1))!.Select(u => u.Bezeichnung));

    [Fact]
    public async Task KundenUmsatzOrNullForUnknownKunde()
    {
        var service = Service<KundenUmsatzService>();
        Assert.Equal(12500.5, (await service.LoadKundenUmsatzAsync(1, 1001))!.Umsatz);
        Assert.Null(await service.LoadKundenUmsatzAsync(1, 9999));
    }
}
