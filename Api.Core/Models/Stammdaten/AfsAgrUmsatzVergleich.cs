/*
 * One Artikelgruppe with two Umsatz figures, Vorjahr and Vorvorjahr.
 */
namespace Api.Core.Models.Stammdaten;

public class AfsAgrUmsatzVergleich
{
    public int Artikelgruppe { get; set; }
    public double Vorjahr { get; set; }
    public double Vorvorjahr { get; set; }
}
