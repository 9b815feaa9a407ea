using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Velrero.DB.Router.Employees;
using Velrero.UserControls.DataGridView.CollumTypePopUps;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace Velrero.Pages
{
    /// <summary>
    /// The last member stands for no status.
    /// </summary>
    public enum Status { Bezrobotny , Robotny, Troche_robotny, brak };

    /// <summary>
    /// One employee as the list shows it, the status by its Status member's name.
    /// </summary>
    public record EmployeeRow(string FirstName, string LastName, string Status);

    public sealed partial class Employees : Page
    {
        private readonly FilterFlyoutText filter = new FilterFlyoutText();

        public Employees()
        {
            InitializeComponent();
            // Once the filter closes, the list holds only the last names that contain its text.
            filter.Closed += (_, _) => LoadEmployees(filter.GetQuery());
            LoadEmployees("");
        }

        private void LoadEmployees(string lastNameFilter)
        {
            employeeList.ItemsSource = EmployeesRouter.GetEmployees(lastNameFilter)
                .Select(e => new EmployeeRow(e.FirstName, e.LastName, (e.Status is short s ? (Status)s : Status.brak).ToString()))
                .ToList();
        }

        private void FilterButton_Click(object sender, RoutedEventArgs e)
        {
            filter.ShowAt(filterButton, new FlyoutShowOptions());
        }
    }

}
