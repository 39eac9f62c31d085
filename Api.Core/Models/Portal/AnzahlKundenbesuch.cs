/*
 * Plain holder pairing a VerId with an Anzahl count of Kundenbesuche.
 */
namespace Api.Core.Models.Portal;

public class AnzahlKundenbesuch
{
    public int VerId { get; set; }
    public int Anzahl { get; set; }
}
