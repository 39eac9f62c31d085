namespace intranet.core.Models.Portal.Requests;

/// <summary>
/// Request data with an Id and a Titel to be saved.
/// </summary>
public class SaveTaskRequest
{
    public int Id { get; set; }
    public string? Titel { get; set; }
}
