/*
 * One Umsatz value for a Kdnr under a Mandant.
 */
namespace Api.Core.Models.Stammdaten;

public class KundenUmsatz
{
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public double Umsatz { get; set; }
}
