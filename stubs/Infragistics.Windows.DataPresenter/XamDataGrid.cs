// Stand-in for Infragistics' XamDataGrid, which no package registry serves: only the members that
// Scrollbarissue.Window1 uses, drawn with WPF's own ListView and GridView.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>
    /// Shows one row per item of DataSource and one column per field of the first FieldLayout.
    /// </summary>
    public class XamDataGrid : ListView
    {
        private IEnumerable dataSource;

        public FieldLayoutSettings FieldLayoutSettings { get; set; } = new FieldLayoutSettings();

        public Collection<FieldLayout> FieldLayouts { get; } = new Collection<FieldLayout>();

        public IEnumerable DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // The items are copied into a list once, so collection changes and later edits to
                // FieldLayouts never reach the grid, unlike Infragistics' XamDataGrid, which
                // follows change notifications; a null value throws here rather than clearing the
                // grid.
                var records = value.Cast<object>().Select(item => new DataRecord(item)).ToList();
                var fields = FieldLayouts.Take(1).SelectMany(layout => layout.Fields).ToList();
                if (FieldLayoutSettings.AutoGenerateFields && records.Count > 0)
                {
                    foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(records[0].DataItem))
                    {
                        if (!fields.Any(field => field.Name == property.Name))
                            fields.Add(new Field { Name = property.Name });
                    }
                }

                var view = new GridView();
                foreach (var field in fields)
                {
                    // A cell's DataContext is its row's DataRecord.
                    var cell = new FrameworkElementFactory(typeof(CellValuePresenter));
                    cell.SetBinding(ContentControl.ContentProperty, new Binding("DataItem." + field.Name));
                    if (field.Settings != null && field.Settings.CellValuePresenterStyle != null)
                        cell.SetValue(StyleProperty, field.Settings.CellValuePresenterStyle);
                    view.Columns.Add(new GridViewColumn { Header = field.Label ?? field.Name, CellTemplate = new DataTemplate { VisualTree = cell } });
                }
                View = view;
                ItemsSource = records;
            }
        }
    }

    public class FieldLayoutSettings
    {
        public bool AutoGenerateFields { get; set; } = true;
    }

    public class FieldLayout
    {
        public Collection<Field> Fields { get; } = new Collection<Field>();
    }

    public class Field
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public FieldSettings Settings { get; set; }
    }

    public class FieldSettings
    {
        public Style CellValuePresenterStyle { get; set; }
    }

    /// <summary>
    /// One cell; with no style it shows its field's value as text.
    /// </summary>
    public class CellValuePresenter : ContentControl
    {
    }

    public class DataRecord
    {
        internal DataRecord(object dataItem)
        {
            DataItem = dataItem;
        }

        public object DataItem { get; }
    }
}
