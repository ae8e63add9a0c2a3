using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.IO;
using System.Collections;
using OpenTDv63.Results.Dataset;
using System.Linq;
using System.Globalization;

namespace OpenTDv63.Results.Plot
{
	//--------------------------------------------------------------------------------------------------------
	//! 
	//! @brief Abstract parent class for Plot2d classes.
	//! 
	//--------------------------------------------------------------------------------------------------------
	public abstract class Plot2d : IAutoName
	{



		//-------------------------------
		// CONSTRUCTOR
		//-------------------------------

		//----------------------------------------------------------------------------
		/// @brief Standard constructor.
		/// @param title The title of the plot.
		//----------------------------------------------------------------------------
		public Plot2d(string title)
		{

			// Title is routed through the namer, so it must exist before any name is set below.
			AutoNamer = new AutoNamer(GetSelfSuggestedName);
			this.Series = new Series2dCollection();
			this.XAxes = new List<Axis>();
			this.YAxes = new List<Axis>();
			this.Legend = new Legend();
			AutoHideLegend = true;

			// Default render size in pixels, used when the plot is drawn to an image or window.
			this.Size = new Size(1000, 800);

			TitleEnabled = true;
			Title = title;
			TitlePosition = Docking.Top;
			TitleFont = new Font("Century Gothic", 10.0f, FontStyle.Bold);
			TitleColor = Color.Black;

			Palette = ChartColorPalette.BrightPastel;
			CustomPalette = null;
			UseCustomPalette = false;

			// 10%
			AutoScaleAxesMarginPercent = 10;

			// On by default, so single-point and gapped series get markers unless the caller turns
			// this off.
			AutoUseMarkersForNonContinuousSeries = true;
			AutoMarkerStyle = MarkerStyle.Circle;

			// Off by default, so y-axes keep the names they are given unless the caller turns this
			// on.
			TryToNameYAxesBasedOnSeriesSubtype = false;
		}



		//----------------------------------------------------------------------------
		/// @brief Alternate constructor.
		//----------------------------------------------------------------------------
		public Plot2d() : this(string.Empty)
		{
		}







		//-------------------------------
		// PUBLIC PROPERTIES
		//-------------------------------
		public Series2dCollection Series { get; set; }
		public List<Axis> XAxes { get; set; }
		public List<Axis> YAxes { get; set; }
		public Legend Legend { get; set; }
		public bool AutoHideLegend { get; set; }
		public Size Size { get; set; }
		public string Title
		{
			get
			{
				return Name;
			}
			set
			{
				Name = value;
			}
		}
		public bool TitleEnabled { get; set; }
		public Docking TitlePosition { get; set; }
		public Font TitleFont { get; set; }
		public Color TitleColor { get; set; }
		public ChartColorPalette Palette { get; set; }
		public Color[] CustomPalette { get; set; }
		public bool UseCustomPalette { get; set; }
		public double AutoScaleAxesMarginPercent { get; set; }
		public bool AutoUseMarkersForNonContinuousSeries { get; set; }
		public MarkerStyle AutoMarkerStyle { get; set; }
		public bool TryToNameYAxesBasedOnSeriesSubtype { get; set; }







		//-------------------------------
		// PUBLIC FUNCTIONS
		//-------------------------------

		//----------------------------------------------------------------------------
		/// @brief Automatically set markers for series with very few data points or
		/// series which do not seem to be continuous.
		//----------------------------------------------------------------------------
		public void AutoSetMarkers()
		{
			// Check setting permission.
			if (this.AutoUseMarkersForNonContinuousSeries == false)
			{
				// Not allowed to change markers.
				return;
			}

			// Only marker style, step and size are changed; line settings are left alone.
			foreach (Series2d series in this.Series)
			{
				// Check whether the series already shows every marker at full size.
				if (series.MarkerStyle != MarkerStyle.None
					&& series.MarkerStep == 1
					&& series.MarkerSize >= 10)
				{
					// A series that already draws every marker at size 10 or more needs no change,
					// and a larger size set by the caller is kept.
					continue;
				}

				bool series_requires_markers = false;

				// Check single point.
				{
					// A single point draws no line segment, so without a marker it would not show
					// at all.
					if (series.XData.Count == 1)
					{
						series_requires_markers = true;
					}
				}

				// Check NaN values.
				{
					if (series_requires_markers == false)
					{
						// Values are read in SI only to test for NaN, so the units do not matter
						// here.
						var x = series.XData.GetValues(Units.SI);
						var y = series.YData.GetValues(Units.SI);

						var xnans = x.Any(x1 => double.IsNaN(x1));
						var ynans = y.Any(x1 => double.IsNaN(x1));


						// A NaN splits the line, so a point lying between two NaNs would not show
						// unless markers are drawn.
						if (xnans || ynans)
						{
							series_requires_markers = true;
						}
					}
				}

				// Set markers if needed.
				if (series_requires_markers == true)
				{
					// Step 1 draws a marker on every point, where the series default of 2 would
					// skip isolated points.
					series.MarkerStyle = this.AutoMarkerStyle;
					series.MarkerStep = 1;
					series.MarkerSize = 10;
				}
			}

		}







