/*
 * A booking window for reused windows and doors. It sums the prices of the active rows and adds a
 * reservation charge for each day beyond 30 until the picked date. It shows the component,
 * reservation and total amounts as whole kroner. The fields component_price, reservation_price and
 * timespan are shared between the handlers. The date handler reuses the last component_price, and
 * the two row handlers reuse the last timespan, so either kind of change brings the total up to
 * date.
 */
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsPresentation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RalveTo
{
    /// <summary>
    /// Interaction logic for UserControl11.xaml
    /// </summary>
    [global::Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl11 : Window
    {
        /// <summary>
        /// Holds the latest sum of the active rows. It stays 0 until DisableCB or EnableCB runs.
        /// </summary>
        public double component_price;
        private double reservation_price;

        public List<Shopping> windows { set; get; }
        public List<Shopping> doors { set; get; }

        /// <summary>
        /// Whole days from today to the picked date. It stays 0 until a date is picked.
        /// </summary>
        int timespan = 0;
        public UserControl11()
        {
            InitializeComponent();
            windows = new List<Shopping>();
            this.lvWindows.ItemsSource = windows;
            doors = new List<Shopping>();
            this.lvDoors.ItemsSource = doors;
            // Blacking out past dates keeps a picked date from giving a negative timespan.
            dp1.BlackoutDates.AddDatesInPast();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Open CircleBank webpage
            System.Diagnostics.Process.Start("https://circlebank.dk/");
        }

        /// <summary>
        /// Inactive rows count as 0. With windows at 1000 (active) and 500 (inactive) and a door at
        /// 2000 (active), component_price is 3000.
        /// </summary>
        private void DisableCB(object sender, RoutedEventArgs e)
        {
            List<double> prices_win = new List<double>();
            List<double> prices_doo = new List<double>();

            for (int i = 0; i < windows.Count; i++)
            {
                if (!windows[i].active)
                    prices_win.Add(0);
                else
                {
                    prices_win.Add(windows[i].price);
                }
            }

            for (int i = 0; i < doors.Count; i++)
            {
                if (!doors[i].active)
                    prices_doo.Add(0);
                else
                {
                    prices_doo.Add(doors[i].price);
                }
            }

            component_price = prices_win.Sum() + prices_doo.Sum();

            // Convert.ToInt32 rounds to the nearest whole number, with halves going to the even
            // number. The ",00" is fixed text, so 1234.5 shows as "1234,00 DKK".
            compon_price.Text = Convert.ToInt32(component_price).ToString() + ",00 DKK";

            // The charge is 0.5% of the component price for each day beyond 30. With 40 days and
            // 3000, that is 10 × 0.005 × 3000 = 150, for a total of 3150.
            if (timespan > 30)
            {
                reservation_price = (timespan - 30) * 0.005 * component_price;
                reserv_price.Text = Convert.ToInt32(reservation_price).ToString() + ",00 DKK";
            }
            else
            {
                reservation_price = 0;
                reserv_price.Text = "0,00 DKK";
            }

            tot_price.Text = Convert.ToInt32(component_price + reservation_price).ToString() + ",00 DKK";
        }

        /// <summary>
        /// Runs the same recalculation as DisableCB, step for step.
        /// </summary>
        private void EnableCB(object sender, RoutedEventArgs e)
        {
            List<double> prices_win = new List<double>();
            List<double> prices_doo = new List<double>();

            for (int i = 0; i < windows.Count; i++)
            {
                if (!windows[i].active)
                    prices_win.Add(0);
                else
                {
                    prices_win.Add(windows[i].price);
                }
            }

            for (int i = 0; i < doors.Count; i++)
            {
                if (!doors[i].active)
                    prices_doo.Add(0);
                else
                {
                    prices_doo.Add(doors[i].price);
                }
            }

            component_price = prices_win.Sum() + prices_doo.Sum();

            compon_price.Text = Convert.ToInt32(component_price).ToString() + ",00 DKK";

            if (timespan > 30)
            {
                reservation_price = (timespan - 30) * 0.005 * component_price;
                reserv_price.Text = Convert.ToInt32(reservation_price).ToString() + ",00 DKK";
            }
            else
            {
                reservation_price = 0;
                reserv_price.Text = "0,00 DKK";
            }

            tot_price.Text = Convert.ToInt32(component_price + reservation_price).ToString() + ",00 DKK";
        }

        /// <summary>
        /// A cleared date returns early and leaves the previous timespan and amounts in place. A
        /// date 45 days ahead charges for 15 days.
        /// </summary>
        private void dp1_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!dp1.SelectedDate.HasValue)
                return;

            timespan = (dp1.SelectedDate.Value.Date - DateTime.Now.Date).Days;
            if (timespan > 30)
            {
                reservation_price = (timespan-30) * 0.005 * component_price;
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
    }
}
