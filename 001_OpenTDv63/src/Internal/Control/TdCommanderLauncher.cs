using System;

using OpenTDv63.Logging;

namespace OpenTDv63.Internal.Control {
	/// <summary>
	/// Starts the add-on's server under a given name by driving an AutoCAD launch, refusing if a
	/// server of that name already answers.
	/// </summary>
	internal class TdCommanderLauncher {
		#region static 

		/// <summary>
		/// c# logger
		/// </summary>
		static readonly Logging.Logger log = LoggerFactory.GetLogger(typeof(TdCommanderLauncher).ToString());

		#endregion

		#region internal

		/// <summary>
		/// Created once in the constructor from the config; StartService sets its Command before
		/// each launch.
		/// </summary>
		AutocadLauncher launcher;

		public TdCommanderLauncher( AutocadConfig config ) {
			this.autocadConfig = config;

			launcher = GetAutocadLauncher();

			// launcher.Command is set in StartService
			return;
		}

		AutocadConfig autocadConfig { get; set; }

		AutocadLauncher GetAutocadLauncher() {
			return new AutocadLauncher( autocadConfig );
		}

		// will throw if it fails
		public void StartService( string Name ) {
			log.LogInfo("Trying to StartService named '" + Name + "'");

			// check if IPC service is already running
			var td = new ThermalDesktop();

			bool success = true;
			// A successful connect means the name is taken; any exception here is read as "nothing
			// listening" and the launch goes ahead.
			try {
				td.ConnectService( Name );
			}
			catch {
				success = false;
			}

			if (success) {
				log.LogError("OpenTDv61 server '" + Name + "' already in use.");
				throw new Exception("OpenTDv63 server '" + Name + "' already in use. Use ThermalDesktop.ConnectConfig.Type = ATTACH_TO_TD or AUTO to attach to this server.");
				
			}

			// set the commands that will start the service in TD
			launcher.Command = "RcOpenTDv63\n" + Name + "\n";

			// start the service
			try {
				// Launch failures are rethrown wrapped so callers get one exception type with the
				// cause kept as the inner exception.
				launcher.Launch();
			}
			catch (Exception ex) {
				log.LogError("There was a problem starting the OpenTDv61 server: " + ex.Message);
				throw new Exception("There was a problem starting the OpenTDv63 server. See inner exception.", ex);
			}
		}

		#endregion
	}
}
