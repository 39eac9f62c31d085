namespace intranet.core.Models.VersandV2;

/// <summary>
/// Pairs an Ssid with the Kdnr it belongs to.
/// </summary>
public class ManifestDataDto
{
    public string? Ssid { get; set; }
    public int Kdnr { get; set; }
}
