/*
 * Request data carrying a Mandant and a Begin–Ends date range.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class UsystemUmsatzUebersichtRequest
{
    public int Mandant { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
}
