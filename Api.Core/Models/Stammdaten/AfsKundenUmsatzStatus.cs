/*
 * A per-customer sales total paired with that customer's KundenStatus.
 */
using Api.Core.Enumerations;

namespace Api.Core.Models.Stammdaten;

public class AfsKundenUmsatzStatus
{
    public int Kdnr { get; set; }
    public KundenStatus Status { get; set; }
    public double Umsatz { get; set; }
}
