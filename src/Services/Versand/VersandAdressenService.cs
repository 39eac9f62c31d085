/*
 * Wraps the v4 VersandAlternativAdresse endpoints: listing by mand and kundennummer, saving, and
 * deleting by id. Each is one JSON call over the injected HttpClient, and no state is kept between
 * calls.
 */
using intranet.core.Models.Versand;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Intranet.Client.Services.Versand;

public class VersandAdressenService : IVersandAdressenService
{
    private readonly ILogger<VersandAdressenService> _logger;
    private readonly HttpClient _client;

    public VersandAdressenService(ILogger<VersandAdressenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(VersandAdressenService));
    }

    /// <summary>
    /// A JSON null body becomes an empty list, but a non-success status still throws
    /// HttpRequestException.
    /// </summary>
    public async Task<List<VersandAlternativAdresse>> GetByKundennummerAsync(int mand, int kundennummer) =>
        await _client.GetFromJsonAsync<List<VersandAlternativAdresse>>($"v4/versand/adressen/kunde/{mand}/{kundennummer}") ?? new();

    public async Task<VersandAlternativAdresse?> SaveAsync(SaveVersandAlternativAdresseRequest request)
    {
        var response = await _client.PostAsJsonAsync("v4/versand/adressen", request);
        // A non-success status throws here before the body is read, while DeleteAsync reports the
        // same case as false instead.
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<VersandAlternativAdresse>();
    }

    public async Task<bool> DeleteAsync(int id) =>
        (await _client.DeleteAsync($"v4/versand/adressen/{id}")).IsSuccessStatusCode;
}
