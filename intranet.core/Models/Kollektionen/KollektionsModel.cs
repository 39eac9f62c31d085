namespace intranet.core.Models.Kollektionen;

/// <summary>
/// Pairs a VerId with one Artikelnummer, one entry per row.
/// </summary>
public class KollektionsModel
{
    public int VerId { get; set; }
    public string? Artikelnummer { get; set; }
}
