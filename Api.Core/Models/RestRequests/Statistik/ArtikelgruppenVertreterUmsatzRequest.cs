/*
 * Request data naming a Mandant, a Vertreternummer and the Begin–Ends date range.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class ArtikelgruppenVertreterUmsatzRequest
{
    public int Mandant { get; set; }
    public int Vertreternummer { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
}
