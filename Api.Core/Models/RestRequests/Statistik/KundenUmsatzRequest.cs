/*
 * Request data for one KdNr within a Mandant over Begin–Ends.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class KundenUmsatzRequest
{
    public int Mandant { get; set; }
    public int KdNr { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
}
