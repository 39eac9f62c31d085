/*
 * Row with LandNr, Name and an Eu flag, scoped by Mandant.
 */
namespace Api.Core.Models.Stammdaten;

public class Land
{
    public int Mandant { get; set; }
    public int LandNr { get; set; }
    public string? Name { get; set; }
    public bool Eu { get; set; }
}
