/*
 * One Monat number paired with its Umsatz value.
 */
namespace Api.Core.Models.Stammdaten;

public class AfsKundenDetailUmsatz
{
    public int Monat { get; set; }
    public double Umsatz { get; set; }
}
