namespace Api.Core.Models.Usysteme;

/// <summary>
/// Plain Usystem row: Id and Bezeichnung under a Mandant.
/// </summary>
public class Usystem
{
    public int Mandant { get; set; }
    public int Id { get; set; }
    public string? Bezeichnung { get; set; }
}
