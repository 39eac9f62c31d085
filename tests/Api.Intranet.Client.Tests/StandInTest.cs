using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Api.Intranet.Client.Tests;

/// <summary>
/// Hosts the stand-in back end in-process, one for each test class (or one on its own data file); its client is
/// the HttpClient of the real services. A base path the stand-in doesn't serve makes it answer 404.
/// </summary>
public abstract class StandInTest(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    /// <summary>
    /// T needs a constructor taking (ILogger&lt;T&gt;, HttpClient). A data file starts a separate
    /// host on it. basePath needs a trailing slash, or relative request paths drop it.
    /// </summary>
    protected T Service<T>(string? dataFile = null, string basePath = "") => (T)Activator.CreateInstance(typeof(T), new Logger<T>(NullLoggerFactory.Instance),
        (dataFile is null ? factory : factory.WithWebHostBuilder(b => b.UseSetting("DataFile", dataFile))).CreateClient(new() { BaseAddress = new Uri("http://localhost/" + basePath) }))!;
}
