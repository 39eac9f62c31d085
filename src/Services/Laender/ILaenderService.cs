using Api.Core.Models.Stammdaten;

namespace Api.Intranet.Client.Services.Laender
{
    /// <summary>
    /// Both calls take mand, so the country lists are loaded separately for each mand.
    /// </summary>
    public interface ILaenderService
    {
        /// <summary>
        /// Holt alle Länder
        /// </summary>
        Task<List<Land>> LoadAsync(int mand);

        /// <summary>
        /// Holt alle EU-Länder
        /// </summary>
        Task<List<Land>> LoadEuAsync(int mand);
    }
}
