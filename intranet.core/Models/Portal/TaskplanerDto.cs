namespace intranet.core.Models.Portal;

/// <summary>
/// Task row: an Id, the owning UserId and a Titel.
/// </summary>
public class TaskplanerDto
{
    public int Id { get; set; }
    public int UserId { get; set; }
    public string? Titel { get; set; }
}
