/*
 * Builds the whole chart in the constructor from a SimplePlot: window, palette, one chart area, an
 * optional title, a legend, one line series per enabled Series2d, and finally the axes. The plot's
 * axes are mapped onto the area's primary and secondary X and Y axes by their Position. Nothing
 * refreshes the chart from the plot afterwards, so SaveImage writes it as it was built.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace OpenTDv63.Results.Plot.Internal
{
    //--------------------------------------------------------------------------------------------------------
    //! 
    //! @brief The window of a SimplePlot: a Chart showing the plot's series on its axes, with its title
    //! and legend. The plot must be ready to output (axes set and scaled) before this is made.
    //! 
    //--------------------------------------------------------------------------------------------------------
    public class SimplePlotDialog : Form
    {
        private readonly Chart chart;

        public SimplePlotDialog(SimplePlot plot)
        {
            Text = plot.Title;
            ClientSize = plot.Size;
            chart = new Chart { Dock = DockStyle.Fill, Size = plot.Size, Palette = plot.Palette };
            if (plot.UseCustomPalette)
            {
                // The custom colours take the place of the named palette set just above.
                chart.Palette = ChartColorPalette.None;
                chart.PaletteCustomColors = plot.CustomPalette;
            }
            var area = new ChartArea();
            chart.ChartAreas.Add(area);
            if (plot.TitleEnabled)
            {
                chart.Titles.Add(new Title(plot.Title, plot.TitlePosition, plot.TitleFont, plot.TitleColor));
            }
            // This is fully qualified because this namespace has its own Legend class.
            chart.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend { Enabled = !plot.Legend.AutoHidden });

            // i counts only enabled series, so the names run Series1, Series2 and so on without
            // gaps and stay unique in the chart.
            int i = 0;
            foreach (Series2d s in plot.Series)
            {
                if (!s.Enabled) { continue; }
                var series = new Series("Series" + (++i))
                {
                    LegendText = s.Name,
                    ChartType = SeriesChartType.Line,
                    BorderDashStyle = s.LineStyle,
                    BorderWidth = s.LineWidth,
                    Color = s.LineColor,
                    MarkerStyle = s.MarkerStyle,
                    MarkerSize = s.MarkerSize,
                    MarkerColor = s.MarkerColor,
                    MarkerBorderColor = s.MarkerBorderColor,
                    MarkerBorderWidth = s.MarkerBorderWidth,
                    MarkerStep = s.MarkerStep,
                    XAxisType = s.XAxis.Position == Axis.Positions.SECONDARY ? AxisType.Secondary : AxisType.Primary,
                    YAxisType = s.YAxis.Position == Axis.Positions.SECONDARY ? AxisType.Secondary : AxisType.Primary,
                };
                // X and Y values are each read in their own axis's units, so they match the range
                // that SetAxes gives that axis.
                series.Points.DataBindXY(s.XData.GetValues(s.XAxis.Units), s.YData.GetValues(s.YAxis.Units));
                chart.Series.Add(series);
            }
            // Several axes with the same Position write to the same chart axis, so the last one in
            // the list sets its title and range.
            SetAxes(plot.XAxes, area.AxisX, area.AxisX2);
            SetAxes(plot.YAxes, area.AxisY, area.AxisY2);

            Controls.Add(chart);
        }

        private static void SetAxes(List<Axis> axes, System.Windows.Forms.DataVisualization.Charting.Axis primary, System.Windows.Forms.DataVisualization.Charting.Axis secondary)
        {
            foreach (var axis in axes)
            {
                var chartAxis = axis.Position == Axis.Positions.SECONDARY ? secondary : primary;
                chartAxis.Enabled = AxisEnabled.True;
                chartAxis.Title = axis.Name;
                // Range and interval are copied as stored and the autoscale flags are not read
                // here, so the plot must have filled these values already.
                chartAxis.Minimum = axis.MinimumValue;
                chartAxis.Maximum = axis.MaximumValue;
                chartAxis.Interval = axis.Interval;
            }
        }

        public void SaveImage(Stream stream, ChartImageFormat format)
        {
            chart.SaveImage(stream, format);
        }
    }
}
