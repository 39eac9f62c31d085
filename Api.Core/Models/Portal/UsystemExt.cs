/*
 * Plain holder of a Usystem Id and Bezeichnung, tagged with a Kdnr.
 */
namespace Api.Core.Models.Portal;

public class UsystemExt
{
    public int Id { get; set; }
    public string? Bezeichnung { get; set; }
    public int Kdnr { get; set; }
}
