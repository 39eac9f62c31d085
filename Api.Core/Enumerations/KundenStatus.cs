/*
 * Three customer states, used on debitors and as a sales-query filter.
 */
namespace Api.Core.Enumerations;

public enum KundenStatus
{
    Aktiv,
    Inaktiv,
    Gesperrt
}
