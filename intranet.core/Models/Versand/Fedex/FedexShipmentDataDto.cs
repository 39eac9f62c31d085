namespace intranet.core.Models.Versand.Fedex;

/// <summary>
/// Shipment row: Mandant, TrackingNumber, Datum and a Done flag.
/// </summary>
public class FedexShipmentDataDto
{
    public int Mandant { get; set; }
    public string? TrackingNumber { get; set; }
    public DateTime Datum { get; set; }
    public bool Done { get; set; }
}
