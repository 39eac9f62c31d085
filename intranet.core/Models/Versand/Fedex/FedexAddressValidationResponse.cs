namespace intranet.core.Models.Versand.Fedex;

/// <summary>
/// Result holding a Valid flag plus a Fehler text.
/// </summary>
public class FedexAddressValidationResponse
{
    public bool Valid { get; set; }
    public string? Fehler { get; set; }
}
