/*
 * Prices a selection of windows and doors shown in two list views and adds a reservation fee that
 * depends on a chosen date. The checkbox handlers sum the price of every active item into
 * component_price. The date picker stores the day count up to the chosen date in timespan. Each
 * handler uses whichever of the two values the other last stored. Beyond 30 days the fee is 0.5
 * percent of component_price per extra day, and all three totals are shown as whole numbers
 * followed by a DKK suffix.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace RalveTo
{
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibraryAttribute(false)]
    public partial class UserControl20 : Window
    {
        /// <summary>
        /// Sum of active item prices from the latest checkbox change; it stays zero until one
        /// fires, so a date picked first gives a zero fee.
        /// </summary>
        public double component_price = 0;
        private double reservation_price;
        public List<Shopping> windows { get; set; }
        public List<Shopping> doors { get; set; }

        public UserControl20()
        {

            InitializeComponent();
            windows = new List<Shopping>();
            this.lvWindows.ItemsSource = windows;

            doors = new List<Shopping>();
            this.lvDoors.ItemsSource = doors;

            // Blacks out every day before today so a picked date never gives a negative timespan.
            dp1.BlackoutDates.AddDatesInPast();

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Opens a fixed web address with the system's default handler.
            Process.Start("https://circlebank.dk/");

        }

        /// <summary>
        /// Whole days from today to the picked date; it stays 0 until a date is picked.
        /// </summary>
        int timespan = 0;
        private void DisableCB(object sender, RoutedEventArgs e)
        {
            List<double> prices_win = new List<double>();
            List<double> prices_doo = new List<double>();

            for (int i = 0; i < windows.Count; i++)
            {
                // Unchecked items add zero instead of being skipped, so the list keeps one entry
                // per window.
                if (!windows[i].active) prices_win.Add(0); else
                {
                    prices_win.Add(windows[i].price);
                }
            }

            for (int i = 0; i < doors.Count; i++)
            {
                if (!doors[i].active) prices_doo.Add(0); else
                {
                    prices_doo.Add(doors[i].price);
                }
            }
            component_price = prices_win.Sum() + prices_doo.Sum();

            // Convert.ToInt32 rounds to the nearest whole number, with halves going to even, and
            // the text then appends a fixed ,00 decimal part.
            compon_price.Text = Convert.ToInt32(component_price).ToString() + ",00 DKK";

            if (timespan > 30)
            {
                // Example: 40 days and 10000 in components give (40 - 30) * 0.005 * 10000 = 500,
                // so the total shown is 10500.
                reservation_price = ((timespan - 30) * 0.005) * component_price;
                reserv_price.Text = Convert.ToInt32(reservation_price).ToString() + ",00 DKK";
            }

            else
            {
                reserv_price.Text = "0,00 DKK";
            }

            tot_price.Text = Convert.ToInt32(component_price + reservation_price).ToString() + ",00 DKK";
        }
        private void EnableCB(object sender, RoutedEventArgs e)
        {
            List<double> prices_win = new List<double>();
            List<double> prices_doo = new List<double>();

            for (int i = 0; i < windows.Count; i++)
            {
                if (!windows[i].active) prices_win.Add(0); else
                {
                    prices_win.Add(windows[i].price);
                }
            }

            for (int i = 0; i < doors.Count; i++)
            {
                if (!doors[i].active) prices_doo.Add(0); else
                {
                    prices_doo.Add(doors[i].price);
                }
            }
            component_price = prices_win.Sum() + prices_doo.Sum();

            compon_price.Text = Convert.ToInt32(component_price).ToString() + ",00 DKK";
            if (timespan > 30)
            {
                reservation_price = ((timespan - 30) * 0.005) * component_price;
                reserv_price.Text = Convert.ToInt32(reservation_price).ToString() + ",00 DKK";
            }

            else
            {
                reserv_price.Text = "0,00 DKK";
            }

            tot_price.Text = Convert.ToInt32(component_price + reservation_price).ToString() + ",00 DKK";

        }

        private void dp1_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared date returns early, keeping the previous timespan and fee.
            if (!dp1.SelectedDate.HasValue) return;
        
            // Only the date parts are compared, so the time of day does not change the count;
            // tomorrow gives 1.
            timespan = (dp1.SelectedDate.Value.Date - DateTime.Now.Date).Days;
            if (timespan > 30)
            {
                reservation_price = ((timespan - 30) * 0.005) * component_price;
                reserv_price.Text = Convert.ToInt32(reservation_price).ToString() + ",00 DKK";
                tot_price.Text = Convert.ToInt32(component_price + reservation_price).ToString() + ",00 DKK";

            }

            else
            {
                reservation_price = 0;
                reserv_price.Text = "0,00 DKK";
                tot_price.Text = Convert.ToInt32(component_price).ToString() + ",00 DKK";

            }
        }

        private void DragMe(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                DragMove();
            }
            catch (Exception) { }
        }

        private void Close(object sender, RoutedEventArgs e)
        {
            
            this.DialogResult = false;
        }



    }
}
