/*
 * Request data selecting one VertreterNummer and one LaenderNr within a Mandant over Begin–Ends.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class VertreterUmsatzZeitraumLaenderRequest
{
    public int Mandant { get; set; }
    public int LaenderNr { get; set; }
    public int VertreterNummer { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
}
