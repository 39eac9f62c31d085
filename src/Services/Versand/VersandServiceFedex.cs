/*
 * Calls the v1/versand/fedex endpoints for shipment lists and history, labels, creating,
 * validating and rating shipments, end of day, cancellation, address validation and trade document
 * upload. Each method is a single JSON request through the injected HttpClient, and no state is
 * kept between calls. Any non-success status throws HttpRequestException, either from
 * GetFromJsonAsync or from EnsureSuccessStatusCode, so a returned null can only come from a JSON
 * null body.
 */
using intranet.core.Models.Versand.Fedex;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Intranet.Client.Services.Versand;

public class VersandServiceFedex : IVersandServiceFedEx
{
    private readonly ILogger<VersandServiceFedex> _logger;
    private readonly HttpClient _client;

    public VersandServiceFedex(ILogger<VersandServiceFedex> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(VersandServiceFedex));
    }

    public async Task<List<FedexShipmentDataDto>> LoadShipmentsAsync(int mand) =>
        await _client.GetFromJsonAsync<List<FedexShipmentDataDto>>($"v1/versand/fedex/shipments/{mand}") ?? new();

    /// <summary>
    /// days defaults to 30 and travels in the query string, and a null body becomes an empty list.
    /// </summary>
    public async Task<List<FedexShipmentDataDto>> LoadShipmentHistoryAsync(int mand, int days = 30) =>
        await _client.GetFromJsonAsync<List<FedexShipmentDataDto>>($"v1/versand/fedex/shipments/{mand}/history?days={days}") ?? [];

    /// <summary>
    /// trackingno is inserted unescaped into the path, so it must not contain '/', '?' or '#'.
    /// </summary>
    public async Task<FedexLabelDataDto?> LoadLabelAsync(int mand, string trackingno) =>
        await _client.GetFromJsonAsync<FedexLabelDataDto>($"v1/versand/fedex/label/{mand}/{trackingno}");

    public async Task<FedexShipmentResponse?> CreateShipmentAsync(FedexShipmentRequest request)
    {
        var response = await _client.PostAsJsonAsync("v1/versand/fedex/shipment", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<FedexShipmentResponse>();
    }

    /// <summary>
    /// Validation posts the same FedexShipmentRequest and reads the same FedexShipmentResponse as
    /// CreateShipmentAsync and GetRateQuoteAsync. Only the endpoint path differs.
    /// </summary>
    public async Task<FedexShipmentResponse?> ValidateShipmentAsync(FedexShipmentRequest request)
    {
        var response = await _client.PostAsJsonAsync("v1/versand/fedex/shipment/validate", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<FedexShipmentResponse>();
    }

    /// <summary>
    /// mand comes first here, unlike the DHL manifest methods, which take it after the request.
    /// </summary>
    public async Task<FedexEndOfDayResponse?> DoEndOfDayAsync(int mand, FedexEndOfDayRequest request)
    {
        var response = await _client.PostAsJsonAsync($"v1/versand/fedex/endofday/{mand}", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<FedexEndOfDayResponse>();
    }

    public async Task<bool> CancelShipmentAsync(int mand, string trackingno)
    {
        var response = await _client.DeleteAsync($"v1/versand/fedex/shipment/{mand}/{trackingno}");
        response.EnsureSuccessStatusCode();
        // The result is the JSON boolean in the body. A 2xx reply carrying false returns false,
        // and a body that is not a JSON boolean throws JsonException.
        return await response.Content.ReadFromJsonAsync<bool>();
    }

    public async Task<FedexAddressValidationResponse?> ValidateAddressAsync(FedexAddressValidationRequest request)
    {
        var response = await _client.PostAsJsonAsync("v1/versand/fedex/address/validate", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<FedexAddressValidationResponse>();
    }

    public async Task<FedexTradeDocumentUploadResponse?> UploadTradeDocumentAsync(FedexTradeDocumentUploadRequest request)
    {
        var response = await _client.PostAsJsonAsync("v1/versand/fedex/document/upload", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<FedexTradeDocumentUploadResponse>();
    }

    public async Task<FedexShipmentResponse?> GetRateQuoteAsync(FedexShipmentRequest request)
    {
        var response = await _client.PostAsJsonAsync("v1/versand/fedex/shipment/rate", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<FedexShipmentResponse>();
    }
}
