namespace intranet.core.Models.Portal;

/// <summary>
/// Plain data holder carrying only an Id and a Name.
/// </summary>
public class SachbearbeiterDto
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
