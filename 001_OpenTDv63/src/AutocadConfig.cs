/*
 * Holds the settings AutocadLauncher reads to start an AutoCAD process: an optional executable
 * path, an optional drawing, a working directory, window and splash options, extra command-line
 * text, and the registry document IDs used to find the executable.
 */
using System.Collections.Generic;
using OpenTDv63.Utility;


namespace OpenTDv63
{
	/// <summary>
	/// Properties and methods used to specify Autocad environment for AutocadLauncher.
	/// </summary>
	public class AutocadConfig
	{
		public AutocadConfig()
		{
			// AutocadLauncher tries these IDs in list order and uses the first one whose registry
			// server entry points to an existing executable.
			DwgIdsToTry = new List<string>
			{
				"AutoCAD.Drawing.24", // 2021
				"AutoCAD.Drawing.23", // 2020
				"AutoCAD.Drawing.22", // 2019
				"GarbeLixCADThermal.Drawing.24" // 2021
            };
			// An empty string makes the launcher look up the executable in the registry instead of
			// using a fixed path.
			ExePathForStart = string.Empty;
			DwgPathname = (string)null;
			StartDirectory = null;
			Visible = true;
			ShowSplashScreen = true;
			AdditionalCommandline = string.Empty;
		}

		#region Properties

		public string ExePathForStart { get; set; }

        public RootedPathname DwgPathname { get; set; }

        public string StartDirectory { get; set; }

		public bool Visible { get; set; }

		public bool ShowSplashScreen { get; set; }

		public string AdditionalCommandline { get; set; }

		internal List<string> DwgIdsToTry { get; set; }

		#endregion
	}
}
