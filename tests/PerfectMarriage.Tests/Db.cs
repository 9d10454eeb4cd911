using Npgsql;

namespace PerfectMarriage.Tests;

/// <summary>The site's PostgreSQL database, for what no page writes and for checking what the pages saved.</summary>
public static class Db
{
    static readonly string Connection = Environment.GetEnvironmentVariable("DB_URL")
        ?? "Host=127.0.0.1;Username=perfectmarriage;Password=perfectmarriage;Database=perfectmarriage";

    public static object Scalar(string sql, params (string Name, object Value)[] parameters)
    {
        using var connection = new NpgsqlConnection(Connection);
        connection.Open();
        using var command = new NpgsqlCommand(sql, connection);
        foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value);
        return command.ExecuteScalar();
    }

    public static string NewEmail() => $"member{Guid.NewGuid():N}@example.com";
}
