namespace intranet.core.Models.VersandV2;

/// <summary>
/// Shipment reply: Ssid, TrackingNumber, Datum, a Valid flag and a Fehler text.
/// </summary>
public class ShipmentResponse
{
    public string? Ssid { get; set; }
    public string? TrackingNumber { get; set; }
    public DateTime Datum { get; set; }
    public bool Valid { get; set; }
    public string? Fehler { get; set; }
}
