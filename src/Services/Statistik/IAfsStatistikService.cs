using Api.Core.Models;
using Api.Core.Models.RestRequests.Statistik;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;
using Api.Core.Enumerations;

namespace Api.Intranet.Client.Services.Statistik
{
    /// <summary>
    /// Every call here returns a nullable result, so callers must handle null as a separate case
    /// from an empty collection. The Read methods return IEnumerable, while the others return List.
    /// </summary>
    public interface IAfsStatistikService
    {
        /// <summary>
        /// This overload covers all article groups for one vertreterNr in the from to range.
        /// </summary>
        Task<List<Api.Core.Models.Stammdaten.Afs>?> LoadAfsUmsatzByVertreterAsync(int mand, int vertreterNr, DateTime from, DateTime to);


        /// <summary>
        /// Narrows the previous overload to article groups from agrVon to agrBis. The two overloads
        /// differ only by these int parameters placed before the dates, so argument order matters.
        /// </summary>
        Task<List<Api.Core.Models.Stammdaten.Afs>?> LoadAfsUmsatzByVertreterAsync(int mand, int vertreterNr, int agrVon, int agrBis, DateTime from, DateTime to);

        /// <summary>
        /// Holt 4-Jahres-Umsatzentwicklung für einen Vertreter
        /// </summary>
        Task<VertreterUmsatzEntwicklung?> LoadVertreterUmsatzEntwicklungAsync(int mand);

        /// <summary>
        /// Holt alle Kunden eines Vertreters, die im angegebenen Jahr eingetragen wurden
        /// </summary>
        Task<List<Debitor>?> LoadKundenListeNachEintrittAsync(int mand, int vtr, int year);

        /// <summary>
        /// Holt Umsatz-Übersicht für einen Vertreter
        /// </summary>
        Task<VertreterUmsatzUebersicht?> LoadVertreterUmsatzUebersichtAsync(
            int mand,
            int vertreterNr,
            DateTime from,
            DateTime to);

        /// <summary>
        /// Holt Farbumsatz (Gold-, Gelbgold-, Rotgold-Umsatz in €)
        /// </summary>
        Task<List<AfsFarbeUmsatz>?> LoadAfsFarbenUmsatzAsync(
            int mand,
            DateTime from,
            DateTime to);

        /// <summary>
        /// Holt Legierungs-Umsatz (Goldumsatz)
        /// </summary>
        Task<List<AfsLegierungsUmsatz>?> LoadAfsLegierungsumsatzAsync(
            int mand,
            DateTime from,
            DateTime to);

        /// <summary>
        /// Holt Legierungs-Umsatz für einen Vertreter
        /// </summary>
        Task<List<AfsLegierungsUmsatz>?> LoadAfsLegierungsumsatzByVertreterAsync(
            int mand,
            int vertreterNr,
            DateTime from,
            DateTime to);

        /// <summary>
        /// Holt Legierung+Farbe kombiniert
        /// </summary>
        Task<List<AfsLegierungFarbUmsatz>?> LoadLegierungFarbUmsatzAsync(
            int mand,
            DateTime from,
            DateTime to);

        /// <summary>
        /// Holt Umsatz nach Systemen (Übersicht)
        /// </summary>
        Task<List<AfsUsystemUmsatzUebersicht>?> LoadAfsUsystemUmsatzUebersichtAsync(
            int mand,
            DateTime from,
            DateTime to);

        /// <summary>
        /// Returns the same AfsUsystemUmsatzUebersicht type as the system overview and takes the
        /// same parameters, but covers Prospekte.
        /// </summary>
        Task<List<AfsUsystemUmsatzUebersicht>?> LoadAfsProspekteUmsatzUebersichtAsync(
            int mand,
            DateTime from,
            DateTime to);

        /// <summary>
        /// Holt Rennerliste für einzelne Systeme
        /// </summary>
        Task<List<AfsRennerliste>?> LoadRennerlisteUsystemeAsync(
            int mand,
            DateTime from,
            DateTime to,
            List<string> usysteme);

        /// <summary>
        /// Holt Kundenumsatz nach Artikelgruppe mit Kunden-Filter
        /// </summary>
        Task<List<AfsKundenUmsatz>?> LoadAfsKundenAgrUmsatzAsync(
            int mand,
            List<int> kundenListe,
            int agrVon,
            int agrBis,
            bool onlyKonfi,
            DateTime from,
            DateTime to);

