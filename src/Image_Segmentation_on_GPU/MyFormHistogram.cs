/*
 * Displays an image histogram in a chart and lets the user change the number of bars, smooth the
 * curve and save the chart as an image. The caller must assign histogramValues, an array of at
 * least 256 bin counts, before the form loads. The Load handler moves the track bar to 128, and
 * that fires the handler that sums the bins into bars and redraws the chart. The smoothing check
 * box only changes the series chart type, and saving picks the image format from the save dialog's
 * filter index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Image_Segmentation_on_GPU
{
	public class MyFormHistogram : System.Windows.Forms.Form
	{
		public MyFormHistogram() : base()
		{
			this.All = 0.0;
			bool flag = false;
			try {
				this.InitializeComponent();
				flag = true;
			} finally {
				// If InitializeComponent throws, the partly built form is disposed before the
				// exception propagates.
				if (!flag) {
					base.Dispose(true);
				}
			}
		}
		//Form overrides dispose to clean up the component list.
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				try {
					DisposeComponents();
				} finally {
					base.Dispose(disposing);
				}
			} else {
				base.Dispose(disposing);
			}
		}

		public double[] histogramValues
		{
			// This setter only stores the array reference and does not redraw anything; the chart
			// updates the next time the track bar value changes.
			set { Values = value; }
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.Container components;
		private System.Windows.Forms.TrackBar trackBar1;

		private double All;
		private double[] Values;
		private double[] reducedValues;

		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.Label label_trackbar_bar_count;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.DataVisualization.Charting.Chart chart_histogram;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			System.Windows.Forms.DataVisualization.Charting.ChartArea ChartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Series Series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			this.chart_histogram = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.label_trackbar_bar_count = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)this.chart_histogram).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.trackBar1).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			//
			//chart_histogram
			//
			this.chart_histogram.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.chart_histogram.BackColor = System.Drawing.SystemColors.Control;
			this.chart_histogram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			ChartArea1.AxisX.Interval = 1.0;
			ChartArea1.AxisX.IsLabelAutoFit = false;
			ChartArea1.AxisX.LabelStyle.Interval = 0.1;
			ChartArea1.AxisX.MajorGrid.Interval = 0.1;
			ChartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
			ChartArea1.AxisX.MajorTickMark.Interval = 0.1;
			ChartArea1.AxisX.Maximum = 1.0;
			ChartArea1.AxisX.Minimum = 0.0;
			ChartArea1.AxisX.MinorTickMark.Enabled = true;
			ChartArea1.AxisX.ScaleView.Zoomable = false;
			ChartArea1.AxisX.ScrollBar.Enabled = false;
			ChartArea1.AxisX.Title = "Intensity [-]";
			ChartArea1.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
			ChartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
			ChartArea1.AxisY.MinorTickMark.Enabled = true;
			ChartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
			ChartArea1.AxisY.Title = "Pixels in Image [-]";
			ChartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
			ChartArea1.CursorX.Interval = 0.02;
			ChartArea1.CursorX.IsUserEnabled = true;
			ChartArea1.CursorX.IsUserSelectionEnabled = true;
			ChartArea1.CursorX.SelectionColor = System.Drawing.Color.DarkGray;
			ChartArea1.InnerPlotPosition.Auto = false;
			ChartArea1.InnerPlotPosition.Height = 88.0f;
			ChartArea1.InnerPlotPosition.Width = 88.0f;
			ChartArea1.InnerPlotPosition.X = 10.0f;
			ChartArea1.InnerPlotPosition.Y = 2.0f;
			ChartArea1.Name = "ChartArea1";
			this.chart_histogram.ChartAreas.Add(ChartArea1);
			this.chart_histogram.Location = new System.Drawing.Point(6, 19);
			this.chart_histogram.Name = "chart_histogram";
			Series1.ChartArea = "ChartArea1";
			Series1["PointWidth"] = "1";
			Series1.Name = "Histogram";
			this.chart_histogram.Series.Add(Series1);
			this.chart_histogram.Size = new System.Drawing.Size(765, 353);
			this.chart_histogram.SuppressExceptions = true;
			this.chart_histogram.TabIndex = 0;
			this.chart_histogram.Text = "chart1";
			//
			//trackBar1
			//
			this.trackBar1.LargeChange = 8;
			this.trackBar1.Location = new System.Drawing.Point(243, 19);
			this.trackBar1.Maximum = 256;
			this.trackBar1.Minimum = 8;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(129, 45);
			this.trackBar1.SmallChange = 4;
			this.trackBar1.TabIndex = 1;
			this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar1.Value = 256;
			this.trackBar1.ValueChanged += new System.EventHandler(trackBar1_ValueChanged);
			//
			//checkBox2
			//
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(378, 23);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(62, 17);
			this.checkBox2.TabIndex = 3;
			this.checkBox2.Text = "Smooth";
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox2.CheckedChanged += new System.EventHandler(checkBox2_CheckedChanged);
			//
			//label_trackbar_bar_count
			//
			this.label_trackbar_bar_count.AutoSize = true;
			this.label_trackbar_bar_count.Location = new System.Drawing.Point(141, 24);
			this.label_trackbar_bar_count.Name = "label_trackbar_bar_count";
			this.label_trackbar_bar_count.Size = new System.Drawing.Size(103, 13);
			this.label_trackbar_bar_count.TabIndex = 5;
			this.label_trackbar_bar_count.Text = "Number of bars: 128";
			//
			//button1
			//
			this.button1.Location = new System.Drawing.Point(6, 19);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(129, 23);
			this.button1.TabIndex = 6;
			this.button1.Text = "Save Graph to Image";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(button1_Click);
			//
			//groupBox1
			//
			this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.checkBox2);
			this.groupBox1.Controls.Add(this.label_trackbar_bar_count);
			this.groupBox1.Controls.Add(this.trackBar1);
			this.groupBox1.Location = new System.Drawing.Point(12, 396);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(777, 53);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Histogram settings";
			//
			//saveFileDialog
			//
			this.saveFileDialog.DefaultExt = "bmp";
			this.saveFileDialog.FileName = "Histogram";
			this.saveFileDialog.Filter = "BMP image(*.BMP)|*.bmp|JPG image(*.jpg)|*.jpg|PNG image(*.png)|*.png|All files (*.*" +
			")|*.*";
			//
			//groupBox2
			//
			this.groupBox2.Controls.Add(this.chart_histogram);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(777, 378);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Histogram";
			//
			//MyFormHistogram
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(801, 461);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(817, 500);
			this.MinimumSize = new System.Drawing.Size(817, 500);
			this.Name = "MyFormHistogram";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Histogram of input file";
			this.Load += new System.EventHandler(MyFormHistogram_Load);
			((System.ComponentModel.ISupportInitialize)this.chart_histogram).EndInit();
			((System.ComponentModel.ISupportInitialize)this.trackBar1).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		private void MyFormHistogram_Load(object sender, System.EventArgs e)
		{
			// The designer leaves the value at 256, so this change to 128 raises ValueChanged and
			// draws the first chart; assigning the value it already has would raise nothing.
			this.trackBar1.Value = 128;
		}
		
		/// <summary>
		/// Rebuilds the chart with count bars by summing about 256/count adjacent input bins per bar.
		/// For example, at 128 bars bar i holds Values[2i] + Values[2i+1].
		/// </summary>
		private void trackBar1_ValueChanged(object sender, System.EventArgs e)
		{
			
			// The track bar keeps count between 8 and 256, so lastBar below is never zero.
			int count = this.trackBar1.Value;
			int bar;
			int bin;
			int binCount;
			int barTimes256;
			int lastBar;
			double suma;
			
			// The old points are removed so that bars from the previous count are not left on the
			// chart.
			this.chart_histogram.Series["Histogram"].Points.Clear();
			this.reducedValues = new double[count];
			bar = 0;
			if (0<count) {
				barTimes256 = 0;
				do {
					// Integer division gives the number of input bins for this bar. For 128 bars
					// this is 2, for 8 bars it is 32, and for 100 bars it is 2 or 3.
					binCount = (barTimes256+256)/count-barTimes256/count;
					suma = 0.0;
					bin = 0;
					if (0<binCount) {
						do {
							// barTimes256/count is the first input bin for this bar.
							suma = Values[barTimes256/count+bin]+suma;
							bin = bin+1;
						} while (bin != binCount);
					}
					this.reducedValues[bar] = suma;
					bar = bar+1;
					barTimes256 = barTimes256+256;
				} while (bar != count);
			}
			bar = 0;
			if (0<count) {
				lastBar = count-1;
				do {
					// Each x value is bar/(count-1), which spreads the bars over the axis range 0
					// to 1. With 8 bars, bar 1 is at about 0.143 and bar 7 is at 1.0.
					this.chart_histogram.Series["Histogram"].Points.AddXY(Convert.ToDouble(bar)/lastBar, this.reducedValues[bar]);
					bar = bar+1;
				} while (bar != count);
			}
			
			// This text replaces the designer's initial label text.
			this.label_trackbar_bar_count.Text = "Number of Bars: "+count;
			
		}
		
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			// SplineArea draws a smooth filled curve through the bar heights, and Column restores
			// the separate bars.
			if (this.checkBox2.Checked==true) {
				this.chart_histogram.Series["Histogram"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.SplineArea;
			} else {
				this.chart_histogram.Series["Histogram"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			
			if (saveFileDialog.ShowDialog()==System.Windows.Forms.DialogResult.OK) {
				// FilterIndex is 1-based and follows the order of the dialog filter, so the fourth
				// entry, All files, falls to the default case and saves as BMP.
				switch (saveFileDialog.FilterIndex) {
					case 1:		{
							this.chart_histogram.SaveImage(saveFileDialog.FileName, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp);
							break;
						}
					case 2:		{
							this.chart_histogram.SaveImage(saveFileDialog.FileName, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg);
							break;
						}
					case 3:		{
							this.chart_histogram.SaveImage(saveFileDialog.FileName, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png);
							break;
						}
					default:		{
							this.chart_histogram.SaveImage(saveFileDialog.FileName, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp);
							break;
						}
				}
				
				// The file name is reset so the next save dialog again suggests Histogram.
				saveFileDialog.FileName = "Histogram";
			}
		}
		private void DisposeComponents()
		{
			if (components != null) {
				components.Dispose();
			}
		}
	}
	
} //end of root namespace
