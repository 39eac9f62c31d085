/*
 * Gives the intranet client typed access to the server's sales statistics over HTTP. Each public
 * method either builds a request object from its arguments and posts it to a route under
 * v3/statistik, or places its arguments straight into a GET path. Posted calls serialize the
 * request with default JsonSerializer options, check the status code, and read the body with the
 * shared JsonSettings.Options. GET calls use GetFromJsonAsync, which also throws on a non-success
 * status. The methods share only the injected HttpClient, need no call order and keep no state
 * between calls.
 */
using Api.Core.Enumerations;
using Api.Core.Models.RestRequests.Statistik;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;
using Api.Intranet.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Intranet.Client.Services.Statistik;

/// <summary>
/// Implementierung des Statistik-Services. Kommuniziert über HTTP mit dem
/// entsprechenden Controller auf der Server-Seite.
/// </summary>
public class AfsStatistikService : IAfsStatistikService
{
    private readonly ILogger<AfsStatistikService> _logger;
    /// <summary>
    /// Every route below is relative, so calls only resolve if this injected client has a
    /// BaseAddress. This class never disposes the client, so its lifetime stays with whoever
    /// supplies it.
    /// </summary>
    private readonly HttpClient _client;

    public AfsStatistikService(ILogger<AfsStatistikService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        // Logged at trace level on each construction, so the line appears once per instance that
        // gets created.
        _logger.LogTrace("{ServiceName} created.", nameof(AfsStatistikService));
    }

