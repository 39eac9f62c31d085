namespace intranet.core.Models.Versand.Ups;

/// <summary>
/// Shipment row: Mandant, ShipmentId, TrackingNumber, Datum and a Done flag.
/// </summary>
public class UpsShipmentDataDto
{
    public int Mandant { get; set; }
    public string? ShipmentId { get; set; }
    public string? TrackingNumber { get; set; }
    public DateTime Datum { get; set; }
    public bool Done { get; set; }
}
