namespace intranet.core.Models.Versand.Fedex;

/// <summary>
/// Request data carrying the Plz and Ort to be checked.
/// </summary>
public class FedexAddressValidationRequest
{
    public string? Plz { get; set; }
    public string? Ort { get; set; }
}
