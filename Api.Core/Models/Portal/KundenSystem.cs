/*
 * Plain link row joining a Kdnr under a Mandant to one UsystemId.
 */
namespace Api.Core.Models.Portal;

public class KundenSystem
{
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public int UsystemId { get; set; }
}