        /// <summary>
        /// Holt Kundennummern-Detail mit monatlicher Aufschlüsselung
        /// </summary>
        Task<List<AfsKundenDetailUmsatz>?> LoadAfsKundenDetailUmsatzAsync(
            int mand,
            int kundennummer,
            int year);

        /// <summary>
        /// Holt den Umsatz für einen spezifischen Kunden
        /// </summary>
        Task<List<Api.Core.Models.Stammdaten.Afs>?> LoadAfsKundenUmsatzAsync(
            int mand,
            int kdnr,
            DateTime from,
            DateTime to);

        /// <summary>
        /// Holt Artikelgruppen-Umsatz für einen Vertreter
        /// </summary>
        public Task<List<AfsAgrUmsatz>?> LoadArtikelgruppenUmsatzVertreterAsync(
            int mand,
            int vtr,
            DateTime start,
            DateTime ends);

        /// <summary>
        /// Holt Vergleichs-Umsatz für einen Vertreter: Letztes Jahr vs Vorletztes Jahr
        /// </summary>
        public Task<List<AfsAgrUmsatzVergleich>?> LoadArtikelgruppenUmsatzVergleichAsync(
            int mand,
            int vtr);

        /// <summary>
        /// Holt die Rennerliste (Top-Artikel nach Umsatz)
        /// </summary>
        public Task<List<AfsRennerliste>?> LoadUmsatzArtikelAsync(
            int mand,
            DateTime from,
            DateTime to,
            int topN);

        /// <summary>
        /// Takes the same parameters and returns the same result type as the topN overload of
        /// LoadUmsatzArtikelAsync. The other LoadUmsatzArtikelAsync overload, which takes vtr and
        /// artikel, returns Afs records instead.
        /// </summary>
        Task<List<AfsRennerliste>?> LoadRennerlisteExclusivAsync(
            int mand,
            DateTime from,
            DateTime to,
            int topN);

        /// <summary>
        /// Holt Umsatz für einen spezifischen Artikel
        /// </summary>
        public Task<List<Api.Core.Models.Stammdaten.Afs>?> LoadUmsatzArtikelAsync(
            int mand,
            int vtr,
            string artikel,
            DateTime from,
            DateTime to);

        /// <summary>
        /// Holt Sonne-Mond-Morgen Umsatz für einen Vertreter
        /// </summary>
        Task<List<AfsSonneMondMorgenUmsatz>?> LoadSonneMondMorgenAsync(int mand, int vtr, DateTime from, DateTime to);

        /// <summary>
        /// Holt Kundenumsatz pro Land für einen Zeitraum
        /// </summary>
        public Task<IEnumerable<AfsKundenUmsatzLander>?> ReadKundenUmsatzLanderZeitraumAsync(
            int mand,
            int verid,
            int landid,
            DateTime requestBegin,
            DateTime requestEnds);

        /// <summary>
        /// Holt Kundenumsätze pro Status
        /// </summary>
        public Task<IEnumerable<Api.Core.Models.Stammdaten.Kdu>?> ReadKundenumsatzKduStatusAsync(
            int mand,
            string status);

        /// <summary>
        /// Holt Kundenumsatz pro Status für einen Zeitraum
        /// </summary>
        public Task<IEnumerable<AfsKundenUmsatzStatus>?> ReadKundenUmsatzStatusZeitraumAsync(
            int mand,
            int verid,
            KundenStatus status,
            DateTime requestBegin,
            DateTime requestEnds);

        /// <summary>
        /// Holt die Intrastat-Daten
        /// </summary>
        Task<List<IntrastatData>?> LoadIntrastatAsync(
            int mand,
            int year,
            int month);

        /// <summary>
        /// Lädt einen Umsatz-PDF basierend auf der Auswahl
        /// </summary>
        Task<PdfResponse?> LoadUmsatzDocumentFromAuswahlAsync(UmsatzAusAuswahlRequest request);

        /// <summary>
        /// Lädt einen Umsatz-PDF basierend auf dem Angebot
        /// </summary>
        Task<PdfResponse?> LoadUmsatzDocumentFromAngebotAsync(UmsatzAusAngebotRequest request);
    }
}
