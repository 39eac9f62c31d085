/*
 * One customer visit: Mandant, customer number, VerId, date and an optional note, loaded by Id
 * through PortalService.
 */
namespace Api.Core.Models.Portal;

public class Kundenbesuch
{
    public int Id { get; set; }
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public int VerId { get; set; }
    public DateTime Datum { get; set; }
    public string? Notiz { get; set; }
}
