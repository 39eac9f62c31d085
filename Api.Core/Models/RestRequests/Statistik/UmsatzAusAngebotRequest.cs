/*
 * Asks for the sales of the listed article numbers within one Mandant.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class UmsatzAusAngebotRequest
{
    public int Mandant { get; set; }
    public List<string> Artikelnummern { get; set; } = [];
}
