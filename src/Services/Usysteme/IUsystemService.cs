using Api.Core.Models.Usysteme;

namespace Api.Intranet.Client.Services.Usysteme
{
    /// <summary>
    /// Loads the Usystem list for one mand, the same type that IPortalService.LoadUsystemeAsync
    /// returns.
    /// </summary>
    public interface IUsystemService
    {
        /// <summary>
        /// Holt alle USystems
        /// </summary>
        Task<List<Usystem>> LoadAsync(int mand);
    }
}
