/*
 * Customer master row scoped to one Mandant: number, name, assigned Vertreter, Eintritt date and
 * KundenStatus.
 */
using Api.Core.Enumerations;

namespace Api.Core.Models.Stammdaten;

public class Debitor
{
    public int Mandant { get; set; }
    public int Kdnr { get; set; }
    public string? Name { get; set; }
    public int Vertreter { get; set; }
    public DateTime Eintritt { get; set; }
    public KundenStatus Status { get; set; }
}
