/*
 * One Legierung and Farbe pair with their combined Umsatz.
 */
namespace Api.Core.Models.Stammdaten;

public class AfsLegierungFarbUmsatz
{
    public string? Legierung { get; set; }
    public string? Farbe { get; set; }
    public double Umsatz { get; set; }
}
