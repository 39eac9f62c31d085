/*
 * One Artikelnummer with a Land number and an Umsatz value.
 */
namespace Api.Core.Models.Stammdaten;

public class IntrastatData
{
    public string? Artikelnummer { get; set; }
    public int Land { get; set; }
    public double Umsatz { get; set; }
}
