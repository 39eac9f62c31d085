/*
 * Request data holding only a Mandant and a Begin–Ends range.
 */
namespace Api.Core.Models.RestRequests.Statistik;

public class FarbenUmsatzRequest
{
    public int Mandant { get; set; }
    public DateTime Begin { get; set; }
    public DateTime Ends { get; set; }
}
