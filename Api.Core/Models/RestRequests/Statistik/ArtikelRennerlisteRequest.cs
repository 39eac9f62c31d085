/*
 * Mandant, Begin–Ends date range and TopN row limit for a ranking request.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class ArtikelRennerlisteRequest
{
    public int Mandant { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
    public int TopN { get; set; }
}
