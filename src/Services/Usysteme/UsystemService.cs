/*
 * Reads the Usystem records of one mand through the injected HttpClient, and the logger only
 * traces construction.
 */
using Api.Core.Models.Usysteme;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Intranet.Client.Services.Usysteme;

public class UsystemService : IUsystemService
{
    private readonly ILogger<UsystemService> _logger;
    private readonly HttpClient _client;
    public UsystemService(ILogger<UsystemService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(UsystemService));
    }

    /// <summary>
    /// The leading slash resolves from the host root of BaseAddress and drops any base path, and a
    /// non-success status throws HttpRequestException.
    /// </summary>
    public async Task<List<Usystem>?> LoadAsync(int mand) =>
        await _client.GetFromJsonAsync<List<Usystem>>($"/v1/usystem/load/{mand}");
}
