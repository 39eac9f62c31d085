/*
 * Loads one KundenUmsatz by mand and kdnr; the result may be null.
 */
using Api.Core.Models.Stammdaten;
using System.Threading.Tasks;

namespace Api.Intranet.Client.Services.Umsatz
{

    public interface IKundenUmsatzService
    {
        Task<KundenUmsatz?> LoadKundenUmsatzAsync(int mand, int kdnr);
    }
}
