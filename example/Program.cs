// Example: a few calls of the library against the intranet back end whose URL is the first argument.
using Api.Intranet.Client.Services.Umsatz;
using Api.Intranet.Client.Services.Usysteme;
using Api.Intranet.Client.Services.Vertreter;
using Api.Intranet.Client.Settings;
using Microsoft.Extensions.Logging;

// args[0] must be present and must be an absolute URL, or the program throws before any request is
// sent.
var settings = new ServiceSettings { ServiceUrl = args[0] };
// Every service shares this one client, so their relative v1/... paths resolve against this base;
// a base without a trailing slash loses its last path segment.
var client = new HttpClient { BaseAddress = new Uri(settings.ServiceUrl) };
using var logging = LoggerFactory.Create(b => b.AddConsole());

// The ?? [] covers a null result, so the loop then prints nothing.
foreach (var v in await new VertreterService(logging.CreateLogger<VertreterService>(), client).LoadAsync(1) ?? [])
    Console.WriteLine($"Vertreter {v.VerId}: {v.Name}");
foreach (var u in await new UsystemService(logging.CreateLogger<UsystemService>(), client).LoadAsync(1) ?? [])
    Console.WriteLine($"Usystem {u.Id}: {u.Bezeichnung}");
// Asks for Mandant 1 and customer 1001; the ?. below prints an empty value if null came back.
var umsatz = await new KundenUmsatzService(logging.CreateLogger<KundenUmsatzService>(), client).LoadKundenUmsatzAsync(1, 1001);
Console.WriteLine($"Kundenumsatz 1001: {umsatz?.Umsatz}");
