using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using OpenTDv63.Results.Plot.Internal;
using System.Drawing;
using System.IO;

namespace OpenTDv63.Results.Plot
{
	//--------------------------------------------------------------------------------------------------------
	//! 
	//! @brief A general-purpose plot with some reasonable defaults.  Uses the
	//! Microsoft Chart Controls for .NET under the hood.
	//! 
	//! @sa SimplePlotDialog
	//! 
	//--------------------------------------------------------------------------------------------------------
	public class SimplePlot : Plot2d
	{


		//-------------------------------
		// CONSTRUCTORS
		//-------------------------------
		public SimplePlot(string title) : base(title)
		{
		}

		public SimplePlot() : base()
		{
		}




		//-------------------------------
		// PUBLIC FUNCTIONS
		//-------------------------------
		public override Bitmap GetAsImage()
		{
			base.GetAsImage();

			// Open a dialog for the purpose of rendering.
			var dialog = new SimplePlotDialog(this);
			
			//+///////////////////////
			// Save image to memory
			// This is because the background renderer will dispose of the actual Bitmap
			// so we can't give the user something referencing non-existent memory.
			Bitmap image;
			using (MemoryStream ms = new MemoryStream())
			{
			
				// The image is copied into memory because the dialog's renderer disposes of its
				// own bitmap.
				dialog.SaveImage(ms, ChartImageFormat.Bmp);

				{
					// The outer Bitmap copies the pixels, so the result does not depend on the
					// stream, which is closed after this block.
					image = new Bitmap(new Bitmap(ms));
				}
			}
			//-///////////////////////

			return image;
		}


		public override void Show()
		{
			// WinForms applications must be in STA (default).
			// Mutli-thread apps like MATLAB can call Show() with any combination of threading models.
			// As a result, we will spawn off a new thread with the correctly set threading profile just
			// to interact with WinForms.

			// Call base class
			base.Show();


			// Open a dialog for the purpose of rendering.
			var dialog = new SimplePlotDialog(this);

			var form_thread = new Thread(StartWinFormWrapper);
			// WinForms needs an STA thread. A dedicated thread lets callers on any apartment model
			// show the plot.
			form_thread.SetApartmentState(ApartmentState.STA);
			// Returns straight away; the window runs its own message loop on the new thread.
			form_thread.Start(dialog);
		}

		static void StartWinFormWrapper(object plotForm)
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			// Ensure that text will be drawn properly under some conditions
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

			// Blocks this thread until the window is closed.
			System.Windows.Forms.Application.Run(plotForm as Form);
		}



		protected override void CheckData()
		{
			// The palette check runs before the value-range check.
			base.CheckData();

			//------------------------------------------------
			// VALID RANGE OF DATA VALUES
			//------------------------------------------------
			// The underlying WinForms chart control does not plot values
			// beyond about +/-3.3e+28, so reject them up front.
			var maxAllowableValueForSimplePlot = 3.3E28;


			foreach (var series in this.Series)
			{
				// NaN fails both comparisons, so gaps in the data pass this check.
				if (series.XData.Any(x => x > maxAllowableValueForSimplePlot || x < -maxAllowableValueForSimplePlot))
				{
					throw new OpenTDException("SimplePlot data values must be within the range +/-" + maxAllowableValueForSimplePlot + ".");
				}
				if (series.YData.Any(x => x > maxAllowableValueForSimplePlot || x < -maxAllowableValueForSimplePlot))
				{
					throw new OpenTDException("SimplePlot data values must be within the range +/-" + maxAllowableValueForSimplePlot + ".");
				}
			}
		}









	}
}