    /// <summary>
    /// Posts a VertreterMandantUmsatzRequest without article group bounds. The next overload fills
    /// the same request type with ArtikelgruppeVon and ArtikelgruppeBis as well, and sends it to
    /// the /agr route instead.
    /// </summary>
    public async Task<List<Afs>> LoadAfsUmsatzByVertreterAsync(int mand, int vertreterNr, DateTime from, DateTime to)
    {
        var request = new VertreterMandantUmsatzRequest
        {
            Mandant = mand,
            VertreterNummer = vertreterNr,
            Begin = from,
            Ends = to
        };

        // The request is written with default serializer options, so properties go out under their
        // declared names unless the request class renames them with attributes. The response, by
        // contrast, is read with JsonSettings.Options.
        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/vertreter", requestString);
        // Throws HttpRequestException for any non-success status before the body is parsed, so an
        // error body is never deserialized into the result type.
        response.EnsureSuccessStatusCode();
        // DeserializeAsync returns null when the body is the JSON literal null, and nothing here
        // replaces it, so callers get null in that case. Malformed JSON throws JsonException.
        return await JsonSerializer.DeserializeAsync<List<Afs>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<List<Afs>> LoadAfsUmsatzByVertreterAsync(int mand, int vertreterNr, int agrVon, int agrBis, DateTime from, DateTime to)
    {
        var request = new VertreterMandantUmsatzRequest
        {
            Mandant = mand,
            VertreterNummer = vertreterNr,
            ArtikelgruppeVon = agrVon,
            ArtikelgruppeBis = agrBis,
            Begin = from,
            Ends = to
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/vertreter/agr", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<Afs>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<VertreterUmsatzEntwicklung> LoadVertreterUmsatzEntwicklungAsync(int mand)
    {
        // A null body is replaced by a new empty VertreterUmsatzEntwicklung, so this method does
        // not return null. For example, mand 3 requests
        // "v3/statistik/umsatz/vertreter/entwicklung/3".
        return await _client.GetFromJsonAsync<VertreterUmsatzEntwicklung>($"v3/statistik/umsatz/vertreter/entwicklung/{mand}") ?? new();
    }

    public async Task<List<Debitor>> LoadKundenListeNachEintrittAsync(int mand, int vtr, int year)
    {
        // mand, vtr and year become three path segments. Unlike the GET methods that fall back to
        // an empty value, a null body comes back here as null.
        return await _client.GetFromJsonAsync<List<Debitor>>($"v3/statistik/kunden/eintritt/{mand}/{vtr}/{year}");
    }

    /// <summary>
    /// Sends the same payload as the first LoadAfsUmsatzByVertreterAsync overload, but the
    /// uebersicht route is read as one VertreterUmsatzUebersicht object rather than a list.
    /// </summary>
    public async Task<VertreterUmsatzUebersicht> LoadVertreterUmsatzUebersichtAsync(int mand, int vertreterNr, DateTime from, DateTime to)
    {
        var request = new VertreterMandantUmsatzRequest
        {
            Mandant = mand,
            VertreterNummer = vertreterNr,
            Begin = from,
            Ends = to
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/vertreter/uebersicht", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<VertreterUmsatzUebersicht>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// Only the mandant and the period are sent; this request carries no representative filter.
    /// </summary>
    public async Task<List<AfsFarbeUmsatz>> LoadAfsFarbenUmsatzAsync(int mand, DateTime from, DateTime to)
    {
        var request = new FarbenUmsatzRequest
        {
            Mandant = mand,
            Begin = from,
            Ends = to
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/farben", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsFarbeUmsatz>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<List<AfsLegierungsUmsatz>> LoadAfsLegierungsumsatzAsync(int mand, DateTime from, DateTime to)
    {
        var request = new LegierungsUmsatzRequest
        {
            Mandant = mand,
            Begin = from,
            Ends = to
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/legierungen", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsLegierungsUmsatz>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }


    /// <summary>
    /// Targets the representative variant of the alloy route. Here the representative number goes
    /// into the Vtr property of VertreterLegierungsUmsatzRequest rather than into a VertreterNummer
    /// property.
    /// </summary>
    public async Task<List<AfsLegierungsUmsatz>> LoadAfsLegierungsumsatzByVertreterAsync(int mand, int vertreterNr, DateTime from, DateTime to)
    {
        var request = new VertreterLegierungsUmsatzRequest
        {
            Mandant = mand,
            Begin = from,
            Ends = to,
            Vtr = vertreterNr
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/vertreter/legierungen", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsLegierungsUmsatz>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// Reuses LegierungsUmsatzRequest from LoadAfsLegierungsumsatzAsync; only the /farbe route and
    /// the AfsLegierungFarbUmsatz result type differ.
    /// </summary>
    public async Task<List<AfsLegierungFarbUmsatz>> LoadLegierungFarbUmsatzAsync(int mand, DateTime from, DateTime to)
    {
        var request = new LegierungsUmsatzRequest
        {
            Mandant = mand,
            Begin = from,
            Ends = to
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/legierungen/farbe", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsLegierungFarbUmsatz>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }


    public async Task<List<AfsUsystemUmsatzUebersicht>> LoadAfsUsystemUmsatzUebersichtAsync(int mand, DateTime from, DateTime to)
    {
        var request = new UsystemUmsatzUebersichtRequest
        {
            Mandant = mand,
            Begin = from,
            Ends = to
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/usysteme/uebersicht", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsUsystemUmsatzUebersicht>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// Shares both the request and the result type with LoadAfsUsystemUmsatzUebersichtAsync, and
    /// only the prospekte route differs. A change to either model therefore affects both methods.
    /// </summary>
    public async Task<List<AfsUsystemUmsatzUebersicht>> LoadAfsProspekteUmsatzUebersichtAsync(int mand, DateTime from, DateTime to)
    {
        var request = new UsystemUmsatzUebersichtRequest
        {
            Mandant = mand,
            Begin = from,
            Ends = to
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/prospekte/uebersicht", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsUsystemUmsatzUebersicht>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// The usysteme list is serialized as a JSON array in Usysteme. An empty list sends an empty
    /// array, while null sends JSON null.
    /// </summary>
    public async Task<List<AfsRennerliste>> LoadRennerlisteUsystemeAsync(int mand, DateTime from, DateTime to, List<string> usysteme)
    {
        var request = new UsystemRennerlisteRequest
        {
            Mandant = mand,
            Begin = from,
            Ends = to,
            Usysteme = usysteme
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/rennerliste/usysteme", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsRennerliste>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// Combines an explicit list of customer numbers, the article group range agrVon to agrBis and
    /// the onlyKonfi flag in one request. All values are forwarded as given without checks, so
    /// agrVon greater than agrBis is sent unchanged.
    /// </summary>
    public async Task<List<AfsKundenUmsatz>> LoadAfsKundenAgrUmsatzAsync(int mand, List<int> kundenListe, int agrVon, int agrBis, bool onlyKonfi, DateTime from, DateTime to)
    {
        var request = new KundenMandantArtikelgruppeUmsatzRequest
        {
            Mandant = mand,
            Begin = from,
            Ends = to,
            Kundennummern = kundenListe,
            ArtikelgruppeVon = agrVon,
            ArtikelgruppeBis = agrBis,
            OnlyKonfi = onlyKonfi
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/kunden/agr", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsKundenUmsatz>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<List<AfsKundenDetailUmsatz>> LoadAfsKundenDetailUmsatzAsync(int mand, int kundennummer, int year)
    {
        // The customer number travels in the GET path here, and a null body is returned as null,
        // as in LoadKundenListeNachEintrittAsync.
        return await _client.GetFromJsonAsync<List<AfsKundenDetailUmsatz>>($"v3/statistik/umsatz/kunde/{mand}/{kundennummer}/{year}");
    }

    public async Task<List<Afs>> LoadAfsKundenUmsatzAsync(int mand, int kdnr, DateTime from, DateTime to)
    {
        var request = new KundenUmsatzRequest
        {
            Mandant = mand,
            KdNr = kdnr,
            Begin = from,
            Ends = to
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        // The customer number goes into KdNr of a posted request with a free period, while
        // LoadAfsKundenDetailUmsatzAsync puts it in the URL together with a year.
        var response = await _client.PostAsync($"v3/statistik/umsatz/kunde/zeitraum", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<Afs>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// This overload filters by representative and article number and returns Afs rows; the
    /// overload with topN returns AfsRennerliste rows instead.
    /// </summary>
    public async Task<List<Afs>> LoadUmsatzArtikelAsync(int mand, int vtr, string artikel, DateTime from, DateTime to)
    {
        var request = new ArtikelUmsatzRequest
        {
            Mandant = mand,
            Artikelnummer = artikel,
            Verteternummer = vtr,
            Begin = from,
            Ends = to
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/artikel", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<Afs>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// Reuses VertreterMandantUmsatzRequest, but posts to the rennerliste/sonnemondmorgen route and
    /// reads AfsSonneMondMorgenUmsatz rows.
    /// </summary>
    public async Task<List<AfsSonneMondMorgenUmsatz>> LoadSonneMondMorgenAsync(int mand, int vtr, DateTime from, DateTime to)
    {
        var request = new VertreterMandantUmsatzRequest
        {
            Mandant = mand,
            Begin = from,
            Ends = to,
            VertreterNummer = vtr
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/rennerliste/sonnemondmorgen", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsSonneMondMorgenUmsatz>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }


    /// <summary>
    /// Declared as IEnumerable, the result is actually a List&lt;AfsKundenUmsatzLander&gt;, or null
    /// for a JSON null body. verid and landid are mapped to VertreterNummer and LaenderNr.
    /// </summary>
    public async Task<IEnumerable<AfsKundenUmsatzLander>> ReadKundenUmsatzLanderZeitraumAsync(int mand, int verid, int landid, DateTime requestBegin, DateTime requestEnds)
    {
        var request = new VertreterUmsatzZeitraumLaenderRequest
        {
            Mandant = mand,
            LaenderNr = landid,
            VertreterNummer = verid,
            Begin = requestBegin,
            Ends = requestEnds
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/kunden/zeitraum/laender", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsKundenUmsatzLander>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<IEnumerable<Kdu>> ReadKundenumsatzKduStatusAsync(int mand, string status)
    {
        // status becomes a path segment exactly as written, so it must not contain route
        // characters such as a slash. A null body yields an empty collection.
        return await _client.GetFromJsonAsync<List<Kdu>>($"v3/statistik/umsatz/kunden/status/{mand}/{status}") ?? [];
    }

    /// <summary>
    /// With default serializer options, the KundenStatus value is written as its number unless a
    /// converter is declared on the enum type.
    /// </summary>
    public async Task<IEnumerable<AfsKundenUmsatzStatus>> ReadKundenUmsatzStatusZeitraumAsync(int mand, int verid, KundenStatus status, DateTime requestBegin, DateTime requestEnds)
    {
        var request = new VertreterUmsatzZeitraumStatusRequest
        {
            Mandant = mand,
            Status = status,
            VertreterNummer = verid,
            Begin = requestBegin,
            Ends = requestEnds
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/kunden/zeitraum/status", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsKundenUmsatzStatus>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<List<AfsAgrUmsatz>> LoadArtikelgruppenUmsatzVertreterAsync(int mand, int vtr, DateTime start, DateTime ends)
    {
        var request = new ArtikelgruppenVertreterUmsatzRequest
        {
            Mandant = mand,
            Vertreternummer = vtr,
            Begin = start,
            Ends = ends
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        // Posts to the plain agr route. The comparison method below uses a GET on agr/vergleich
        // with no period.
        var response = await _client.PostAsync($"v3/statistik/umsatz/agr", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsAgrUmsatz>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<List<AfsAgrUmsatzVergleich>> LoadArtikelgruppenUmsatzVergleichAsync(int mand, int vtr)
    {
        // For example, mand 1 and vtr 12 request "v3/statistik/umsatz/agr/vergleich/1/12". A null
        // body becomes an empty list.
        return await _client.GetFromJsonAsync<List<AfsAgrUmsatzVergleich>>($"v3/statistik/umsatz/agr/vergleich/{mand}/{vtr}") ?? [];
    }

    /// <summary>
    /// topN is placed in the request unchanged. The client does not trim the returned list itself,
    /// so its length is whatever the response contains.
    /// </summary>
    public async Task<List<AfsRennerliste>> LoadUmsatzArtikelAsync(int mand, DateTime from, DateTime to, int topN)
    {
        var request = new ArtikelRennerlisteRequest
        {
            Mandant = mand,
            Begin = from,
            Ends = to,
            TopN = topN
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/rennerliste/artikel", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsRennerliste>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// Sends an identical payload to the topN overload of LoadUmsatzArtikelAsync; only the exclusiv
    /// route differs.
    /// </summary>
    public async Task<List<AfsRennerliste>> LoadRennerlisteExclusivAsync(int mand, DateTime from, DateTime to, int topN)
    {
        var request = new ArtikelRennerlisteRequest
        {
            Mandant = mand,
            Begin = from,
            Ends = to,
            TopN = topN
        };

        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/rennerliste/exclusiv", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<AfsRennerliste>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<List<IntrastatData>> LoadIntrastatAsync(int mand, int year, int month)
    {
        // year and month are placed in the path as plain integers, so month 3 is sent as "3", not
        // "03". A null body becomes an empty list.
        return await _client.GetFromJsonAsync<List<IntrastatData>>($"v3/statistik/umsatz/intrastat/{mand}/{year}/{month}") ?? [];
    }

    /// <summary>
    /// The caller-built UmsatzAusAuswahlRequest is posted as is, with no field set or checked here.
    /// The PdfResponse is read as JSON like every other result, not as a raw file stream.
    /// </summary>
    public async Task<PdfResponse> LoadUmsatzDocumentFromAuswahlAsync(UmsatzAusAuswahlRequest request)
    {
        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        var response = await _client.PostAsync($"v3/statistik/umsatz/document/auswahl", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<PdfResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// Works like LoadUmsatzDocumentFromAuswahlAsync, but with an UmsatzAusAngebotRequest and the
    /// angebot route. A JSON null body returns null.
    /// </summary>
    public async Task<PdfResponse> LoadUmsatzDocumentFromAngebotAsync(UmsatzAusAngebotRequest request)
    {
        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        var response = await _client.PostAsync($"v3/statistik/umsatz/document/angebot", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<PdfResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }
}
