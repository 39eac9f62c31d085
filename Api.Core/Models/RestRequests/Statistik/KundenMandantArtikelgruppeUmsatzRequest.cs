/*
 * Sales query for a list of customer numbers in one Mandant between Begin and Ends, limited to an
 * Artikelgruppe range and optionally to Konfi rows.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class KundenMandantArtikelgruppeUmsatzRequest
{
    public int Mandant { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
    /// <summary>
    /// The list starts empty, so callers can add numbers without creating it first.
    /// </summary>
    public List<int> Kundennummern { get; set; } = [];
    public int ArtikelgruppeVon { get; set; }
    public int ArtikelgruppeBis { get; set; }
    public bool OnlyKonfi { get; set; }
}
