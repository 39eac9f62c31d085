namespace intranet.core.Models.Versand.Ups;

/// <summary>
/// Shipment reply: ShipmentId, TrackingNumber, Datum, Preis, a Valid flag and a Fehler text.
/// </summary>
public class UpsShipmentResponse
{
    public string? ShipmentId { get; set; }
    public string? TrackingNumber { get; set; }
    public DateTime Datum { get; set; }
    public bool Valid { get; set; }
    public string? Fehler { get; set; }
    public double Preis { get; set; }
}
