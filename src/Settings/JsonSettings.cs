/*
 * Shared camelCase, case-insensitive serializer options, and changing them after first use throws
 * InvalidOperationException.
 */
using System.Text.Json;

namespace Api.Intranet.Client.Settings;

public static class JsonSettings
{
    public static readonly JsonSerializerOptions Options = new()
    {
        WriteIndented = true,
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        PropertyNameCaseInsensitive = true
    };
}
