/*
 * Request data selecting one Artikelnummer for one Verteternummer within a Mandant and a
 * Begin–Ends range.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class ArtikelUmsatzRequest
{
    public int Mandant { get; set; }
    public string? Artikelnummer { get; set; }
    public int Verteternummer { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
}
