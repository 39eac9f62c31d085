/*
 * One Legierung text paired with its Umsatz value.
 */
namespace Api.Core.Models.Stammdaten;

public class AfsLegierungsUmsatz
{
    public string? Legierung { get; set; }
    public double Umsatz { get; set; }
}
