namespace Api.Core.Models.Stammdaten;

/// <summary>
/// One VertreterNummer with its Umsatz total and a Kunden count.
/// </summary>
public class VertreterUmsatzUebersicht
{
    public int VertreterNummer { get; set; }
    public double Umsatz { get; set; }
    public int Kunden { get; set; }
}
