/*
 * Raw label bytes for one FedEx shipment, identified by its tracking number.
 */
namespace intranet.core.Models.Versand.Fedex;

public class FedexLabelDataDto
{
    public string? TrackingNumber { get; set; }
    public byte[]? Data { get; set; }
}
