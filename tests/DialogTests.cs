/*
 * xUnit tests that open the About, error and histogram forms, look up their controls by name, and
 * check visibility, layout sizes and chart data. Modal dialogs are driven from their Shown event,
 * because ShowDialog blocks until a click closes them. The histogram tests change the track bar
 * and check box directly and read the chart's points right after.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Image_Segmentation_on_GPU;
using Xunit;

// The forms share Mono's one Windows Forms driver, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DialogTests
{
    /// <summary>
    /// Controls.Find with true searches nested containers. Single throws when the name matches no
    /// control or more than one, so a renamed or duplicated control fails the test.
    /// </summary>
    static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    [Fact]
    public void AboutOpensWithItsIconAndLogoAndCloses()
    {
        using (MyFormAbout form = new MyFormAbout())
        {
            Assert.NotNull(form.Icon);
            Assert.NotNull(Find<PictureBox>(form, "pictureBox_Logo").Image);
            // ShowDialog does not return until the form closes, so the click is made from Shown.
            // The test expects that click to close the dialog with OK.
            form.Shown += (s, e) => Find<Button>(form, "button1").PerformClick();
            Assert.Equal(DialogResult.OK, form.ShowDialog());
        }
    }

    [Fact]
    public void ErrorButtonsShowEachSetFromLeftToRight()
    {
        var sets = new[] {
            Tuple.Create(MessageBoxButtons.OK, new[] { DialogResult.OK }),
            Tuple.Create(MessageBoxButtons.OKCancel, new[] { DialogResult.OK, DialogResult.Cancel }),
            Tuple.Create(MessageBoxButtons.AbortRetryIgnore, new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }),
            Tuple.Create(MessageBoxButtons.YesNoCancel, new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }),
            Tuple.Create(MessageBoxButtons.YesNo, new[] { DialogResult.Yes, DialogResult.No }),
            Tuple.Create(MessageBoxButtons.RetryCancel, new[] { DialogResult.Retry, DialogResult.Cancel }),
        };
        foreach (var set in sets)
        {
            using (MyFormError form = new MyFormError())
            {
                form.Buttons = set.Item1;
                form.Show();
                // Only visible buttons count, sorted by Left, so each expected array lists results
                // left to right. OKCancel, for example, expects OK then Cancel, and each button's
                // text equals its result's name.
                Button[] shown = new[] { "button_1", "button_2", "button_3" }
                    .Select(name => Find<Button>(form, name))
                    .Where(button => button.Visible)
                    .OrderBy(button => button.Left).ToArray();
                Assert.Equal(set.Item2, shown.Select(button => button.DialogResult).ToArray());
                Assert.Equal(set.Item2.Select(result => result.ToString()).ToArray(), shown.Select(button => button.Text).ToArray());
                form.Close();
            }
        }
    }

    [Fact]
    public void ErrorWithoutExceptionOrIconHidesDetailsAndMovesTheDescriptionLeft()
    {
        using (MyFormError form = new MyFormError())
        {
            form.descriptionText = "Description";
            form.Show();
            Assert.False(Find<Button>(form, "button_Details").Visible);
            // 140 is the collapsed height, which the form keeps when no exception text is set.
            Assert.Equal(140, form.Height);
            Assert.Equal(8, Find<Label>(form, "textBox_Description").Left);
            form.Close();
        }
    }

    [Fact]
    public void ErrorDetailsTogglesTheExceptionAndShowDialogReturnsTheClickedButton()
    {
        using (MyFormError form = new MyFormError())
        {
            form.exceptionText = "System.Exception: failed";
            form.dlgIcon = SystemIcons.Error.ToBitmap();
            form.Buttons = MessageBoxButtons.YesNo;
            form.Shown += (s, e) =>
            {
                Button details = Find<Button>(form, "button_Details");
                TextBox exception = Find<TextBox>(form, "textBox_Exception");
                // The description stays right of the icon, where the designer put it.
                Assert.True(Find<Label>(form, "textBox_Description").Left > Find<PictureBox>(form, "pictureBox_Icon").Right);
                Assert.True(details.Visible);
                Assert.Equal(140, form.Height);
                details.PerformClick();
                Assert.True(exception.Visible);
                // 250 is the expanded height with the exception box shown. The second click
                // returns the form to 140.
                Assert.Equal(250, form.Height);
                details.PerformClick();
                Assert.False(exception.Visible);
                Assert.Equal(140, form.Height);
                // With YesNo, button_2 is the button that carries Yes, and ShowDialog returns Yes.
                Find<Button>(form, "button_2").PerformClick();
            };
            Assert.Equal(DialogResult.Yes, form.ShowDialog());
        }
    }

    static MyFormHistogram ShowHistogram(double[] values)
    {
        MyFormHistogram form = new MyFormHistogram();
        form.histogramValues = values;
        form.Show();
        return form;
    }

    [Fact]
    public void HistogramOpensWith128BarsAndTheSliderRebins()
    {
        // i*i % 97 gives uneven values from 0 to 96, so merging the wrong bins changes the sums.
        // For example, i = 10 gives 100 % 97 = 3.
        double[] values = Enumerable.Range(0, 256).Select(i => (double)(i * i % 97)).ToArray();
        using (MyFormHistogram form = ShowHistogram(values))
        {
            var points = Find<Chart>(form, "chart_histogram").Series["Histogram"].Points;
            Assert.Equal(128, points.Count);
            for (int i = 0; i < 128; i++)
            {
                // Bar i sits at i/127, so the 128 bars span 0..1. The last bar is at 1.0, compared
                // to 12 decimal places.
                Assert.Equal(i / 127.0, points[i].X, 12);
                // At the start, each of the 128 bars adds two neighbouring input bins.
                Assert.Equal(values[2 * i] + values[2 * i + 1], points[i].Y);
            }
            Assert.Equal("Number of Bars: 128", Find<Label>(form, "label_trackbar_bar_count").Text);

            // Setting Value rebins at once, with no event loop in between. Here 256/8 gives 32
            // input bins per bar.
            Find<TrackBar>(form, "trackBar1").Value = 8;
            Assert.Equal(8, points.Count);
            for (int i = 0; i < 8; i++)
                Assert.Equal(values.Skip(32 * i).Take(32).Sum(), points[i].Y);
            Assert.Equal("Number of Bars: 8", Find<Label>(form, "label_trackbar_bar_count").Text);

            // A count that does not divide 256 still counts every input bin once.
            Find<TrackBar>(form, "trackBar1").Value = 100;
            Assert.Equal(100, points.Count);
            Assert.Equal(values.Sum(), points.Sum(point => point.Y));
            // These sums match boundaries at floor(i*256/100): 0, 2, 5. So bar 0 takes bins 0–1
            // and bar 1 takes bins 2–4.
            Assert.Equal(values[0] + values[1], points[0].Y);
            Assert.Equal(values[2] + values[3] + values[4], points[1].Y);
            form.Close();
        }
    }

    [Fact]
    public void HistogramSmoothSwitchesBetweenColumnsAndSplineArea()
    {
        // All-zero counts are enough here, because only the series type is checked.
        using (MyFormHistogram form = ShowHistogram(new double[256]))
        {
            Series series = Find<Chart>(form, "chart_histogram").Series["Histogram"];
            CheckBox smooth = Find<CheckBox>(form, "checkBox2");
            Assert.Equal(SeriesChartType.Column, series.ChartType);
            smooth.Checked = true;
            Assert.Equal(SeriesChartType.SplineArea, series.ChartType);
            smooth.Checked = false;
            Assert.Equal(SeriesChartType.Column, series.ChartType);
            form.Close();
        }
    }
}
