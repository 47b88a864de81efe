/*
 * Builds a chart in the window at startup, with three series drawn as 100% stacked horizontal bars
 * whose values are random numbers. The constructor loads the XAML and then calls FillData.
 * FillData sets up the series mappings first and assigns the data last. GetUserData supplies each
 * series' numbers from a single shared random generator.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// A fixed seed makes the generator give the same sequence, and so the same chart, on each
        /// run.
        /// </summary>
        private System.Random rand = new System.Random(123456);

        public MainWindow()
        {
            InitializeComponent();
            FillData();
        }

        private void FillData()
        {

            // Only the bars and their labels are shown, since both axes are hidden.
            this.radChart1.DefaultView.ChartArea.AxisX.Visibility = System.Windows.Visibility.Hidden;
            this.radChart1.DefaultView.ChartArea.AxisY.Visibility = System.Windows.Visibility.Hidden;

            // first series
            SeriesMapping sm = new SeriesMapping();
            // All three definitions share the stack group "Sales", so their values stack into the
            // same bars.
            sm.SeriesDefinition = new HorizontalStackedBar100SeriesDefinition() { LabelSettings = { LabelDisplayMode = LabelDisplayMode.Outside }, StackGroupName = "Sales" };
            sm.LegendLabel = "Sales Legend";
            // CollectionIndex selects which inner array of ItemsSource feeds this series, so
            // series 0 reads data[0].
            sm.CollectionIndex = 0;
            sm.ItemMappings.Add(new ItemMapping() { DataPointMember = DataPointMember.YValue });

            // second series
            SeriesMapping sm1 = new SeriesMapping();
            sm1.SeriesDefinition = new HorizontalStackedBar100SeriesDefinition() { LabelSettings = { LabelDisplayMode = LabelDisplayMode.Outside }, StackGroupName = "Sales" };
            sm1.LegendLabel = "Sales Legend1";
            sm1.CollectionIndex = 1;
            sm1.ItemMappings.Add(new ItemMapping() { DataPointMember = DataPointMember.YValue });

            SeriesMapping sm2 = new SeriesMapping();
            sm2.SeriesDefinition = new HorizontalStackedBar100SeriesDefinition() { LabelSettings = { LabelDisplayMode = LabelDisplayMode.Outside }, StackGroupName = "Sales" };
            sm2.LegendLabel = "Sales Legend2";
            sm2.CollectionIndex = 2;
            sm2.ItemMappings.Add(new ItemMapping() { DataPointMember = DataPointMember.YValue });

            this.radChart1.SeriesMappings.Add(sm);
            this.radChart1.SeriesMappings.Add(sm1);
            this.radChart1.SeriesMappings.Add(sm2);

            List<double[]> data = new List<double[]>();

            // One array is made per mapping, matching CollectionIndex values 0 to 2.
            for (int i = 0; i < 3; i++)
            {
                data.Add(GetUserData());
            }

            this.radChart1.ItemsSource = data;
        }

        private double[] GetUserData()
        {
            double[] temp = new double[3];

            // Next's upper bound is exclusive, so each value lies from 10 to 99.
            temp[0] = rand.Next(10, 100);
            temp[1] = rand.Next(10, 100);
            temp[2] = rand.Next(10, 100);

            return temp;
        }
    }
}
