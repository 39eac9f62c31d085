/*
 * Async lookup of GeoDbInfo entries for a given plz string.
 */
using Api.Core.Models.GeoData;

namespace Api.Intranet.Client.Services.GeoData
{
    public interface IGeoInfoService
    {
        Task<List<GeoDbInfo>> LoadGeoInfoByPlzAsync(string plz);
    }
}