		//----------------------------------------------------------------------------
		/// @brief Automatically assign Axis objects to the series,
		/// while ensuring that the series with the same axis units all belong
		/// to the same Axis object and share the same name, etc.
		//----------------------------------------------------------------------------
		public void AutoSetAxes()
		{
			// Initialize variables.
			bool arm_x_secondary = false;
			// Each new axis takes the opposite side from the one before, so axes alternate
			// primary, secondary, primary, and so on.
			bool arm_y_secondary = false;
			// Axes are tracked by reference, and any axis no series points to is dropped at the
			// end.
			HashSet<Axis> used_xaxes = new HashSet<Axis>();
			HashSet<Axis> used_yaxes = new HashSet<Axis>();

			// Determine what Axes are already assigned to each series.
			 foreach (Series2d series in this.Series)
			{
				//-------------
				// X AXIS
				//-------------
				// Check if there is no existing Axis or if the existing Axis has conflicting attributes.
				if (series.XAxis == null
					|| series.XAxis.Dimension != series.XData.Dimension
					|| series.XAxis.IsInteger != series.XData.IsInteger)
				{
					// Look for a match.
					Axis xaxis = this.XAxes.FirstOrDefault(o => o.Dimension == series.XData.Dimension && o.IsInteger == series.XData.IsInteger);


					// If no axis was found, set up a new one.
					if (xaxis == null)
					{
						// A new axis is made only when no existing axis has the same dimension and
						// the same integer flag, so matching series share one axis.
						xaxis = new Axis(series.XData.Dimension);
						xaxis.IsInteger = series.XData.IsInteger;
						
						// Arm secondary toggle for later.
						if (arm_x_secondary == true)
						{
							xaxis.Position = Axis.Positions.SECONDARY;
						}
						// The toggle flips only when a new axis is made; an axis that is reused or
						// already valid does not change it.
						arm_x_secondary = !arm_x_secondary;


						// Add it to the list.
						this.XAxes.Add(xaxis);
					}

					// Assign axis to series.
					series.XAxis = xaxis;


				}

				//-------------
				// Y AXIS
				//-------------
				// Check if there is no existing Axis or if the existing Axis has conflicting attributes.
				if (series.YAxis == null
					|| series.YAxis.Dimension != series.YData.Dimension
					|| series.YAxis.IsInteger != series.YData.IsInteger)
				{
					// Look for a match.
					Axis yaxis = this.YAxes.FirstOrDefault(o => o.Dimension == series.YData.Dimension && o.IsInteger == series.YData.IsInteger);


					// If no axis was found, set up a new one.
					if (yaxis == null)
					{
						yaxis = new Axis(series.YData.Dimension);
						yaxis.IsInteger = series.YData.IsInteger;
						
						// Arm secondary toggle for later.
						if (arm_y_secondary == true)
						{
							yaxis.Position = Axis.Positions.SECONDARY;
						}
						arm_y_secondary = !arm_y_secondary;


						// Add it to the list.
						this.YAxes.Add(yaxis);
					}

					// Assign axis to series.
					series.YAxis = yaxis;


				}


				// Track what Axis objects are used.
				used_xaxes.Add(series.XAxis);
				// Both axes are recorded even when they were kept, so axes set up before this call
				// survive the pruning below.
				used_yaxes.Add(series.YAxis);
				

			}

			// Remove axes that are no longer used.
			this.XAxes = used_xaxes.ToList();
			// Rebuilding from hash sets does not keep the old list order, so axis order can change
			// on every call.
			this.YAxes = used_yaxes.ToList();

		}







