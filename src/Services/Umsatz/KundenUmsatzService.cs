using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace Api.Intranet.Client.Services.Umsatz;

/// <summary>
/// Dienst zum Laden des <see cref="KundenUmsatz">Kundenumsatzes</see>.
/// </summary>
public class KundenUmsatzService : IKundenUmsatzService
{
    private readonly ILogger<KundenUmsatzService> _logger;
    private readonly HttpClient _client;

    /// <summary>
    /// Erstellt den Dienst.
    /// </summary>
    /// <param name="logger">Der <see cref="Microsoft.Extensions.Logging.ILogger"/> für <see cref="KundenUmsatzService"/>.</param>
    /// <param name="client">Der <see cref="HttpClient"/> zum Verbinden des Endpunktes.</param>
    public KundenUmsatzService(ILogger<KundenUmsatzService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(KundenUmsatzService));
    }

    /// <inheritdoc />
    public async Task<KundenUmsatz?> LoadKundenUmsatzAsync(int mand, int kdnr)
    {
        try
        {
            // The relative path resolves against the client's BaseAddress; a non-success status
            // throws here, while a JSON null body returns null.
            return await _client.GetFromJsonAsync<KundenUmsatz>($"v1/umsatz/{mand}/{kdnr}");
        }
        catch (Exception e)
        {
            // Every failure, timeouts included, is logged and turned into null, so callers cannot
            // tell an error from a missing Umsatz.
            _logger.LogWarning(e, "Fehler beim Laden des Kundenumsatzes {Mandant}/{Kundennummer}", mand, kdnr);
            return null;
        }
    }
}
