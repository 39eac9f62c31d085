/*
 * One Artikelgruppe number paired with its summed Umsatz as a double.
 */
namespace Api.Core.Models.Stammdaten;

public class AfsAgrUmsatz
{
    public int Artikelgruppe { get; set; }
    public double Umsatz { get; set; }
}
