/*
 * A Kollektion row plus a Menge count, as KollektionsService loads it for the inventory.
 */
namespace intranet.core.Models.Kollektionen;

public class KollektionsModelExtended : KollektionsModel
{
    public int Menge { get; set; }
}
