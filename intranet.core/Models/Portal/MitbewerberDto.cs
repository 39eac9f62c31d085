namespace intranet.core.Models.Portal;

/// <summary>
/// Plain holder of a Name tied to a Kdnr under a Mandant.
/// </summary>
public class MitbewerberDto
{
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public string? Name { get; set; }
}
