/*
 * Calls the v1/versand/ups endpoints in the same shape as the FedEx client: shipment lists and
 * history, labels, create, validate and rate, end of day, cancellation and address validation,
 * with no document upload. Each method is one JSON round trip over the injected HttpClient with no
 * state between calls. Any non-success status throws HttpRequestException.
 */
using intranet.core.Models.Versand.Ups;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Intranet.Client.Services.Versand;

public class VersandServiceUps : IVersandServiceUps
{
    private readonly ILogger<VersandServiceUps> _logger;
    private readonly HttpClient _client;

    public VersandServiceUps(ILogger<VersandServiceUps> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(VersandServiceUps));
    }

    /// <summary>
    /// ?? new() replaces a JSON null body with an empty list, so callers never receive null from
    /// this method.
    /// </summary>
    public async Task<List<UpsShipmentDataDto>> LoadShipmentsAsync(int mand) =>
        await _client.GetFromJsonAsync<List<UpsShipmentDataDto>>($"v1/versand/ups/shipments/{mand}") ?? new();

    /// <summary>
    /// days defaults to 30 and goes into the query string, and [] turns a null body into an empty
    /// list.
    /// </summary>
    public async Task<List<UpsShipmentDataDto>> LoadShipmentHistoryAsync(int mand, int days = 30) =>
        await _client.GetFromJsonAsync<List<UpsShipmentDataDto>>($"v1/versand/ups/shipments/{mand}/history?days={days}") ?? [];

    public async Task<UpsLabelDataDto?> LoadLabelAsync(int mand, string trackingno) =>
        await _client.GetFromJsonAsync<UpsLabelDataDto>($"v1/versand/ups/label/{mand}/{trackingno}");

    public async Task<UpsShipmentResponse?> CreateShipmentAsync(UpsShipmentRequest request)
    {
        var response = await _client.PostAsJsonAsync("v1/versand/ups/shipment", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<UpsShipmentResponse>();
    }

    public async Task<UpsShipmentResponse?> ValidateShipmentAsync(UpsShipmentRequest request)
    {
        var response = await _client.PostAsJsonAsync("v1/versand/ups/shipment/validate", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<UpsShipmentResponse>();
    }

    public async Task<UpsEndOfDayResponse?> DoEndOfDayAsync(int mand, UpsEndOfDayRequest request)
    {
        var response = await _client.PostAsJsonAsync($"v1/versand/ups/endofday/{mand}", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<UpsEndOfDayResponse>();
    }

    /// <summary>
    /// Cancellation puts both shipmentid and trackingno unescaped into the path, so neither may
    /// contain '/', '?' or '#'. The returned flag is the JSON boolean in the body, not the status.
    /// </summary>
    public async Task<bool> CancelShipmentAsync(int mand, string shipmentid, string trackingno)
    {
        var response = await _client.DeleteAsync($"v1/versand/ups/shipment/{mand}/{shipmentid}/{trackingno}");
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<bool>();
    }

    public async Task<UpsAddressValidationResponse?> ValidateAddressAsync(UpsAddressValidationRequest request)
    {
        var response = await _client.PostAsJsonAsync("v1/versand/ups/address/validate", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<UpsAddressValidationResponse>();
    }

    /// <summary>
    /// Rating posts the same UpsShipmentRequest as creation and validation and reads back the same
    /// UpsShipmentResponse type. Only the endpoint differs.
    /// </summary>
    public async Task<UpsShipmentResponse?> GetRateQuoteAsync(UpsShipmentRequest request)
    {
        var response = await _client.PostAsJsonAsync("v1/versand/ups/shipment/rate", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<UpsShipmentResponse>();
    }
}
