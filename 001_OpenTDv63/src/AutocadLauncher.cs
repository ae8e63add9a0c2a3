/*
 * Starts an AutoCAD process configured by an AutocadConfig. Launch first writes Command to a new
 * temp script file, then finds the executable, builds the command-line arguments and starts the
 * process. The executable path comes from the config when one is given. Otherwise it comes from
 * the registry: first the document IDs, then the highest-numbered installed AutoCAD key. Missing
 * files or directories are logged and thrown as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using OpenTDv63.Logging;



namespace OpenTDv63
{
	/// <summary>
	/// Provides services to launch an Autocad environment.
	/// </summary>
	public class AutocadLauncher
	{
		private static readonly Logger log = LoggerFactory.GetLogger(typeof(AutocadLauncher).ToString());

		private Random rand = new Random();

		public AutocadLauncher(AutocadConfig config)
		{
			Command = null;
			LaunchConfig = config;
		}

		public AutocadConfig LaunchConfig { get; set; }
		public string Command { get; set; }

		public void Launch()
		{
			log.LogVerbose("Starting AutocadLauncher.Launch()...");

			// The script is written before the executable is located, so the temp file exists even
			// when a later check throws.
			string scriptPathname = makeScriptFile();
			log.LogVerbose("scriptPathname from makeScriptFile() = '{0}'", scriptPathname);

			string AcadExeLocation = acadLocation();
			log.LogVerbose("AcadExeLocation from acadLocation() = '{0}'", AcadExeLocation);

			if (!File.Exists(AcadExeLocation))
			{
				string msg = string.Format("Can't find Autocad executable at '{0}'", AcadExeLocation);
				log.LogError(msg);
				throw new System.Exception(msg);
            }

			var pinfo = new ProcessStartInfo();

			pinfo.FileName = AcadExeLocation;

			// The drawing path is quoted so that spaces in the path survive as a single argument.
			if (!string.IsNullOrWhiteSpace(LaunchConfig.DwgPathname))
			{
				if (!File.Exists(LaunchConfig.DwgPathname))
				{
					string msg = string.Format("Can't find file '{0}'.", LaunchConfig.DwgPathname);
					log.LogError(msg);
					throw new Exception(msg);
				}

				pinfo.Arguments = "\"" + (string)LaunchConfig.DwgPathname + "\"";
			}

			if (!LaunchConfig.ShowSplashScreen)
				pinfo.Arguments += " /nologo";

			if (!string.IsNullOrWhiteSpace(LaunchConfig.AdditionalCommandline))
			{
				pinfo.Arguments = pinfo.Arguments + " " + LaunchConfig.AdditionalCommandline;
			}

			// The script is always passed last, quoted, after /b, so AutoCAD runs Command once it
			// starts.
			pinfo.Arguments = pinfo.Arguments + " /b " + "\"" + scriptPathname + "\"";

			if (!string.IsNullOrWhiteSpace(LaunchConfig.StartDirectory))
			{
				if (!Directory.Exists(LaunchConfig.StartDirectory))
				{
					string msg = string.Format("Can't find directory at '{0}'", LaunchConfig.StartDirectory);
					log.LogError(msg);
					throw new System.Exception(msg);
				}

				pinfo.WorkingDirectory = LaunchConfig.StartDirectory;
			}

			if (!LaunchConfig.Visible)
				pinfo.WindowStyle = ProcessWindowStyle.Hidden;

			Process.Start(pinfo);

			log.LogVerbose("Started acad process '" + pinfo.FileName + " " + pinfo.Arguments + "'");
		}

		protected string acadLocation()
		{
			// A non-empty configured path is returned as is; Launch checks later whether it
			// exists.
			if (LaunchConfig.ExePathForStart != string.Empty)
				return LaunchConfig.ExePathForStart;

			string result = null;
			result = acadLocationFromDwgId();

			if (result == null)
			{
				result = acadLocationFromInstalledProducts();
			}

			log.LogVerbose("acadLocation: '" + result + "'");
			return result;
		}

		/// <summary>
		/// Walks DwgIdsToTry in order and reads each ID's default value under
		/// protocol\StdFileEditing\server. A value is accepted only if it mentions acad.exe or
		/// td63.exe and the file exists. Otherwise the method returns null.
		/// </summary>
		string acadLocationFromDwgId()
		{
			string location = null;

			foreach (var dwgId in LaunchConfig.DwgIdsToTry)
			{
				var keyString = @"HKEY_CLASSES_ROOT\"
					+ dwgId
					+ @"\protocol\StdFileEditing\server";

				location = (string)Registry.GetValue(keyString, "", null);

				if (location != null)
				{
					var locationLower = location.ToLower();
					if ((locationLower.Contains("acad.exe") ||
						locationLower.Contains("td63.exe")))
					{
						if(File.Exists(location)) 
					        break;
					} 
					// A value that was rejected is cleared so that null is returned if no later ID
					// matches.
					location = null;	// didn't find it, defer to searching the registry
				}
			}
			return location;
		}

		/// <summary>
		/// Looks under HKLM SOFTWARE\Autodesk\AutoCAD for the subkey with the largest number. It
		/// reads that subkey's InstalledProducts default value as a folder and returns acad.exe
		/// inside it, or null at any missing step.
		/// </summary>
		string acadLocationFromInstalledProducts()
		{
			string productKeyPath = @"SOFTWARE\Autodesk\AutoCAD";

			var keyList = new SortedList<double, string>();
			using (RegistryKey numKey = Registry.LocalMachine.OpenSubKey(productKeyPath))
			{
				if (numKey == null)
					return null;

				foreach (string keyName in numKey.GetSubKeyNames())
				{
					try
					{
						// The first character is dropped before parsing, e.g. a subkey named X12.5
						// gives 12.5. A name that does not parse, or a number already in the list,
						// throws and is skipped by the catch.
						var num = Convert.ToDouble(keyName.Remove(0, 1));
						keyList.Add(num, keyName);
					}
					catch
					{
						// not a number
					}
				}
			}

			if (keyList.Count == 0)
				return null;

			// SortedList keeps its keys in ascending order, so Last() is the highest version
			// number.
			string location = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Autodesk\AutoCAD\" + keyList.Last().Value + @"\InstalledProducts", "", null);
			if (location == null)
				return null;

			// The registry value is joined directly to acad.exe, so the match only works if the
			// value ends with a path separator.
			var exeLocation = location + "acad.exe";
			if (!File.Exists(exeLocation))
				return null;

			return exeLocation;
		}

		string makeScriptFile()
		{
			// The script goes into the user's temp folder under a name made from time and random
			// digits.
			string path = Path.GetTempPath() + GetScriptFilename();
			try
			{
				log.LogVerbose("Creating AutoCAD script file '" + path + "'");
				using (StreamWriter writer = new StreamWriter(path))
				{
					if (Command != null)
						writer.Write(Command);
				}
			}
			catch (Exception ex)
			{
				string msg = "There was a problem writing to the Autocad script file";
				log.LogError(msg + ": " + ex.Message);
				throw new OpenTDException(msg, ex);
			}
			if (!File.Exists(path))
			{
				string msg = "Problem creating AutoCAD script file '" + path + "'.";
				log.LogError(msg);
				throw new OpenTDException(msg);
			}
			return path;
		}

		private string GetScriptFilename()
		{
			// Only the digits of the local time string and of a random number are kept, giving
			// names such as TD_<digits>.scr.
			var result = DateTime.Now.ToString() + rand.Next(0, Int32.MaxValue).ToString();
			result = new string(result
				.Where(c => char.IsDigit(c))
				.ToArray());
			result = "TD_" + result + ".scr";
			return result;
		}

	}
}
