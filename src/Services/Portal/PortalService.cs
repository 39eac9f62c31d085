/*
 * Client for the portal endpoints under v1/portal: roles, users, Vertreter and Sachbearbeiter
 * lists, a user's tasks, customer lookup and search, customer visits, Usystem assignments,
 * Mitbewerber and newsletter status. Each method sends one request through the injected
 * HttpClient. List reads turn a null body into an empty list, and single-object reads return the
 * body behind a null-forgiving !. GETs throw on an error status, and POSTs call
 * EnsureSuccessStatusCode before reading. DeleteTaskAsync is the only method that reports failure
 * as false.
 */
using Api.Core.Models.Portal;
using Api.Core.Models.RestRequests.Portal;
using Api.Core.Models.Usysteme;
using intranet.core.Models.Portal;
using intranet.core.Models.Portal.Requests;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Intranet.Client.Services.Portal;

public class PortalService : IPortalService
{
    private readonly ILogger<PortalService> _logger;
    private readonly HttpClient _client;

    public PortalService(ILogger<PortalService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(PortalService));
    }

    /// <summary>
    /// Roles of one user; GetRolesAsync below returns all roles without a user filter.
    /// </summary>
    public async Task<List<MembershipRoleDto>> GetRolesForUserAsync(int userId) =>
        await _client.GetFromJsonAsync<List<MembershipRoleDto>>($"v1/portal/roles/user/{userId}") ?? [];

    public async Task<List<MembershipRoleDto>> GetRolesAsync() =>
        await _client.GetFromJsonAsync<List<MembershipRoleDto>>("v1/portal/roles") ?? [];

    public async Task<List<VertreterDto>> GetAllVertreterAsync() =>
        await _client.GetFromJsonAsync<List<VertreterDto>>("v1/portal/vertreter") ?? [];

    public async Task<List<SachbearbeiterDto>> GetAllSachbearbeiterAsync() =>
        await _client.GetFromJsonAsync<List<SachbearbeiterDto>>("v1/portal/sachbearbeiter") ?? [];

    public async Task<List<UserDto>> GetAllUsersAsync() =>
        await _client.GetFromJsonAsync<List<UserDto>>("v1/portal/users") ?? [];

    public async Task<List<TaskplanerDto>> GetTasksAsync(int userId) =>
        await _client.GetFromJsonAsync<List<TaskplanerDto>>($"v1/portal/tasks/{userId}") ?? [];

    /// <summary>
    /// Posts one task for the user and returns the TaskplanerDto from the response body.
    /// </summary>
    public async Task<TaskplanerDto> SaveTaskAsync(int userId, SaveTaskRequest request)
    {
        var response = await _client.PostAsJsonAsync($"v1/portal/tasks/{userId}", request);
        // Throws on a non-success status before reading, so an error body is never parsed as a
        // task.
        response.EnsureSuccessStatusCode();
        return (await response.Content.ReadFromJsonAsync<TaskplanerDto>())!;
    }

    /// <summary>
    /// Batch form: posts the whole list to the .../list path in one request; a null body comes back
    /// as an empty list.
    /// </summary>
    public async Task<List<TaskplanerDto>> SaveTasksAsync(int userId, List<SaveTaskRequest> requests)
    {
        var response = await _client.PostAsJsonAsync($"v1/portal/tasks/{userId}/list", requests);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<List<TaskplanerDto>>() ?? [];
    }

    /// <summary>
    /// Reports failure as false instead of throwing, unlike the other write calls here.
    /// </summary>
    public async Task<bool> DeleteTaskAsync(int id) =>
        (await _client.DeleteAsync($"v1/portal/tasks/{id}")).IsSuccessStatusCode;

    /// <summary>
    /// The ! only silences the compiler; a JSON null body still yields null.
    /// </summary>
    public async Task<KundeDto> LoadKundeAsync(int mand, int kdnr) =>
        (await _client.GetFromJsonAsync<KundeDto>($"v1/portal/kunde/{mand}/{kdnr}"))!;

    /// <summary>
    /// EscapeDataString keeps the whole text a single value parameter; for example A&amp;B is sent
    /// as A%26B instead of splitting the query.
    /// </summary>
    public async Task<List<KundeDto>> SearchKundenAsync(string searchValue) =>
        await _client.GetFromJsonAsync<List<KundeDto>>($"v1/portal/kunden/search?value={Uri.EscapeDataString(searchValue)}") ?? [];

    public async Task<List<KundenbesuchDto>> GetKundenbesucheAsync(int mand, int kdnr) =>
        await _client.GetFromJsonAsync<List<KundenbesuchDto>>($"v1/portal/kundenbesuche/{mand}/{kdnr}") ?? [];

    /// <summary>
    /// Sends the date range as a POST body instead of query parameters; a non-success status throws
    /// before the list is read.
    /// </summary>
    public async Task<List<AnzahlKundenbesuch>> CountKundenBesucheForVertreterAsync(DateTimeRequest request)
    {
        var response = await _client.PostAsJsonAsync("v1/portal/kundenbesuche/anzahl", request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<List<AnzahlKundenbesuch>>() ?? [];
    }

    public async Task<List<KundenbesuchSimple>> LoadKundenbesucheSimpleAsync(int mand, int kdnr) =>
        await _client.GetFromJsonAsync<List<KundenbesuchSimple>>($"v1/portal/kundenbesuche/simple/{mand}/{kdnr}") ?? [];

    /// <summary>
    /// The ! again hides nothing at run time; a null body returns null.
    /// </summary>
    public async Task<Kundenbesuch> LoadKundenbesuchAsync(int id) =>
        (await _client.GetFromJsonAsync<Kundenbesuch>($"v1/portal/kundenbesuch/{id}"))!;

    public async Task<List<Usystem>> LoadUsystemeAsync(int mand) =>
        await _client.GetFromJsonAsync<List<Usystem>>($"v1/portal/usysteme/{mand}") ?? [];

    public async Task<List<KundenSystem>> LoadUsystemeFromKundeAsync(int mand, int kdnr) =>
        await _client.GetFromJsonAsync<List<KundenSystem>>($"v1/portal/usysteme/kunde/{mand}/{kdnr}") ?? [];

    /// <summary>
    /// Same customer as LoadUsystemeFromKundeAsync, but the ext path returns the UsystemExt shape.
    /// </summary>
    public async Task<List<UsystemExt>> LoadKundenUsystemeWcfAsync(int mand, int kdnr) =>
        await _client.GetFromJsonAsync<List<UsystemExt>>($"v1/portal/usysteme/kunde/ext/{mand}/{kdnr}") ?? [];

    /// <summary>
    /// Sends no body (null content); the ids go into the path as mand/kdnr/usystemId, which differs
    /// from the parameter order.
    /// </summary>
    public async Task AddUsystemToKundeWcfAsync(int usystemId, int kdnr, int mand) =>
        (await _client.PostAsync($"v1/portal/usysteme/kunde/{mand}/{kdnr}/{usystemId}", null)).EnsureSuccessStatusCode();

    /// <summary>
    /// Same path as the add call but with DELETE; a non-success status throws instead of returning
    /// false.
    /// </summary>
    public async Task RemoveUsystemFromKundeWcfAsync(int usystemId, int kdnr, int mand) =>
        (await _client.DeleteAsync($"v1/portal/usysteme/kunde/{mand}/{kdnr}/{usystemId}")).EnsureSuccessStatusCode();

    public async Task<List<MitbewerberDto>> GetMitbewerberFuerKundeAsync(int mand, int kdnr) =>
        await _client.GetFromJsonAsync<List<MitbewerberDto>>($"v1/portal/mitbewerber/{mand}/{kdnr}") ?? [];

    /// <summary>
    /// A null JSON body still returns null despite the !.
    /// </summary>
    public async Task<KundenNewsletter> CheckForNewsletterAsync(int mand, int kdnr) =>
        (await _client.GetFromJsonAsync<KundenNewsletter>($"v1/portal/newsletter/{mand}/{kdnr}"))!;
}
