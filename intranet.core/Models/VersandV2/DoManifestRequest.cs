/*
 * The Ssids to include in a manifest; the list starts empty.
 */
namespace intranet.core.Models.VersandV2;

public class DoManifestRequest
{
    public List<string> Ssids { get; set; } = [];
}
