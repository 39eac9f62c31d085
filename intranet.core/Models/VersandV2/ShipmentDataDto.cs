namespace intranet.core.Models.VersandV2;

/// <summary>
/// Shipment row: Mandant, Kdnr, Ssid, TrackingNumber, Datum and a Done flag.
/// </summary>
public class ShipmentDataDto
{
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public string? Ssid { get; set; }
    public string? TrackingNumber { get; set; }
    public DateTime Datum { get; set; }
    public bool Done { get; set; }
}
