/*
 * One Artikelnummer paired with its Umsatz, a row of a ranking.
 */
namespace Api.Core.Models.Stammdaten;

public class AfsRennerliste
{
    public string? Artikelnummer { get; set; }
    public double Umsatz { get; set; }
}
