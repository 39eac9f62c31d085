/*
 * Async lookup of MetallFarbe entries for one mand value.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Intranet.Client.Services.Farben
{
    public interface IFarbenService
    {
        Task<List<MetallFarbe>> LoadAsync(int mand);
    }
}
