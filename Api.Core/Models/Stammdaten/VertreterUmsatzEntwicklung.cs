/*
 * Sales values per integer key for one Mandant; the dictionary starts empty.
 */
namespace Api.Core.Models.Stammdaten;

public class VertreterUmsatzEntwicklung
{
    public int Mandant { get; set; }
    public Dictionary<int, double> Umsatz { get; set; } = [];
}
