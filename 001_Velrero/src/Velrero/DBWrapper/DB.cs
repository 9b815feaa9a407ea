using Npgsql;

namespace Velrero.DBWrapper
{
    /// <summary>
    /// Holds the PostgreSQL connection pool that the data code shares.
    /// </summary>
    public static class DB
    {
        public static NpgsqlDataSource DataSource { get; private set; }

        /// <summary>
        /// Creates the pool from the connection string, with the pool sizes and timeouts it names.
        /// </summary>
        public static void InitPostgreSQL(string connectionString)
        {
            DataSource = NpgsqlDataSource.Create(connectionString);
        }

        /// <summary>
        /// Whether a user with this login has this password. Passwords are stored as pgcrypto
        /// crypt hashes, so the stored hash is its own salt.
        /// </summary>
        public static bool Login(string login, string password)
        {
            using var command = DataSource.CreateCommand(
                "SELECT EXISTS (SELECT 1 FROM users WHERE login = @login AND password_hash = crypt(@password, password_hash))");
            command.Parameters.AddWithValue("login", login);
            command.Parameters.AddWithValue("password", password);
            return (bool)command.ExecuteScalar();
        }
    }
}
