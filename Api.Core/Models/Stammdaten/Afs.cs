/*
 * Flat sales row: one Umsatz value tagged with its date, Mandant, Vertreter and customer number,
 * plus article attributes such as group, Farbe, Legierung, Usystem, Prospekt and Land, and the
 * Konfi and Exclusiv flags.
 */
namespace Api.Core.Models.Stammdaten;

public class Afs
{
    public int Mandant { get; set; }
    public DateTime Datum { get; set; }
    public int Vertreter { get; set; }
    public int Kdnr { get; set; }
    public string? Artikelnummer { get; set; }
    public int Artikelgruppe { get; set; }
    public string? Farbe { get; set; }
    public string? Legierung { get; set; }
    public string? Usystem { get; set; }
    public string? Prospekt { get; set; }
    public int Land { get; set; }
    public bool Konfi { get; set; }
    public bool Exclusiv { get; set; }
    public double Umsatz { get; set; }
}
