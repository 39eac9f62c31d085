/*
 * Raw label bytes keyed by an Ssid string instead of a tracking number.
 */
namespace intranet.core.Models.Versand;

public class LabelDataDto
{
    public string? Ssid { get; set; }
    public byte[]? Data { get; set; }
}
