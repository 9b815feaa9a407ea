using Microsoft.UI.Xaml.Controls;

namespace Velrero.UserControls.DataGridView.CollumTypePopUps
{
    /// <summary>
    /// A column filter popup holding a text box; the text typed is the query. Flyout supplies
    /// the rest of IFilterFlyout.
    /// </summary>
    public class FilterFlyoutText : Flyout, IFilterFlyout
    {
        private readonly TextBox textBox = new TextBox { MinWidth = 200 };

        public FilterFlyoutText()
        {
            Content = textBox;
        }

        public string GetQuery() => textBox.Text;

        public bool SetQuery(string query)
        {
            if (query == null)
                return false;
            textBox.Text = query;
            return true;
        }

        public void Clean() => textBox.Text = "";
    }
}
