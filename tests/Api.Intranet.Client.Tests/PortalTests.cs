/*
 * Checks the portal client service against the back end hosted by the base class, asserting on
 * exact values and their order. Every test reads through the Portal property, so all tests in the
 * class share one host. The task and usystem assertions therefore depend on what earlier calls in
 * the same test changed on that host. Expected names, numbers and counts come from the data the
 * host serves.
 */
using Api.Core.Models.RestRequests.Portal;
using Api.Intranet.Client.Services.Portal;
using intranet.core.Models.Portal.Requests;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Api.Intranet.Client.Tests;

public class PortalTests(WebApplicationFactory<Program> factory) : StandInTest(factory)
{
    private PortalService Portal => Service<PortalService>();

    [Fact]
    public async Task Roles()
    {
        Assert.Equal(3, (await Portal.GetRolesAsync()).Count);
        Assert.Equal(["Admin", "Vertrieb"], (await Portal.GetRolesForUserAsync(1)).Select(r => r.Name));
    }

    [Fact]
    public async Task VertreterSachbearbeiterAndUsers()
    {
        Assert.Equal(["Anna Berger", "Jonas Keller", "Lena Hofmann"], (await Portal.GetAllVertreterAsync()).Select(v => v.Name));
        Assert.Equal(["Petra Lang"], (await Portal.GetAllSachbearbeiterAsync()).Select(s => s.Name));
        Assert.Equal(["admin", "lager"], (await Portal.GetAllUsersAsync()).Select(u => u.Name));
    }

    [Fact]
    public async Task TaskplanerRoundTrip()
    {
        var neu = await Portal.SaveTaskAsync(2, new SaveTaskRequest { Titel = "Inventur" });
        // The first entry carries neu's Id and the second has none, so the next assertion expects
        // an update in place plus one insert, giving two tasks rather than three.
        var mehrere = await Portal.SaveTasksAsync(2, [new SaveTaskRequest { Id = neu.Id, Titel = "Inventur Lager" }, new SaveTaskRequest { Titel = "Versand" }]);
        Assert.Equal(["Inventur Lager", "Versand"], (await Portal.GetTasksAsync(2)).Select(t => t.Titel));
        Assert.True(await Portal.DeleteTaskAsync(neu.Id));
        // Only the entry saved without an Id is left, so mehrere[1] must hold the Id of the
        // Versand task.
        Assert.Equal([mehrere[1].Id], (await Portal.GetTasksAsync(2)).Select(t => t.Id));
    }

    [Fact]
    public async Task KundenLoadSearchAndUnknownKunde()
    {
        Assert.Equal("Juwelier Maier", (await Portal.LoadKundeAsync(1, 1001)).Name);
        Assert.Equal([1002], (await Portal.SearchKundenAsync("roth")).Select(k => k.Kdnr));
        Assert.Equal([1003], (await Portal.SearchKundenAsync("1003")).Select(k => k.Kdnr));
        // An unknown Kdnr must fail with HttpRequestException here, whereas KundenUmsatzService
        // returns null for the same number.
        await Assert.ThrowsAsync<HttpRequestException>(() => Portal.LoadKundeAsync(1, 9999));
    }

    [Fact]
    public async Task KundenbesucheWithCount()
    {
        Assert.Equal([1, 2], (await Portal.GetKundenbesucheAsync(1, 1001)).Select(b => b.Id));
        Assert.Equal([new DateTime(2025, 3, 10), new DateTime(2025, 6, 12)], (await Portal.LoadKundenbesucheSimpleAsync(1, 1001)).Select(b => b.Datum));
        Assert.Equal("Reklamation", (await Portal.LoadKundenbesuchAsync(3)).Notiz);
        var anzahl = await Portal.CountKundenBesucheForVertreterAsync(new DateTimeRequest { Von = new(2025, 3, 1), Bis = new(2025, 4, 30) });
        Assert.Equal(["10 1", "11 1"], anzahl.Select(a => $"{a.VerId} {a.Anzahl}"));
    }

    [Fact]
    public async Task UsystemeAddAndRemove()
    {
        Assert.Equal(["Sonne", "Mond"], (await Portal.LoadUsystemeAsync(1)).Select(u => u.Bezeichnung));
        // Adding under Mandant 2 must leave Mandant 1's list for Kunde 1001 unchanged, as the next
        // assertion shows; the removal below then leaves only UsystemId 2.
        await Portal.AddUsystemToKundeWcfAsync(2, 1001, 1);
        Assert.Equal(["Sonne", "Mond"], (await Portal.LoadKundenUsystemeWcfAsync(1, 1001)).Select(u => u.Bezeichnung));
        await Portal.RemoveUsystemFromKundeWcfAsync(1, 1001, 1);
        Assert.Equal([2], (await Portal.LoadUsystemeFromKundeAsync(1, 1001)).Select(k => k.UsystemId));
    }

    [Fact]
    public async Task MitbewerberAndNewsletter()
    {
        Assert.Equal(["Schmuck AG"], (await Portal.GetMitbewerberFuerKundeAsync(1, 1001)).Select(m => m.Name));
        Assert.True((await Portal.CheckForNewsletterAsync(1, 1001)).Newsletter);
    }
}
