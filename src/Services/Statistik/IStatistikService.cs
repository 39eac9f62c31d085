/*
 * Intranet-level async statistics queries. The two LoadLegierungsUmsatzAsync overloads return a
 * single double total, chosen by whether a KundeLegFromToRequest or a KundeFromToRequest is
 * passed. The other methods return per-customer lists, either for one year or for one agr over a
 * begin-ends range.
 */
using Api.Core.Models;
using Api.Core.Models.Stammdaten;

namespace Api.Intranet.Client.Services.Statistik
{
    /// <summary>
    /// Interface für Statistik-Operationen AUF INTRANET-EBENE
    /// </summary>
    public interface IStatistikService
    {
        Task<double> LoadLegierungsUmsatzAsync(
           KundeLegFromToRequest request );

        Task<double> LoadLegierungsUmsatzAsync(
           KundeFromToRequest request );

        Task<List<AfsKundenDetailUmsatz>> LoadKundenMonatsUmsatzAsync(
           int mand,
           int kdnr,
           int year);

        Task<List<Api.Core.Models.Stammdaten.Afs>> LoadArtikelgruppenUmsatzAsync(
           int mand,
           int kdnr,
           int agr,
           DateTime begin,
           DateTime ends);
    }

}
