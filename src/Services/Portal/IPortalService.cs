/*
 * Async client contract for portal data, grouped into regions for roles, Vertreter,
 * Sachbearbeiter, users, Taskplaner entries, Kunden, Kundenbesuche, usystems and Mitbewerber. Many
 * customer lookups identify the customer by a mand and kdnr pair, while task operations are scoped
 * by userId. Saving returns the stored DTOs, deletes return a bool, and the usystem link changes
 * return a bare Task.
 */
using Api.Core.Models.RestRequests.Portal;
using Api.Core.Models.Portal;
using Api.Core.Models.Usysteme;
using intranet.core.Models.Portal;
using intranet.core.Models.Portal.Requests;

namespace Api.Intranet.Client.Services.Portal
{
    public interface IPortalService
    {
        #region Roles

        Task<List<MembershipRoleDto>> GetRolesForUserAsync(int userId);
        Task<List<MembershipRoleDto>> GetRolesAsync();

        #endregion

        #region Vertreter

        Task<List<VertreterDto>> GetAllVertreterAsync();

        #endregion

        #region Sachbearbeiter

        Task<List<SachbearbeiterDto>> GetAllSachbearbeiterAsync();

        #endregion

        #region Users

        Task<List<UserDto>> GetAllUsersAsync();

        #endregion

        #region Taskplaner

        Task<List<TaskplanerDto>> GetTasksAsync(int userId);
        Task<TaskplanerDto> SaveTaskAsync(int userId, SaveTaskRequest request);
        /// <summary>
        /// Batch form of SaveTaskAsync: every request is saved under the same userId, and the
        /// stored entries come back as a list.
        /// </summary>
        Task<List<TaskplanerDto>> SaveTasksAsync(int userId, List<SaveTaskRequest> requests);
        Task<bool> DeleteTaskAsync(int id);

        #endregion

        #region Kunden

        Task<KundeDto> LoadKundeAsync(int mand, int kdnr);
        Task<List<KundeDto>> SearchKundenAsync(string searchValue);

        #endregion

        #region Kundenbesuch

        Task<List<KundenbesuchDto>> GetKundenbesucheAsync(int mand, int kdnr);
        Task<List<AnzahlKundenbesuch>> CountKundenBesucheForVertreterAsync(DateTimeRequest request);
        
        Task<List<KundenbesuchSimple>> LoadKundenbesucheSimpleAsync(int mand, int kdnr);
        Task<Kundenbesuch> LoadKundenbesuchAsync(int id);
        #endregion

        #region USystem
        Task<List<Usystem>> LoadUsystemeAsync(int mand);
        Task<List<KundenSystem>> LoadUsystemeFromKundeAsync(int mand, int kdnr);
        Task<List<UsystemExt>> LoadKundenUsystemeWcfAsync(int mand, int kdnr);
        /// <summary>
        /// Parameters run usystemId, kdnr, mand, the reverse of the mand-then-kdnr order used
        /// elsewhere; all three are int, so swapped arguments still compile.
        /// </summary>
        Task AddUsystemToKundeWcfAsync(int usystemId, int kdnr, int mand);
        Task RemoveUsystemFromKundeWcfAsync(int usystemId, int kdnr, int mand);

        #endregion

        #region Mitbewerber

        Task<List<MitbewerberDto>> GetMitbewerberFuerKundeAsync(int mand, int kdnr);
        Task<KundenNewsletter> CheckForNewsletterAsync(int mand, int kdnr);

        #endregion
    }
}
