/*
 * Request for one customer of one Mandant over a From–To date range.
 */
namespace Api.Core.Models;

public class KundeFromToRequest
{
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public DateTime From { get; set; }
    public DateTime To { get; set; }
}
