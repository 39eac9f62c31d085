/*
 * Plain holder of a Newsletter flag keyed by Mandant and Kdnr.
 */
namespace Api.Core.Models.Portal;

public class KundenNewsletter
{
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public bool Newsletter { get; set; }
}
