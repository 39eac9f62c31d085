/*
 * One Kdnr with its Land number and Umsatz value.
 */
namespace Api.Core.Models.Stammdaten;

public class AfsKundenUmsatzLander
{
    public int Kdnr { get; set; }
    public int Land { get; set; }
    public double Umsatz { get; set; }
}
