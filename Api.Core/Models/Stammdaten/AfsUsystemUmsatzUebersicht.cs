/*
 * One Bezeichnung paired with its Umsatz value as a double.
 */
namespace Api.Core.Models.Stammdaten;

public class AfsUsystemUmsatzUebersicht
{
    public string? Bezeichnung { get; set; }
    public double Umsatz { get; set; }
}
