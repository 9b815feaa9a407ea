using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Velrero.DB.Router.Employees;
using Velrero.UserControls.DataGridView.CollumTypePopUps;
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

}
