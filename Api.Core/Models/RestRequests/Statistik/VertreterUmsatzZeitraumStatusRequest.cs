/*
 * Sales query for one Vertreter number in one Mandant between Begin and Ends, filtered by a
 * KundenStatus.
 */
using Api.Core.Enumerations;

namespace Api.Core.Models.RestRequests.Statistik;

public class VertreterUmsatzZeitraumStatusRequest
{
    public int Mandant { get; set; }
    public KundenStatus Status { get; set; }
    public int VertreterNummer { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
}
