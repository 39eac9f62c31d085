/*
 * Plain bindable holder for API key and token-client credentials, and every value may be null.
 */
namespace Api.Intranet.Client.Settings;

public class AuthSettings
{
    public string? ApiKey { get; set; }
    public string? TokenEndpoint { get; set; }
    public string? ClientId { get; set; }
    public string? ClientSecret { get; set; }
    public string? Scopes { get; set; }
}
