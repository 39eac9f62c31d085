/*
 * Raw label bytes for one UPS shipment, identified by its tracking number.
 */
namespace intranet.core.Models.Versand.Ups;

public class UpsLabelDataDto
{
    public string? TrackingNumber { get; set; }
    public byte[]? Data { get; set; }
}
