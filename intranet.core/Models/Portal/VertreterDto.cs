namespace intranet.core.Models.Portal;

/// <summary>
/// Plain holder pairing an Id with a Name, nothing more.
/// </summary>
public class VertreterDto
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
