namespace intranet.core.Models.Versand.Ups;

/// <summary>
/// Result holding a Valid flag plus a Fehler text.
/// </summary>
public class UpsAddressValidationResponse
{
    public bool Valid { get; set; }
    public string? Fehler { get; set; }
}
