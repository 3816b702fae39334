/*
 * Builds an unopened SQLite connection from the "default" connection string in appsettings.json,
 * and reads that file again on each call.
 */
using Microsoft.Extensions.Configuration;
using System.Data;
using System.Data.SQLite;

namespace LC3.Infrastructure;

/// <summary>
/// Builds SQLite connections that belong to the Infrastructure project.
/// </summary>
public class ConnectionFactory
{
    public static IDbConnection GetConnection()
    {
        string connectionString = LoadConnectionString();
        return new SQLiteConnection(connectionString, true);
    }

    private static string LoadConnectionString()
    {
        // The JSON file is not marked optional, so a missing appsettings.json in the application's
        // base directory throws here instead of giving an empty configuration.
        var configuration = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile("appsettings.json")
            .Build();

        return configuration.GetConnectionString("default");
    }
}
