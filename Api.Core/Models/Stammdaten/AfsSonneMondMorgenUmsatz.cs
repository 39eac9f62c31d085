/*
 * One Usystem name paired with its Umsatz value.
 */
namespace Api.Core.Models.Stammdaten;

public class AfsSonneMondMorgenUmsatz
{
    public string? Usystem { get; set; }
    public double Umsatz { get; set; }
}
