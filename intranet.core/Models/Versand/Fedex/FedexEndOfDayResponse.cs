/*
 * End-of-day result holding FedEx shipment data; the list starts empty.
 */
namespace intranet.core.Models.Versand.Fedex;

public class FedexEndOfDayResponse
{
    public List<FedexShipmentDataDto> Shipments { get; set; } = [];
}
