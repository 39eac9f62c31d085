namespace intranet.core.Models.Versand.Fedex;

/// <summary>
/// Shipment reply: TrackingNumber, Datum, Preis, a Valid flag and a Fehler text.
/// </summary>
public class FedexShipmentResponse
{
    public string? TrackingNumber { get; set; }
    public DateTime Datum { get; set; }
    public bool Valid { get; set; }
    public string? Fehler { get; set; }
    public double Preis { get; set; }
}
