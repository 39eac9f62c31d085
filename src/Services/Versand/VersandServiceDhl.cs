/*
 * Calls the v1/versand endpoints for debitor and sender shipping data, DHL shipments and their
 * history, labels, deletion and manifests. Each method is one JSON round trip over the injected
 * HttpClient, and nothing is kept between calls. Every method throws HttpRequestException on a
 * non-success status, either from GetFromJsonAsync or from EnsureSuccessStatusCode. Every list
 * read turns a JSON null body into an empty list.
 */
using Api.Core.Models.Stammdaten;
using intranet.core.Models.Versand;
using intranet.core.Models.VersandV2;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Intranet.Client.Services.Versand;

public class VersandServiceDhl : IVersandServiceDhl
{
    private readonly ILogger<VersandServiceDhl> _logger;
    private readonly HttpClient _client;

    public VersandServiceDhl(ILogger<VersandServiceDhl> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(VersandServiceDhl));
    }

    public async Task<DebitorVersand?> LoadDebitorVersandAsync(int mand, int kdnr) =>
        await _client.GetFromJsonAsync<DebitorVersand>($"v1/versand/debitor/{mand}/{kdnr}");

    public async Task<List<AbsenderVersand>> LoadAbsenderVersandAsync() =>
        await _client.GetFromJsonAsync<List<AbsenderVersand>>("v1/versand/absender") ?? new List<AbsenderVersand>();

    public async Task<List<ShipmentDataDto>> LoadShipmentsAsync(int mand) =>
        await _client.GetFromJsonAsync<List<ShipmentDataDto>>($"v1/versand/dhl/shipments/{mand}") ?? new List<ShipmentDataDto>();

    /// <summary>
    /// days goes into the query string and defaults to 30, and [] gives an empty list when the body
    /// is null.
    /// </summary>
    public async Task<List<ShipmentDataDto>> LoadShipmentHistoryAsync(int mand, int days = 30) =>
        await _client.GetFromJsonAsync<List<ShipmentDataDto>>($"v1/versand/dhl/shipments/{mand}/history?days={days}") ?? [];

    public async Task<ShipmentResponse?> CreateShipmentAsync(DhlShipmentRequest request)
    {
        var response = await _client.PostAsJsonAsync("v1/versand/dhl/shipment", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<ShipmentResponse>();
    }

    public async Task<ShipmentResponse?> ValidateShipmentAsync(DhlShipmentRequest request)
    {
        var response = await _client.PostAsJsonAsync("v1/versand/dhl/shipment/validate", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<ShipmentResponse>();
    }

    /// <summary>
    /// ssid is interpolated unescaped into the path, so it must not hold '/', '?' or '#'. This
    /// overload omits the kdnr segment that the next overload adds.
    /// </summary>
    public async Task<LabelDataDto?> LoadLabelAsync(int mand, string ssid) =>
        await _client.GetFromJsonAsync<LabelDataDto>($"v1/versand/dhl/label/{mand}/{ssid}");

    public async Task<LabelDataDto?> LoadLabelAsync(int mand, int kdnr, string ssid) =>
        await _client.GetFromJsonAsync<LabelDataDto>($"v1/versand/dhl/label/{mand}/{kdnr}/{ssid}");

    public async Task<bool> DeleteShipmentAsync(int mand, string ssid)
    {
        var response = await _client.DeleteAsync($"v1/versand/dhl/shipment/{mand}/{ssid}");
        response.EnsureSuccessStatusCode();
        // The result is the JSON boolean in the body, not the status. A 2xx reply whose body is
        // false returns false, and a body that is not a JSON boolean throws JsonException.
        return await response.Content.ReadFromJsonAsync<bool>();
    }

    /// <summary>
    /// The request comes before mand here, the reverse of DoEndOfDayAsync in the FedEx and UPS
    /// clients. It shares DoManifestRequest with DoManifestAsync but posts to shipments/done.
    /// </summary>
    public async Task<bool> MarkShipmentsDoneAsync(DoManifestRequest request, int mand)
    {
        var response = await _client.PostAsJsonAsync($"v1/versand/dhl/shipments/done/{mand}", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<bool>();
    }

    public async Task<List<ManifestDataDto>> LoadManifestDataAsync(int mand) =>
        await _client.GetFromJsonAsync<List<ManifestDataDto>>($"v1/versand/dhl/manifest/data/{mand}") ?? new();

    public async Task<ManifestResponse?> GetManifestAsync(int mand) =>
        await _client.GetFromJsonAsync<ManifestResponse>($"v1/versand/dhl/manifest/{mand}");

    public async Task<ManifestResponse?> DoManifestAsync(DoManifestRequest request, int mand)
    {
        var response = await _client.PostAsJsonAsync($"v1/versand/dhl/manifest/{mand}", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<ManifestResponse>();
    }

    public async Task<DhlVersionInfo?> GetApiVersionAsync() =>
        await _client.GetFromJsonAsync<DhlVersionInfo>("v1/versand/dhl/version");
}
