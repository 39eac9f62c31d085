/*
 * Drives the shipping client services for alternative addresses, DHL, UPS and FedEx through full
 * life cycles against the hosted back end. Each carrier test creates one shipment, finds it in the
 * listings, fetches its label, runs the carrier's closing step where there is one and then removes
 * it. Each carrier test ends on an empty list, so later tests in the class start clean. The last
 * tests pin down that a failed validation names the field and that creating or labelling an
 * invalid or unknown shipment throws.
 */
using Api.Intranet.Client.Services.Versand;
using intranet.core.Models.Versand;
using intranet.core.Models.Versand.Fedex;
using intranet.core.Models.Versand.Ups;
using intranet.core.Models.VersandV2;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Api.Intranet.Client.Tests;

public class VersandTests(WebApplicationFactory<Program> factory) : StandInTest(factory)
{
    [Fact]
    public async Task VersandAdressenRoundTrip()
    {
        var service = Service<VersandAdressenService>();
        var neu = await service.SaveAsync(new SaveVersandAlternativAdresseRequest { Mandant = 1, Kundennummer = 1002, Name = "Filiale", Ort = "Ulm" });
        // Sending the returned Id back updates the address, so only one remains, now with Ort
        // Köln.
        await service.SaveAsync(new SaveVersandAlternativAdresseRequest { Id = neu!.Id, Mandant = 1, Kundennummer = 1002, Name = "Filiale", Ort = "Köln" });
        Assert.Equal(["Köln"], (await service.GetByKundennummerAsync(1, 1002)).Select(a => a.Ort));
        Assert.True(await service.DeleteAsync(neu.Id));
        // Empty after the delete, so Kunde 1002 has no other alternative addresses.
        Assert.Empty(await service.GetByKundennummerAsync(1, 1002));
    }

    [Fact]
    public async Task DhlShipment()
    {
        var service = Service<VersandServiceDhl>();
        var created = await service.CreateShipmentAsync(new DhlShipmentRequest { Mandant = 1, Kdnr = 1001, Name = "Maier", Ort = "Pforzheim", Gewicht = 2 });
        Assert.Equal([created!.Ssid], (await service.LoadShipmentHistoryAsync(1, 1))!.Select(s => s.Ssid));
        // The label bytes, read as UTF-8, must contain the tracking number.
        Assert.Contains(created.TrackingNumber!, System.Text.Encoding.UTF8.GetString((await service.LoadLabelAsync(1, 1001, created.Ssid!))!.Data!));
        Assert.Equal([created.Ssid], (await service.LoadManifestDataAsync(1))!.Select(m => m.Ssid));
        Assert.True(await service.MarkShipmentsDoneAsync(new DoManifestRequest { Ssids = [created.Ssid!] }, 1));
        // Marking the shipment done removes its Ssid from the manifest.
        Assert.Empty((await service.GetManifestAsync(1))!.Ssids);
        Assert.True(await service.DeleteShipmentAsync(1, created.Ssid!));
        Assert.Empty((await service.LoadShipmentsAsync(1))!);
    }

    [Fact]
    public async Task UpsShipment()
    {
        var service = Service<VersandServiceUps>();
        var created = await service.CreateShipmentAsync(new UpsShipmentRequest { Mandant = 1, Name = "Maier", Ort = "Pforzheim", Gewicht = 1 });
        Assert.Equal([created!.TrackingNumber], (await service.LoadShipmentsAsync(1))!.Select(s => s.TrackingNumber));
        Assert.NotEmpty((await service.LoadLabelAsync(1, created.TrackingNumber!))!.Data!);
        Assert.Equal([created.TrackingNumber], (await service.DoEndOfDayAsync(1, new UpsEndOfDayRequest()))!.Shipments.Select(s => s.TrackingNumber));
        // A second end-of-day run returns nothing, so the first one closed the open shipment.
        Assert.Empty((await service.DoEndOfDayAsync(1, new UpsEndOfDayRequest()))!.Shipments);
        Assert.True(await service.CancelShipmentAsync(1, created.ShipmentId!, created.TrackingNumber!));
        Assert.Empty((await service.LoadShipmentsAsync(1))!);
    }

    [Fact]
    public async Task FedexShipment()
    {
        var service = Service<VersandServiceFedex>();
        var request = new FedexShipmentRequest { Mandant = 1, Name = "Maier", Ort = "Pforzheim", Gewicht = 3 };
        var created = await service.CreateShipmentAsync(request);
        Assert.Equal([created!.TrackingNumber], (await service.LoadShipmentsAsync(1))!.Select(s => s.TrackingNumber));
        Assert.NotEmpty((await service.LoadLabelAsync(1, created.TrackingNumber!))!.Data!);
        Assert.NotNull((await service.UploadTradeDocumentAsync(new FedexTradeDocumentUploadRequest { FileName = "rechnung.pdf", Data = [1] }))!.DocumentId);
        // A request with Gewicht 10 and no address must be quoted higher than the one with Gewicht
        // 3.
        Assert.True((await service.GetRateQuoteAsync(new FedexShipmentRequest { Gewicht = 10 }))!.Preis > (await service.GetRateQuoteAsync(request))!.Preis);
        Assert.True(await service.CancelShipmentAsync(1, created.TrackingNumber!));
        Assert.Empty((await service.LoadShipmentsAsync(1))!);
    }

    [Fact]
    public async Task ValidationNamesMissingFieldAndCreateFails()
    {
        var service = Service<VersandServiceUps>();
        var request = new UpsShipmentRequest { Mandant = 1, Name = "Maier", Gewicht = 1 };
        // Validation reports the missing Ort by its field name, and the create below fails for the
        // same request.
        Assert.Equal("Ort", (await service.ValidateShipmentAsync(request))!.Fehler);
        await Assert.ThrowsAsync<HttpRequestException>(() => service.CreateShipmentAsync(request));
        // An address with only Ort set is reported invalid rather than raising an error.
        Assert.False((await service.ValidateAddressAsync(new UpsAddressValidationRequest { Ort = "Ulm" }))!.Valid);
    }

    [Fact]
    public async Task LabelOfUnknownShipmentThrows() =>
        await Assert.ThrowsAsync<HttpRequestException>(() => Service<VersandServiceFedex>().LoadLabelAsync(1, "unbekannt"));
}