		//----------------------------------------------------------------------------
		/// @brief Automatically scale Axes based on their data ranges.
		//----------------------------------------------------------------------------
		public void AutoScaleAxes()
		{
			// Combine
			var axes = new List<Axis>();
			// X and Y axes are scaled by the same rules.
			axes.AddRange(this.XAxes);
			axes.AddRange(this.YAxes);

			foreach (Axis axis in axes)
			{
				// Check whether this axis needs auto-scaling.
				if (axis.AutoScaleMinimumValue || axis.AutoScaleMaximumValue)
				{
					// Get list of series values that use this axis.
					var list = new List<DataArray>();
					foreach (Series2d s in this.Series)
					{
						// The same axis could be both a series' x-axis and its y-axis, in which
						// case both arrays count toward its range.
						if (s.XAxis == axis)
						{
							list.Add(s.XData);
						}
						if (s.YAxis == axis)
						{
							list.Add(s.YData);
						}
					}

					if (list.Count != 0)
					{
						double minActualVal = double.MaxValue;
						// These are sentinels. minAdjustedVal only moves below MaxValue and
						// maxAdjustedVal only moves above MinValue, so unchanged values mean no
						// usable data was found.
						double maxActualVal = double.MinValue;
						double minAdjustedVal = minActualVal;
						double maxAdjustedVal = maxActualVal;


						// Check all values that use this axis.
						foreach (DataArray array in list)
						{
							List<double> values = array.GetValues(axis.Units);

							// An all-NaN array returns NaN, and a comparison with NaN is always
							// false, so that array adds nothing to the range.
							double currmin = MinIgnoringNaN(values);
							double currmax = MaxIgnoringNaN(values);

							if( currmin < minAdjustedVal )
							{
								minAdjustedVal = currmin;
							}
							if( currmax > maxAdjustedVal )
							{
								maxAdjustedVal = currmax;
							}

						}

						// If nothing in this axis was found to have changed, default to zero.
						if (minAdjustedVal == minActualVal && maxAdjustedVal == maxActualVal)
						{
							// An axis with no usable data gets 0..0 here; the magnitude fallback
							// below then widens it to a range of one unit.
							minAdjustedVal = 0;
							maxAdjustedVal = 0;
						}

						// Compute magnitude.
						double magnitude = Math.Abs(maxAdjustedVal - minAdjustedVal);
						// A zero span happens when all values are equal, for example a constant 50
						// gives magnitude 50, so a 10% margin adds 5 on each side. If everything
						// is zero, 1.0 is used.
						if (magnitude == 0)
						{
							// Check alternates.
							if (maxAdjustedVal != 0)
							{
								magnitude = Math.Abs(maxAdjustedVal);
							}
							else if (minAdjustedVal != 0)
							{
								magnitude = Math.Abs(minAdjustedVal);
							}
							else
							{
								magnitude = 1.0;
							}
						}

						//----------------------------
						// AUTO-SCALE MIN
						//----------------------------
						if( axis.AutoScaleMinimumValue == true )
						{
							// Check special condition that all of the values are actually record numbers.
							// In this case, it is no use setting the axis min to zero since it is so far away.
							// On the RR timeline this would result in a huge white block of empty space.
							if (list.All(array => array.Subtype.StandardDataSubtype == StandardDataSubtypes.RECORDNUM))
							{
								// Record-number axes start exactly at the smallest record, with no
								// margin below.
								axis.MinimumValue = minAdjustedVal;
							}
							else
							if (minAdjustedVal == 0 && maxAdjustedVal != 0)
							{
								// When the data starts exactly at zero, the axis starts at zero
								// instead of going below it.
								axis.MinimumValue = minAdjustedVal;
							}
							else
							{
								// Example: data from 20 to 120 with a 10% margin gives magnitude
								// 100, so the minimum is 20 - 10 = 10.
								axis.MinimumValue = minAdjustedVal - (this.AutoScaleAxesMarginPercent * 0.01 * magnitude);
							}
						}


						//----------------------------
						// AUTO-SCALE MAX
						//----------------------------
						if( axis.AutoScaleMaximumValue == true )
						{
							// The top always gets the margin, even when the bottom was pinned.
							// With data from 20 to 120 and a 10% margin, the maximum is 130.
							axis.MaximumValue = maxAdjustedVal + (this.AutoScaleAxesMarginPercent * 0.01 * magnitude);
						}


						//----------------------------
						// AUTO-SCALE INTERVAL
						//----------------------------
						if (axis.AutoScaleInterval == true)
						{
							if (axis.AutoScaleNumIntervals < 1)
							{
								// This check comes before the division, so a value of 0 cannot
								// produce an infinite interval.
								throw new OpenTDException("AutoScaleNumIntervals must be positive.");
							}

							// The interval is based on the data span, not the padded axis span.
							// For example, a span of 100 over 5 intervals gives an interval of 20.
							axis.Interval = magnitude / axis.AutoScaleNumIntervals;
						}

					}
				}
			}

		}





