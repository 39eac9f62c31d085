namespace intranet.core.Models.Portal;

/// <summary>
/// One Kundenbesuch row with its Id, Kdnr, VerId and Datum.
/// </summary>
public class KundenbesuchDto
{
    public int Id { get; set; }
    public int Kdnr { get; set; }
    public int VerId { get; set; }
    public DateTime Datum { get; set; }
}
