/*
 * End-of-day result holding UPS shipment data; the list starts empty.
 */
namespace intranet.core.Models.Versand.Ups;

public class UpsEndOfDayResponse
{
    public List<UpsShipmentDataDto> Shipments { get; set; } = [];
}