		//----------------------------------------------------------------------------
		/// @brief Get the minimum value from a list of values, but ignore NaN.
		/// @param list The input list of values.
		/// @return The minimum of the list, or NaN if all values are NaN or if the
		/// list has zero count.
		//----------------------------------------------------------------------------
		private double MinIgnoringNaN(List<double> list)
		{
			// Starting at MaxValue lets the first non-NaN value replace it.
			double result = double.MaxValue;

			int nonNaNCount = 0;
			foreach (double value in list)
			{
				if (!double.IsNaN(value))
				{
					// A count of zero means the list was empty or held only NaN.
					++nonNaNCount;

					if (value < result)
					{
						result = value;
					}
				}
			}

			if (nonNaNCount == 0)
			{
				// Callers rely on NaN here rather than the MaxValue sentinel, so that a NaN-only
				// array does not widen the range.
				return double.NaN;
			}
			
			return result;

		}


		//----------------------------------------------------------------------------
		/// @brief Get the maximum value from a list of values, but ignore NaN.
		/// @param list The input list of values.
		/// @return The maximum of the list, or NaN if all values are NaN or if the
		/// list has zero count.
		//----------------------------------------------------------------------------
		private double MaxIgnoringNaN(List<double> list)
		{
			// Starting at MinValue lets the first non-NaN value replace it.
			double result = double.MinValue;
			
			int nonNaNCount = 0;
			foreach (double value in list)
			{
				if (!double.IsNaN(value))
				{
					// A count of zero means the list was empty or held only NaN.
					++nonNaNCount;

					if (value > result)
					{
						result = value;
					}
				}
			}

			if (nonNaNCount == 0)
			{
				// NaN is returned instead of MinValue, so callers can tell "no data" apart from a
				// real value.
				return double.NaN;
			}

			return result;

		}







		//----------------------------------------------------------------------------
		/// @brief Automatically assign names to the x-Axes based on data types of the
		/// attached data series.
		//----------------------------------------------------------------------------
		public void AutoNameXAxes()
		{
			foreach (Axis axis in this.XAxes)
			{
				// Get the series that use this axis.
				var ser_list = this.GetSeriesOnAxis(axis);
				// Axes with no series are skipped and keep their current name.
				if (ser_list.Count != 0)
				{
					// Check if the axis has no dimension.  If so, its components may be named.
					if (axis.Dimension == Dimensions.NONE)
					{
						// Check if the axis contains only series with the same dataset subtype.
						var subtype = ser_list.First().XData.Subtype.StandardDataSubtype;
						// Only dimensionless axes are named this way. A mix of subtypes leaves the
						// name as it was.
						if (ser_list.All(s => s.XData.Subtype.StandardDataSubtype == subtype))
						{
							axis.InternalSuggestedName = new DataSubtype(subtype).Description;
						}
					}
				}
			}
		}






		//----------------------------------------------------------------------------
		/// @brief Automatically assign names to the y-Axes based on DataArray Subtype
		/// types of the attached data series.
		//----------------------------------------------------------------------------
		public void AutoNameYAxesBasedOnSubtype()
		{
			foreach (Axis axis in this.YAxes)
			{
				// Get the series that use this axis.
				var ser_list = this.GetSeriesOnAxis(axis);
				if (ser_list.Count != 0)
				{
					// Check if the axis is referenced by series with the same dataset subtype.
					var subtype = ser_list.First().YData.Subtype;
					// Subtypes are compared with !=, which for reference types means reference
					// inequality unless the operator is overloaded. A single series always passes
					// this check.
					if ( ser_list.Any(s => s.YData.Subtype != subtype) == false )
					{
						// The name joins the description and the units, for example "Description
						// (units)".
						axis.InternalSuggestedName = subtype.Description + " (" + axis.Units.GetUnitsName(axis.Dimension) + ")";
					}
				}
			}
		}






