/*
 * One Kdnr paired with its Umsatz value as a double.
 */
namespace Api.Core.Models.Stammdaten;

public class AfsKundenUmsatz
{
    public int Kdnr { get; set; }
    public double Umsatz { get; set; }
}
