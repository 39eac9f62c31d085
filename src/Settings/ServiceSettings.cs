/*
 * Bindable holder for the service URL and app name, and both may be null.
 */
namespace Api.Intranet.Client.Settings;

public class ServiceSettings
{
    public string? ServiceUrl { get; set; }
    public string? AppName { get; set; }
}
