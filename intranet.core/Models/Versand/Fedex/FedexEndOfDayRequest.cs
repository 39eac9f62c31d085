namespace intranet.core.Models.Versand.Fedex;

/// <summary>
/// Empty request body; it carries no fields at all.
/// </summary>
public class FedexEndOfDayRequest
{
}
