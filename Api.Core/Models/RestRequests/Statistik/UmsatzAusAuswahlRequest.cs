/*
 * Request data for one Kdnr within a Mandant over Begin–Ends.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class UmsatzAusAuswahlRequest
{
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
}
