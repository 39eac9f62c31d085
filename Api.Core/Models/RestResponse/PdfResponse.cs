/*
 * Wraps raw document bytes in Data, which may be null.
 */
namespace Api.Core.Models.RestResponse;

public class PdfResponse
{
    public byte[]? Data { get; set; }
}
