namespace intranet.core.Models.Versand;

/// <summary>
/// Holds a single Version string, which may be null.
/// </summary>
public class DhlVersionInfo
{
    public string? Version { get; set; }
}
