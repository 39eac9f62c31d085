namespace intranet.core.Models.Versand.Ups;

/// <summary>
/// Request data carrying the Plz and Ort to be checked.
/// </summary>
public class UpsAddressValidationRequest
{
    public string? Plz { get; set; }
    public string? Ort { get; set; }
}
