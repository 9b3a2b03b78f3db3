/*
 * Test host helpers. Each factory gets its own SQLite file, overrides settings before the host
 * starts, seeds entities and signs a client in through the stub login form; Dispose removes the
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.Roller.Tests;

/// <summary>
/// The program as appsettings.json sets it up, on a database of its own, with one more user
/// ("setter") who holds only Roller.AlarmSetting and no tenant.
/// </summary>
public class RollerWebFactory(string mode = "2") : WebApplicationFactory<Program>
{
    /// <summary>
    /// A new temp file per factory keeps tests from sharing rows.
    /// </summary>
    private readonly string _dbPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

    /// <summary>
    /// Guid.Parse throws if configuration gives the admin no TenantId.
    /// </summary>
    public Guid AdminTenantId => Guid.Parse(Services.GetRequiredService<IConfiguration>()["Users:admin:TenantId"]);

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", "Data Source=" + _dbPath);
        builder.UseSetting("Settings:Zalvotia.Ics.Roller.Mode", mode);
        // This key alone makes the setter section exist, which LoginModel requires before signing
        // in.
        builder.UseSetting("Users:setter:Permissions:0", "Roller.AlarmSetting");
    }

    public void Seed(params object[] entities)
    {
        using var scope = Services.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<RollerDbContext>();
        dbContext.AddRange(entities);
        dbContext.SaveChanges();
    }

    public async Task<HttpClient> SignInAsync(string userName)
    {
        // The client keeps cookies, so the antiforgery cookie from this GET and the sign-in cookie
        // from the POST stay with it.
        var client = CreateClient();
        var form = await client.GetStringAsync("/Account/Login");
        // The regex expects the attributes in the order name, type, value.
        var token = Regex.Match(form, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        await client.PostAsync("/Account/Login", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["UserName"] = userName,
            ["__RequestVerificationToken"] = token
        }));
        return client;
    }

    public static async Task<string> GetPageAsync(HttpClient client, string url)
    {
        // Razor encodes non-ASCII text as character references, so decoding lets the tests match
        // Chinese text literally.
        return WebUtility.HtmlDecode(await client.GetStringAsync(url));
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        // Pooled SQLite connections keep the file open; clearing the pools lets it be deleted.
        SqliteConnection.ClearAllPools();
        File.Delete(_dbPath);
    }
}
