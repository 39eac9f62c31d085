/*
 * Plain holder of a Kundenbesuch Id and its Datum, without other fields.
 */
namespace Api.Core.Models.Portal;

public class KundenbesuchSimple
{
    public int Id { get; set; }
    public DateTime Datum { get; set; }
}
