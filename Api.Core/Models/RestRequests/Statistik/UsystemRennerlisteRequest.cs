/*
 * Ranking query for the named Usysteme of one Mandant between Begin and Ends.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class UsystemRennerlisteRequest
{
    public int Mandant { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
    public List<string> Usysteme { get; set; } = [];
}
