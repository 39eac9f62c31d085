namespace intranet.core.Models.Kollektionen;

/// <summary>
/// One Artikelnummer paired with its Umsatz value for a ranking.
/// </summary>
public class Rennerliste
{
    public string? Artikelnummer { get; set; }
    public double Umsatz { get; set; }
}
