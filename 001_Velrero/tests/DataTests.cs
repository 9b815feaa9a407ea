using Npgsql;
using Velrero.DB.Router.Employees;

namespace Velrero.Data.Tests;

/// <summary>
/// The client's data code against the PostgreSQL server that .ci/run starts, set up as App sets
/// it up, on the schema that ships with the client. DB inside namespace Velrero is the namespace
/// Velrero.DB, hence DBWrapper.DB for the class.
/// </summary>
public class DataTests
{
    // The connection string that App passes to DBWrapper.DB.InitPostgreSQL.
    private const string ConnectionString = "Host=localhost;Port=5432;Username=postgres;Password=CHANGE_ME;Database=postgres;Pooling=true;Minimum Pool Size=0;Maximum Pool Size=100;Timeout=15;Command Timeout=30;Application Name=Velrero.WinUI3;";

    public DataTests()
    {
        DBWrapper.DB.InitPostgreSQL(ConnectionString);
        Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
        Execute("TRUNCATE users, employees RESTART IDENTITY");
        Execute("INSERT INTO users (login, password_hash) VALUES ($1, crypt($2, gen_salt('bf')))", "anna", "secret");
        Execute("INSERT INTO employees (first_name, last_name, status) VALUES ('Jan', 'Kowalski', 1), ('Anna', 'Nowak', NULL), ('Piotr', 'Nowakowski', 2)");
    }

    private static void Execute(string sql, params object[] values)
    {
        using var command = DBWrapper.DB.DataSource.CreateCommand(sql);
        foreach (var value in values)
            command.Parameters.Add(new NpgsqlParameter { Value = value });
        command.ExecuteNonQuery();
    }

    [Theory]
    [InlineData("anna", "secret", true)]
    [InlineData("anna", "wrong", false)]
    [InlineData("nobody", "secret", false)]
    public void LoginNeedsAKnownUserAndTheRightPassword(string login, string password, bool expected)
    {
        Assert.Equal(expected, DBWrapper.DB.Login(login, password));
    }

    [Fact]
    public void AllEmployeesAreListedWithTheirStoredStatus()
    {
        var employees = EmployeesRouter.GetEmployees("");

        Assert.Equal(
            new (string, string, short?)[] { ("Jan", "Kowalski", 1), ("Anna", "Nowak", null), ("Piotr", "Nowakowski", 2) },
            employees.Select(e => (e.FirstName, e.LastName, e.Status)));
    }

    [Fact]
    public void FilterKeepsTheLastNamesThatContainItsTextInAnyCase()
    {
        Assert.Equal(new[] { "Nowak", "Nowakowski" }, EmployeesRouter.GetEmployees("NOWAK").Select(e => e.LastName));
    }
}
