/*
 * Gold, Platin and Palladium values for one Jahr, the key used in EdelmetallEntwicklungsService's
 * URLs.
 */
namespace Api.Core.Models.Stammdaten;

public class EdelmetallEntwicklung
{
    public int Jahr { get; set; }
    public double Gold { get; set; }
    public double Platin { get; set; }
    public double Palladium { get; set; }
}
