/*
 * Postal code and place name pair, returned as a list by GeoInfoService's lookup.
 */
namespace Api.Core.Models.GeoData;

public class GeoDbInfo
{
    public string? Plz { get; set; }
    public string? Ort { get; set; }
}
