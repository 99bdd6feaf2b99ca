using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Automation.Peers;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Data;

using Infragistics.Windows.DataPresenter;
using System.Windows.Controls.Primitives;


namespace Scrollbarissue
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        DataTable dt;
        public Window1()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //dataload
            dt = new DataTable();
            dt.Columns.Add("StaffID", typeof(string));
            dt.Columns.Add("Status", typeof(string));

            DataRow dr;
            for (int i = 1; i <= 20; i++)
            {
                dr = dt.NewRow();
                dr["StaffID"] = i.ToString();
                dr["Status"] = "N";
                dt.Rows.Add(dr);
            }
            // The grid binds to the view, so edits to dt show up in the grid.
            possibleDuplicateRecordsResultGrid.DataSource = dt.DefaultView; 

        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
           string staff_id = string.Empty;
            // The row is taken from the tick box that raised the event: its DataContext is its
            // cell's DataRecord, which need not be the grid's active record.
            DataRecord record = ((FrameworkElement)sender).DataContext as DataRecord;
            if (record != null)
            {
                DataRowView rowView = record.DataItem as DataRowView;
                staff_id = rowView["StaffId"].ToString();
            }
            UpdateDataTable("A", staff_id);
        }

        /// <summary>
        /// Sets Status to status on the first row whose StaffID equals staffid and returns the same
        /// table. An empty or unknown id matches no row, so nothing changes.
        /// </summary>
        private DataTable UpdateDataTable(string status, string staffid)
        {
            for (int RowID = 0; RowID < dt.Rows.Count; RowID++)
            {
                // Column lookup by name ignores case here, so "StaffId" finds the "StaffID"
                // column.
                if (dt.Rows[RowID]["StaffId"].ToString() == staffid)
                { 
                    dt.Rows[RowID]["Status"] = status; 
                    // Marks the row Unchanged, so the edit is not kept as a pending change.
                    dt.Rows[RowID].AcceptChanges();
                    // StaffIDs are "1" to "20" and unique, so one match is enough.
                    break;
                }
            }
            return dt;
        }


        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            string staff_id = string.Empty;
            DataRecord record = ((FrameworkElement)sender).DataContext as DataRecord;
            if (record != null)
            {
                DataRowView rowView = record.DataItem as DataRowView;
                staff_id = rowView["StaffId"].ToString();
            }
            UpdateDataTable("N", staff_id);
        }
    }

    public class CheckBoxConverter : System.Windows.Data.IValueConverter
    {
        private const string STAFF_CHECKBOX = "Staff_CheckBox";
        /// <summary>
        /// "A" and "L" show as ticked. Every other value, including "N", shows as clear.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //if we return va("L") == false, then we will have a issue that we could not see the checkbox checked if we access to the last row with "L" status
            //so we return true for "L"
            return value.ToString() == "A" || value.ToString() == "L" ? true : false;
        }

        /// <summary>
        /// A tick writes "A" and a clear writes "N", so an "L" row becomes "A" once ticked again.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (bool)value == true ? "A" : "N";
        }
    }
} 
