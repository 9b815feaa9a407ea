using System.Collections.Generic;
using Npgsql;

namespace Velrero.DB.Router.Employees
{
    /// <summary>
    /// One row of the employees table. Status is the stored number of a Velrero.Pages.Status
    /// member, or null for none.
    /// </summary>
    public record Employee(int Id, string FirstName, string LastName, short? Status);

    public static class EmployeesRouter
    {
        /// <summary>
        /// Lists the employees whose last name contains lastNameFilter, ignoring case; an empty
        /// filter lists all.
        /// </summary>
        public static List<Employee> GetEmployees(string lastNameFilter)
        {
            // DB here would name the namespace Velrero.DB, hence the full name of the class.
            using var command = global::Velrero.DBWrapper.DB.DataSource.CreateCommand(
                "SELECT id, first_name, last_name, status FROM employees WHERE strpos(lower(last_name), lower(@filter)) > 0 ORDER BY id");
            command.Parameters.AddWithValue("filter", lastNameFilter);
            using var reader = command.ExecuteReader();
            var employees = new List<Employee>();
            while (reader.Read())
                employees.Add(new Employee(reader.GetInt32(0), reader.GetString(1), reader.GetString(2), reader.IsDBNull(3) ? null : reader.GetInt16(3)));
            return employees;
        }
    }
}
