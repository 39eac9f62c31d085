/*
 * One Farbe text paired with its Umsatz as a double.
 */
namespace Api.Core.Models.Stammdaten;

public class AfsFarbeUmsatz
{
    public string? Farbe { get; set; }
    public double Umsatz { get; set; }
}