		//----------------------------------------------------------------------------
		/// @brief Add a series to the plot.
		/// @param series Object to add.
		//----------------------------------------------------------------------------
		public void AddSeries(Series2d series)
		{
			this.Series.Add(series);
		}






		//----------------------------------------------------------------------------
		/// @brief Add a series to the plot.
		/// @param xData Object to add.
		/// @param yData Object to add.
		//----------------------------------------------------------------------------
		public void AddSeries(DataArray xData,DataArray yData)
		{
			this.AddSeries(new Series2d(xData,yData));
		}







		//----------------------------------------------------------------------------
		/// @brief Add a series to the plot.
		/// @param yData Object to add.
		//----------------------------------------------------------------------------
		public void AddSeries(DataArray yData)
		{
			this.AddSeries(new Series2d(yData));
		}







		//----------------------------------------------------------------------------
		/// @brief Reads all data arrays from a @c DataArrayCollection object and
		/// assign them to the plot.
		/// @param dataCollection Collection of data arrays to read. Each data
		/// array in the collection forms a new distinct series to be
		/// added to this plot.
		/// @param useFirstArrayAsXData For example, if the collection has 3
		/// arrays, and this value is @c true, then the 1st array will
		/// be used as the xdata for the 2nd and 3rd independent series
		/// of this plot.  If the value is @c false, then all collection
		/// arrays would be treated as ydata arrays and plotted one-by-one
		/// along the horizontal axis for the time of each point
		/// (or record number if the arrays haven't been translated that way).
		//----------------------------------------------------------------------------
		public void AddSeries(DataArrayCollection dataCollection, bool useFirstArrayAsXData = false)
		{
			if (useFirstArrayAsXData == true)
			{
				// Must have at least 2 arrays in case true.
				if (dataCollection.Count < 2)
				{
					// Without a second array there would be no y-series to pair with the first
					// array.
					throw new OpenTDException("dataCollection must have at least 2 arrays if useFirstArrayAsXData is true.");
				}

				// Use first array as the xdata.
				var x_data = dataCollection[0];
				// Starts at 1 because index 0 is used as the x-data. The same x array is shared by
				// every series.
				for (int i = 1; i < dataCollection.Count; ++i)
				{
					// Add the xdata on the 1st var and all yarrays.
					AddSeries(new Series2d(x_data, dataCollection[i]));
				}
			}
			else
			{
				// Else read for time, and translate to record number if possible.
				DataArray time = null;
				if (dataCollection.SourceDataset != null)
				{
					// May return null, in which case each series gets its own x-data from the
					// Series2d constructor.
					time = dataCollection.SourceDataset.GetTimesOrRecordNumbers();
				}



				// Add each variable one-by-one
				foreach (DataArray array in dataCollection)
				{
					if (time != null)
					{
						AddSeries(new Series2d(time, array));
					}
					else
					{
						AddSeries(new Series2d(array));
					}
				}

			}
		}






		//----------------------------------------------------------------------------
		/// @brief Add a series to the plot.
		/// @param subtype DataSubtype object.
		/// @param values Values of the data.
		/// @param units (Optional) Units of the data.
		/// @param item (Optional) Identifier for the data.
		//----------------------------------------------------------------------------
		public void AddSeries(DataSubtype subtype, IEnumerable<double> values, UnitsData units = null, ItemIdentifier item = null)
		{
			AddSeries(new DataArray(subtype, values, units, item));
		}






		//----------------------------------------------------------------------------
		/// @brief Add a series to the plot.
		/// @param xData Object to be used as dimensionless data.
		//----------------------------------------------------------------------------
		public void AddSeries(IEnumerable<double> xData)
		{
			AddSeries(new DataArray(xData));
		}






		//----------------------------------------------------------------------------
		/// @brief Checks which Series are associated with an axis, either as their
		/// xaxis or yaxis.
		/// @param a Axis object to search for.
		/// @return Returns series found on the axis.
		//----------------------------------------------------------------------------
		public List<Series2d> GetSeriesOnAxis(Axis a)
		{
			// Compared by reference, so only the same Axis instance counts as a match.
			return this.Series.Where(s => s.XAxis == a || s.YAxis == a).ToList();
		}






