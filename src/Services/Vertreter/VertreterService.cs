/*
 * Lists, reads, creates, updates, deletes and checks Vertreter records of the v3 fakturastat API
 * for one mand through the injected HttpClient. Save and create serialize the record by hand into
 * UTF-8 JSON StringContent and parse the reply with the shared JsonSettings.Options. The reads use
 * GetFromJsonAsync instead.
 */
using intranet.core.Models.Stammdaten.FaktursStat;
using Microsoft.Extensions.Logging;
using System.Text;
using System.Text.Json;
using System.Net.Http.Json;
using Api.Intranet.Client.Settings;

namespace Api.Intranet.Client.Services.Vertreter;

public class VertreterService : IVertreterService
{
    private readonly ILogger<VertreterService> _logger;
    private readonly HttpClient _client;
    public VertreterService(ILogger<VertreterService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(VertreterService));
    }

    public async Task<List<intranet.core.Models.Stammdaten.FaktursStat.Vertreter>?> LoadAsync(int mand) =>
        await _client.GetFromJsonAsync<List<intranet.core.Models.Stammdaten.FaktursStat.Vertreter>>($"v3/fakturastat/vertreter/{mand}");

    public async Task<intranet.core.Models.Stammdaten.FaktursStat.Vertreter?> LoadAsync(int mand, int verId) =>
        await _client.GetFromJsonAsync<intranet.core.Models.Stammdaten.FaktursStat.Vertreter>($"v3/fakturastat/vertreter/{mand}/{verId}");

    public async Task<intranet.core.Models.Stammdaten.FaktursStat.Vertreter?> SaveAsync(intranet.core.Models.Stammdaten.FaktursStat.Vertreter vertreter)
    {
        // Serialize here uses default options, so property names go out as declared rather than
        // camelCased. The reply is read with JsonSettings.Options, whose case-insensitive matching
        // accepts either casing.
        var json = JsonSerializer.Serialize(vertreter);
        StringContent httpContent = new(json, Encoding.UTF8, "application/json");

        // Updating uses PUT while CreateAsync uses POST on the same path. A non-success status
        // throws before the body is read.
        var response = await _client.PutAsync("v3/fakturastat/vertreter", httpContent);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<intranet.core.Models.Stammdaten.FaktursStat.Vertreter>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<intranet.core.Models.Stammdaten.FaktursStat.Vertreter?> CreateAsync(intranet.core.Models.Stammdaten.FaktursStat.Vertreter vertreter)
    {
        var json = JsonSerializer.Serialize(vertreter);
        StringContent httpContent = new(json, Encoding.UTF8, "application/json");

        var response = await _client.PostAsync("v3/fakturastat/vertreter", httpContent);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<intranet.core.Models.Stammdaten.FaktursStat.Vertreter>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<bool> DeleteAsync(int mand, int verId) =>
        (await _client.DeleteAsync($"v3/fakturastat/vertreter/{mand}/{verId}")).IsSuccessStatusCode;

    /// <summary>
    /// The answer is the JSON boolean in the body. A non-success status throws rather than yielding
    /// false, unlike DeleteAsync, which turns it into false.
    /// </summary>
    public async Task<bool> ExistsAsync(int mand, int verId) =>
        await _client.GetFromJsonAsync<bool>($"v3/fakturastat/vertreter/exists/{mand}/{verId}");
}
