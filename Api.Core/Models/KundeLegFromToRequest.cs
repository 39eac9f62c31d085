/*
 * Same as the customer date-range request, but also narrowed by a Legierung string.
 */
namespace Api.Core.Models;

public class KundeLegFromToRequest
{
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public string? Legierung { get; set; }
    public DateTime From { get; set; }
    public DateTime To { get; set; }
}
