/*
 * A customer sales total whose Status is free text, not a KundenStatus.
 */
namespace Api.Core.Models.Stammdaten;

public class Kdu
{
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public string? Status { get; set; }
    public double Umsatz { get; set; }
}