		//----------------------------------------------------------------------------
		/// @brief Get the contents of the plot as an image.
		/// @return The rendered image, or null if this plot type cannot render.
		//----------------------------------------------------------------------------
		public virtual Bitmap GetAsImage()
		{
			// The base class only prepares the plot state. Subclasses that can render must
			// override this and produce the image.
			GetReadyToOutput();
			return null;
		}






		//----------------------------------------------------------------------------
		/// @brief Save the contents of the plot as an image to the specified file pathname.
		/// @param pathname Filepath to save to.
		//----------------------------------------------------------------------------
		public void SaveAsImage(string pathname)
		{
			Bitmap bmp = GetAsImage();

			if (bmp == null)
			{
				// A null image means the plot type cannot render, not an I/O failure.
				throw new OpenTDException("There was a problem getting the plot as a bitmap.");
			}

			try
			{
				bmp.Save(pathname);
			}
			catch (Exception e)
			{
				// The original exception is kept as the inner exception, so the cause is not lost.
				throw new OpenTDException("There was a problem saving to '" + pathname + "'.", e);
			}
		}







		//----------------------------------------------------------------------------
		/// @brief Get the contents of the plot as a text table.
		/// @param delimiter Character to separate values in table.
		/// @param consolidateXData Set to @c true to combine all series which share
		/// the same exact xdata into one column.  Otherwise,
		/// creates redundant columns for every series.
		/// @return The table text.
		//----------------------------------------------------------------------------
		public string GetAsTable(string delimiter = ",", bool consolidateXData = true)
		{
		
			// Axes are assigned and named first, because headers and units below read XAxis and
			// YAxis.
			GetReadyToOutput();

			var sb = new StringBuilder();
			var headers = new List<string>();
			var lists = new List<List<double>>();



			// Get series headers and data separately.
			if (consolidateXData == true)
			{
				// Series are grouped by the x DataArray key, so only series sharing the same x
				// array instance merge into one column, not series with equal values.
				Dictionary<DataArray, List<Series2d>> dict = new Dictionary<DataArray, List<Series2d>>();
				foreach (Series2d ser in Series)
				{
					if (dict.Keys.Contains(ser.XData) == true)
					{
						dict[ser.XData].Add(ser);
					}
					else
					{
						dict.Add(ser.XData, new List<Series2d>() { ser });
					}
				}

				foreach (var kvp in dict)
				{
					// The first series in each group supplies the axis name and units for the
					// shared x column.
					headers.Add(kvp.Value[0].XAxis.Name);
					lists.Add(kvp.Key.GetValues(kvp.Value[0].XAxis.Units));

					foreach (Series2d ser in kvp.Value)
					{
						headers.Add(ser.Name + " (" + ser.YAxis.Units.GetUnitsName(ser.YAxis.Dimension) + ")");
						lists.Add(ser.YData.GetValues(ser.YAxis.Units));
					}
				}

			}
			else
			{
				foreach (Series2d ser in Series)
				{
					headers.Add(ser.XAxis.Name);
					lists.Add(ser.XData.GetValues(ser.XAxis.Units));
					headers.Add(ser.Name + " (" + ser.YAxis.Units.GetUnitsName(ser.YAxis.Dimension) + ")");
					lists.Add(ser.YData.GetValues(ser.YAxis.Units));
				}
			}


			// Append column headers.

			if (this.TitleEnabled == true)
			{
				// The title is its own line, with no delimiter, above the header row.
				sb.Append(this.Title);
				sb.AppendLine();
			}

			foreach (var s in headers)
			{
				sb.Append(s);
				sb.Append(delimiter);
			}
			// Removes the trailing delimiter. If there are no headers, the builder holds only the
			// title text, and the removal fails or cuts characters from the title.
			sb.Remove(sb.Length - delimiter.Length, delimiter.Length);
			sb.AppendLine();

			// Determine max count.

			int maxcount = -1;
			foreach (var s in lists)
			{
				if (s.Count > maxcount)
				{
					maxcount = s.Count;
				}
			}

			// Append data values.
			for (int row = 0; row < maxcount; ++row)
			{
				foreach (var s in lists)
				{
					// Shorter columns are left empty but still get their delimiter, so later
					// columns stay aligned.
					if (row < s.Count)
					{
						// Doubles are written with the invariant culture, so the decimal
						// separator is always a period.
						sb.Append(s[row].ToString(CultureInfo.InvariantCulture));
					}
					sb.Append(delimiter);
				}
				sb.Remove(sb.Length - delimiter.Length, delimiter.Length);
				sb.AppendLine();
			}

			// Done
			return sb.ToString();

		}






