namespace intranet.core.Models.VersandV2;

/// <summary>
/// Shipment request data: Mandant, Kdnr, Name, Ort and Gewicht as a double.
/// </summary>
public class DhlShipmentRequest
{
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public string? Name { get; set; }
    public string? Ort { get; set; }
    public double Gewicht { get; set; }
}
