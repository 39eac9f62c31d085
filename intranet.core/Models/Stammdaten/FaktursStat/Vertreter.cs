namespace intranet.core.Models.Stammdaten.FaktursStat;

/// <summary>
/// Row with a VerId and Name, scoped by a Mandant.
/// </summary>
public class Vertreter
{
    public int Mandant { get; set; }
    public int VerId { get; set; }
    public string? Name { get; set; }
}