		//----------------------------------------------------------------------------
		/// @brief Save the contents of the plot as a text table to the specified file pathname.
		/// @param pathname Filepath to save to.
		/// @param delimiter Character to separate values in table.
		/// @param consolidateXData Set to @c true to combine all series which share the same exact xdata into one column.  Otherwise,
		/// creates redundant columns for every series.
		//----------------------------------------------------------------------------
		public void SaveAsTable(string pathname, string delimiter = ",", bool consolidateXData = true)
		{
			var table = GetAsTable(delimiter, consolidateXData);
			// StreamWriter overwrites any existing file and writes UTF-8.
			using (StreamWriter sw = new StreamWriter(pathname))
			{
				sw.Write(table);
			}
		}













		//----------------------------------------------------------------------------
		/// @brief Show the plot on the screen.
		//----------------------------------------------------------------------------
		public virtual void Show()
		{
			GetReadyToOutput();
		}







		//----------------------------------------------------------------------------
		/// @brief Converts object to string.
		/// @return Returns title of object.
		//----------------------------------------------------------------------------
		public override string ToString()
		{
			return this.Title;
		}







		//----------------------------------------------------------------------------
		/// @brief Called before GetAsImage() or Show().
		//----------------------------------------------------------------------------
		protected virtual void GetReadyToOutput()
		{
			// Order matters. Checking comes first; axes are assigned before they are named and
			// scaled; scaling reads axis units that naming does not change.
			CheckData();
			AutoSetMarkers();
			AutoSetAxes();
			AutoNameXAxes();
            if (this.TryToNameYAxesBasedOnSeriesSubtype == true)
            {
                // Runs after the x-axes are named but before scaling, and only when the caller has
                // opted in.
                AutoNameYAxesBasedOnSubtype();
            }
            AutoScaleAxes();
            // Runs last so the legend sees the final series count.
            AutoSetLegend();
		}






		//----------------------------------------------------------------------------
		/// @brief Automatically hide the legend for certain cases (e.g. only one
		/// series).
		//----------------------------------------------------------------------------
		protected void AutoSetLegend()
		{
			// Don't let it be hidden unless we can prove it should be.
			this.Legend.AutoHidden = false;

			// With auto-hide off, the legend stays visible regardless of how many series there
			// are.
			if (this.AutoHideLegend == false)
			{
				return;
			}

			// Only a plot with exactly one series hides its legend; a plot with no series keeps it
			// visible.
			if (this.Series.Count == 1)
			{
				this.Legend.AutoHidden = true;
			}

		}






		//----------------------------------------------------------------------------
		/// @brief Check the plot is ready to be rendered.
		//----------------------------------------------------------------------------
		protected virtual void CheckData()
		{
			if (this.UseCustomPalette == true)
			{
				// An empty palette would leave no colours to cycle through.
				if (this.CustomPalette == null || this.CustomPalette.Length < 1)
				{
					throw new OpenTDException("If UseCustomPalette == true, then CustomPalette cannot be null or empty.");
				}
			}
		}






		//----------------------------------------------------------------------------
		/// @brief Backer for name suggestion.
		//----------------------------------------------------------------------------
		protected AutoNamer AutoNamer { get; set; }


		//----------------------------------------------------------------------------
		/// @brief Name of object.
		//----------------------------------------------------------------------------
		public string Name
		{
			get
			{
				return AutoNamer.Name;
			}
			set
			{
				AutoNamer.Name = value;
			}
		}


		//----------------------------------------------------------------------------
		/// @brief Internal suggested name of object.
		//----------------------------------------------------------------------------
		public string InternalSuggestedName
		{
			get
			{
				return AutoNamer.InternalSuggestedName;
			}
			set
			{
				AutoNamer.InternalSuggestedName = value;
			}
		}


		//----------------------------------------------------------------------------
		/// @brief Get any early name suggestions.
		/// @return Suggested name, or empty string if no suggestion.
		//----------------------------------------------------------------------------
		protected virtual string GetSelfSuggestedName()
		{
			// The plot's suggested name comes from the series collection, which builds it from the
			// y-data arrays.
			return Series.Name;
		}




	}
}
