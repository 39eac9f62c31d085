/*
 * Request data: Mandant, VertreterNummer, a Begin–Ends date range and an ArtikelgruppeVon to
 * ArtikelgruppeBis span.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class VertreterMandantUmsatzRequest
{
    public int Mandant { get; set; }
    public int VertreterNummer { get; set; }
    public int ArtikelgruppeVon { get; set; }
    public int ArtikelgruppeBis { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
}
