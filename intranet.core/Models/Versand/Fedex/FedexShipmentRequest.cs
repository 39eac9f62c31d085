namespace intranet.core.Models.Versand.Fedex;

/// <summary>
/// Shipment request data: Mandant, Name, Ort and Gewicht as a double.
/// </summary>
public class FedexShipmentRequest
{
    public int Mandant { get; set; }
    public string? Name { get; set; }
    public string? Ort { get; set; }
    public double Gewicht { get; set; }
}
