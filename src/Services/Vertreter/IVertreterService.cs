/*
 * Async CRUD contract for Vertreter records identified by a mand and verId pair. Loads, save and
 * create return nullable records. Delete and ExistsAsync report their outcome as a bool, which
 * lets callers check for a record before creating or deleting it.
 */
using intranet.core.Models.Stammdaten.FaktursStat;

namespace Api.Intranet.Client.Services.Vertreter
{
    public interface IVertreterService
    {
        Task<List<intranet.core.Models.Stammdaten.FaktursStat.Vertreter>?> LoadAsync(int mand);
        Task<intranet.core.Models.Stammdaten.FaktursStat.Vertreter?> LoadAsync(int mand, int verId);
        Task<intranet.core.Models.Stammdaten.FaktursStat.Vertreter?> SaveAsync(intranet.core.Models.Stammdaten.FaktursStat.Vertreter vertreter);
        Task<intranet.core.Models.Stammdaten.FaktursStat.Vertreter?> CreateAsync(intranet.core.Models.Stammdaten.FaktursStat.Vertreter vertreter);
        Task<bool> DeleteAsync(int mand, int verId);
        Task<bool> ExistsAsync(int mand, int verId);
    }
}
