/*
 * The Ssids returned for a manifest; the list stays empty if the JSON omits it.
 */
namespace intranet.core.Models.VersandV2;

public class ManifestResponse
{
    public List<string> Ssids { get; set; } = [];
}
