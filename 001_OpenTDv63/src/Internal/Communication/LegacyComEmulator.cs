/*
 * Turns a legacy text command line into one call on an ITdCommander proxy. TDCMD splits the line
 * at its first space into a command word and an argument string. Dispatch then matches the word
 * case-insensitively and passes the argument string unchanged to the matching proxy method.
 * setTdProxy must be called before TDCMD, because Dispatch calls through the proxy field. Any
 * failure during dispatch, including an unknown command, is rethrown as an OpenTDException that
 * wraps the original.
 */
using System;

namespace OpenTDv63.Internal.Communication {

	/// <summary>
	/// Preserves compatibility with OpenTD v61 Python scripts using the
	/// COM interface. In this respect it should behave the same way as the
	/// COM interface. 
	/// </summary>
	internal class LegacyComEmulator {

		protected ITdCommander TdProxy;

		internal void setTdProxy( ITdCommander _TdProxy ) {
			TdProxy = _TdProxy;
		}

		public string TDCMD( string commandline ) {

			// A blank command line makes GetCommandAndArgs throw here, outside the try block, so
			// that exception is not wrapped.
			Tuple<string, string> cmd = GetCommandAndArgs(commandline);
			string command = cmd.Item1;
			string args = cmd.Item2;

			if (string.IsNullOrWhiteSpace(command)) {
				throw new OpenTDException("could not find command in '" + commandline + "'");
			}

			// Wraps every dispatch failure, including the OpenTDException for an unrecognized
			// command, and adds the full command line as context.
			try {
				return Dispatch(command, args);
			} catch ( Exception ex ) {
				throw new OpenTDException(
					"Problem executing legacy COM commandline '" + commandline + "'.",
					ex
				);
			}
		}

		Tuple<string, string> GetCommandAndArgs(string commandline) {
			
			if (string.IsNullOrWhiteSpace(commandline)) { throw new OpenTDException("commandline is blank"); }

			commandline = commandline.Trim();
			// Example: "  set X 5 " trims to "set X 5"; the first space at index 3 gives command
			// "set" and args "X 5".
			int firstSpace = commandline.IndexOf(' ');

			// A line with no space is a bare command with empty args; with several spaces, only
			// the first is consumed, so any extra spaces stay at the start of args.
			if (firstSpace == -1) { return new Tuple<string, string>(commandline, ""); }

			var command = commandline.Substring(0, firstSpace);
			var args = commandline.Substring(firstSpace + 1, commandline.Length - firstSpace - 1);
			return new Tuple<string, string>(command, args);
		}

		string Dispatch(string command, string args) {
		
			// ToLower makes matching case-insensitive; only "get" returns a proxy result, and
			// every other recognized command returns an empty string.
			switch (command.ToLower()) {
				case "acadcommand": TdProxy.tdComAcadCommand(args);	return "";
				case "case": TdProxy.tdComRunCase(args); return "";
				case "displaycurrentdataset": TdProxy.tdComDisplayCurrentDataset(args); return "";
				case "exitautocad": TdProxy.tdComExitAutoCad(args);	return "";
				case "mapnastran": TdProxy.tdComMapNastran(args); return "";
				case "setmapset": TdProxy.tdComSetMapSet(args); return "";
				case "setmapconstanttol": TdProxy.tdComSetMapConstantTolerance(args); return "";
				case "setmapvariabletol": TdProxy.tdComSetMapVariableTolerance(args); return "";
				case "setmapcurrentorall": TdProxy.tdComSetMapCurrentOrAll(args); return "";
				case "object": TdProxy.tdComSetObject(args); return "";
				case "opticalias": TdProxy.tdComChangeOpticAlias(args); return "";
				case "output": TdProxy.tdComUserOutput(args); return "";
				case "postprocess": TdProxy.tdComPostprocess(args); return "";
				case "ppsavefile": TdProxy.tdComPostProcessSaveFile(args); return "";
				case "ppnexttime": TdProxy.tdComPostProcessNextTime(args); return "";
				case "ppsettime": TdProxy.tdComPostProcessSetTime(args); return "";
				case "sendf4": TdProxy.tdComSendF4(args); return "";
				case "set": TdProxy.tdComSetSymbol(args); return "";
				case "get": return TdProxy.tdComGetEvaluatedSymbol(args);
				case "startcase": TdProxy.tdComStartCase(args); return "";
				case "thermoalias": TdProxy.tdComChangeThermoAlias(args); return "";
				case "update": TdProxy.tdComUpdateAllEntities(args); return "";
				case "dumpppmap": TdProxy.tdComDumpData(args); return "";
				case "createmapset": TdProxy.tdComCreateMapSet(args); return "";
				case "copyradkfiles": TdProxy.tdComCopyRadkFiles(args);	return "";
				case "caseset": TdProxy.tdComCaseSet(args);	return "";
				case "orbit": TdProxy.tdComOrbit(args); return "";
				case "exportnodeinfo": TdProxy.tdComExportNodeInfo(args); return "";
				case "importcomet": TdProxy.tdComImportComet(args);	return "";
				case "tdmapallmappers": TdProxy.tdComMapAllMappers(args); return "";
				case "disableuserbreaks": TdProxy.tdComDisableUserBreak(args); return "";
				default: throw new OpenTDException("command '" + command + "' not recognized");
			}
		}
	}
}
