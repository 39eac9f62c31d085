using intranet.core.Models.Versand;

namespace Api.Intranet.Client.Services.Versand
{
    /// <summary>
    /// Service für Versand-Adressen
    /// </summary>
    public interface IVersandAdressenService
    {
        /// <summary>
        /// Holt alle alternativen Versandadressen für einen Kunden
        /// </summary>
        Task<List<VersandAlternativAdresse>> GetByKundennummerAsync(int mand, int kundennummer);

        /// <summary>
        /// Erstellt oder aktualisiert eine alternative Adresse
        /// </summary>
        Task<VersandAlternativAdresse> SaveAsync(SaveVersandAlternativAdresseRequest request);

        /// <summary>
        /// Löscht eine alternative Adresse
        /// </summary>
        Task<bool> DeleteAsync(int id);
    }
}
