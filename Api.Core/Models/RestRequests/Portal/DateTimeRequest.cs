/*
 * A Von–Bis date range that PortalService posts when counting customer visits.
 */
namespace Api.Core.Models.RestRequests.Portal;

public class DateTimeRequest
{
    public DateTime Von { get; set; }
    public DateTime Bis { get; set; }
}
