/*
 * Request data with just a Mandant and a Begin–Ends date range.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class LegierungsUmsatzRequest
{
    public int Mandant { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
}
