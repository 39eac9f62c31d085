namespace Api.Core.Models.Stammdaten;

/// <summary>
/// Row with an Id and Bezeichnung, scoped by Mandant.
/// </summary>
public class MetallFarbe
{
    public int Mandant { get; set; }
    public int Id { get; set; }
    public string? Bezeichnung { get; set; }
}
