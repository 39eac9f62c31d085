/*
 * Request type for UPS end-of-day processing; it carries no fields at all.
 */
namespace intranet.core.Models.Versand.Ups;

public class UpsEndOfDayRequest
{
}
