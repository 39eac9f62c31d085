/*
 * File name and raw bytes of a trade document to upload to FedEx.
 */
namespace intranet.core.Models.Versand.Fedex;

public class FedexTradeDocumentUploadRequest
{
    public string? FileName { get; set; }
    public byte[]? Data { get; set; }
}
