/*
 * Plain holder of a Name keyed by Mandant and Kdnr.
 */
namespace Api.Core.Models.Stammdaten;

public class DebitorVersand
{
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public string? Name { get; set; }
}
