/*
 * Async contract for EdelmetallEntwicklung records keyed by year, covering read, save, create and
 * delete. Creation takes separate gold, platinum and palladium values, while save and delete
 * report success as a bool.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Intranet.Client.Services.EdelmetallEntwicklung
{
    public interface IEdelmetallEntwicklungsService
    {
        Task<List<Api.Core.Models.Stammdaten.EdelmetallEntwicklung>> LoadEdelmetallEntwicklungAsync();
        Task<Api.Core.Models.Stammdaten.EdelmetallEntwicklung> LoadEdelmetallEntwicklungAsync(int jahr);
        Task<bool> SaveEdelmetallEntwicklung(Api.Core.Models.Stammdaten.EdelmetallEntwicklung entwicklung);
        Task<Api.Core.Models.Stammdaten.EdelmetallEntwicklung> CreateEdelmetallEntwicklungAsync(int jahr, double gold, double platin, double palladium);
        Task<bool> DeleteEdelmetallEntwicklungAsync(int jahr);
    }
}
