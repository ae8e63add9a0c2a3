using System;
using OpenTDv63.Results.Dataset;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Generic;

namespace OpenTDv63.Results.Plot
{
    //--------------------------------------------------------------------------------------------------------
    //! 
    //! @brief Represents a collection of x-y point pairs to be plotted on a graph.
    //! 
    //! Note that a Series2d might point to an existing @c DataArray object (e.g. from a @c DataSet object).
    //! This is the case, for example, if the user passes in a reference to a @c DataArray object in the
    //! contructor of this class.
    //! That means that any changes to the x- or y-data points in a Series2d object could
    //! inadvertently change values in other objects.  It is the
    //! responsibility of the user to be aware of this and avoid accidental changes
    //! if keeping the original data intact is important.
    //! 
    //--------------------------------------------------------------------------------------------------------
    public class Series2d : IAutoName
    {


        //----------------------------------------------------------------------------
        /// @brief Constructor which uses the record numbers from the source file as the x data, if possible.
        /// @param ydata The y data set.
        //----------------------------------------------------------------------------
        public Series2d(DataArray ydata) : this(ydata, string.Empty)
        {
        }







        //----------------------------------------------------------------------------
        /// @brief Constructor which uses the record numbers from the source file as the x data, if possible.
        /// @param ydata The y data set.
        /// @param name The series name.
        //----------------------------------------------------------------------------
        public Series2d(DataArray ydata, string name) : this(null, ydata, name)
        {
        }







        //----------------------------------------------------------------------------
        /// @brief Constructor.
        /// @param xdata The x data set.
        /// @param ydata The y data set.
        //----------------------------------------------------------------------------
        public Series2d(DataArray xdata, DataArray ydata) : this(xdata, ydata, string.Empty)
        {
        }






        //----------------------------------------------------------------------------
        /// @brief Constructor.
        /// @param xdata The x data set.
        /// @param ydata The y data set.
        /// @param name The series name.
        //----------------------------------------------------------------------------
        public Series2d(DataArray xdata, DataArray ydata, string name)
        {
            // The namer is created first, because setting the name in the next line goes through
            // it.
            AutoNamer = new AutoNamer(GetSelfSuggestedName);
            Name = name;

            if (xdata != null)
            {
                // The given array is kept by reference, as the class note warns, not copied.
                this.XData = xdata;
            }
            else
            {
                // It is probably the case that the point data is simply against the record number.
                if (ydata.SourceDataset == null)
                {
                    // In this case we simply have to create a zero-based index.
                    var list = new List<double>();
                    // Builds x values 0, 1, 2, ... with one entry per y value, for example 3
                    // values give 0, 1, 2. A null ydata throws here before CheckData runs.
                    for (int i = 0; i < ydata.Count; ++i)
                    {
                        list.Add((double)i);
                    }

                    // The generated index is dimensionless and in SI units, so it gets a
                    // dimensionless axis of its own.
                    this.XData = new DataArray(StandardDataSubtypes.DIMENSIONLESS, list, Units.SI, null);
                    this.XData.InternalSuggestedName = "Index";
                }
                else
                {
                    // Use the record number if we can
                    this.XData = ydata.SourceDataset.GetTimesOrRecordNumbers();
                }
            }

            this.YData = ydata;

            // Defaults are set before validation, so they are in place even if CheckData throws.
            init();
            CheckData();

        }






        //----------------------------------------------------------------------------
        /// @brief Perform all initialization routines.
        //----------------------------------------------------------------------------
        private void init()
        {
            this.LineStyle = ChartDashStyle.Solid;
            this.LineWidth = 1;
            this.LineColor = Color.Empty;
            this.MarkerStyle = MarkerStyle.None;
            this.MarkerSize = 5;
            this.MarkerColor = Color.Empty;
            this.MarkerBorderColor = Color.Empty;
            this.MarkerBorderWidth = 1;
            // Step 2 draws a marker on every second point. AutoSetMarkers treats anything other
            // than 1 as not fully marked.
            this.MarkerStep = 2;
            this.Enabled = true;
        }








        //----------------------------------------------------------------------------
        // PUBLIC PROPERTIES
        //----------------------------------------------------------------------------
        public DataArray XData { get; set; }
        public DataArray YData { get; set; }
        public Axis XAxis { get; set; }
        public Axis YAxis { get; set; }
        public ChartDashStyle LineStyle { get; set; }
        public int LineWidth { get; set; }
        public Color LineColor { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; }
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
        public int MarkerBorderWidth { get; set; }
        public int MarkerStep { get; set; }
        public bool Enabled { get; set; }





        //--------------------------------------------------------------------------
        /// @brief Check to ensure that data assigned to this object is ready for use.
        /// @exception OpenTDException Thrown for any data issues.
        //--------------------------------------------------------------------------
        public void CheckData()
        {
            if (this.XData == null)
            {
                throw new OpenTDException("XData is null for Series2d '" + this.Name + "'.");
            }

            if (this.YData == null)
            {
                throw new OpenTDException("YData is null for Series2d '" + this.Name + "'.");
            }

            // The counts must match, because points are plotted as x/y pairs by index.
            if (this.XData.Count != this.YData.Count)
            {
                throw new OpenTDException("XData count (" + this.XData.Count + ") is not equal to YData count (" + this.YData.Count + ") for Series2d '" + this.Name + "'.");
            }

            // An empty series is rejected, so later code can read index 0 and the minimum and
            // maximum without checking.
            if (this.XData.Count == 0)
            {
                throw new OpenTDException("XData and YData contain no items for Series2d '" + this.Name + "'.");
            }
        }



        //----------------------------------------------------------------------------
        /// @brief Backer for name suggestion.
        //----------------------------------------------------------------------------
        private AutoNamer AutoNamer { get; set; }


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
        /// @brief Gets early name from self.
        //----------------------------------------------------------------------------
        private string GetSelfSuggestedName()
        {
            // Depends on YData being set; a series with no y-data cannot suggest a name.
            return this.YData.Name;
        }





        //----------------------------------------------------------------------------
        /// @brief Converts this object to a string.
        //----------------------------------------------------------------------------
        public override string ToString()
        {
            return this.Name;
        }


    }
}
