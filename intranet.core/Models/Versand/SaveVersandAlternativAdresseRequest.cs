namespace intranet.core.Models.Versand;

/// <summary>
/// Request data for saving an address row with Id, Mandant, Kundennummer, Name and Ort.
/// </summary>
public class SaveVersandAlternativAdresseRequest
{
    public int Id { get; set; }
    public int Mandant { get; set; }
    public int Kundennummer { get; set; }
    public string? Name { get; set; }
    public string? Ort { get; set; }
}
