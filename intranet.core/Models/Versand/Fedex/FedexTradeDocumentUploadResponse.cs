namespace intranet.core.Models.Versand.Fedex;

/// <summary>
/// Holds the DocumentId text of an uploaded document.
/// </summary>
public class FedexTradeDocumentUploadResponse
{
    public string? DocumentId { get; set; }
}
