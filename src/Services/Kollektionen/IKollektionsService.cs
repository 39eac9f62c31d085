using intranet.core.Models.Kollektionen;
using intranet.core.Models.Stammdaten.FaktursStat;

namespace Api.Intranet.Client.Services.Kollektionen
{
    /// <summary>
    /// Most queries take only verid, while CreateRennerlisteAsync also needs mand and a von to bis
    /// range.
    /// </summary>
    public interface IKollektionsService
    {
        /// <summary>
        /// Holt Kollektionsdaten für eine bestimmte Vertreter-ID
        /// </summary>
        Task<List<KollektionsModel>> LoadDataAsync(int verid);

        /// <summary>
        /// Erstellt eine Rennerliste für einen Zeitraum
        /// </summary>
        Task<List<Rennerliste>> CreateRennerlisteAsync(int mand, int verid, DateTime von, DateTime bis);

        /// <summary>
        /// Holt alle verfügbaren Kollektionen (Vertreter)
        /// </summary>
        Task<List<intranet.core.Models.Stammdaten.FaktursStat.Vertreter>> LoadKollektionenAsync();
        /// <summary>
        /// Uses the same verid key as LoadDataAsync but returns KollektionsModelExtended for the
        /// Inventur.
        /// </summary>
        Task<List<KollektionsModelExtended>> LoadKollDataForInventurAsync(int verid);
    }
}
