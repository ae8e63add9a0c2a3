using CRlog4net;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.AccessControl;

namespace OpenTDv63.Logging
{
    /// <summary>
    /// An object which contains an underlying logger.
    /// </summary>
    public class Logger : ICRLogger
    {
        // INTERNAL PROPERTIES
        /// <summary>
        /// The wrapped logger object.
        /// </summary>
        private CRLogger log;

        // CONSTRUCTORS
        /// <summary>
        /// base constructor
        /// </summary>
        /// <param name="_log">The wrapped logger.</param>
        internal Logger(CRLogger _log)
        {
            // The wrapped logger is stored as given; every method below forwards to it without
            // checking it.
            log = _log;
        }

        // METHODS
        /// <summary>
        /// Closes the underlying logger.
        /// </summary>
        public void Close()
        {
            // After Close, further calls go to the closed CRLogger; this wrapper keeps no state of
            // its own.
            log.Close();
        }
        /// <summary>
        /// Checks whether error-level logging is enabled.
        /// </summary>
        /// <returns>True if log.threshold >= Error</returns>
        public bool IsErrorEnabled()
        {
            return log.IsErrorEnabled();
        }

        /// <summary>
        /// Checks whether information-level logging is enabled.
        /// </summary>
        /// <returns>True if log.threshold >= Info</returns>
        public bool IsInfoEnabled()
        {
            return log.IsInfoEnabled();
        }

        /// <summary>
        /// Checks whether information-level verbose logging is enabled.
        /// </summary>
        /// <returns>True if log.threshold >= Verbose</returns>
        public bool IsVerboseEnabled()
        {
            return log.IsVerboseEnabled();
        }

        /// <summary>
        /// Checks whether information-level warning logging is enabled.
        /// </summary>
        /// <returns>True if log.threshold >= Warn.</returns>
        public bool IsWarnEnabled()
        {
            return log.IsWarnEnabled();
        }

        /// <summary>
        /// Logs a message at a specified level.
        /// </summary>
        /// <param name="level">The level (severity) of the message.</param>
        /// <param name="message">The messages to be logged.</param>
        public void Log(TraceEventType level, string message)
        {
            log.Log(level, message);
        }

        /// <summary>
        /// Logs a string message at Error severity.
        /// </summary>
        /// <param name="message">The message to be logged.</param>
        public void LogError(string message)
        {
            log.LogError(message);
        }

        /// <summary>
        /// Uses .NET string.format to construct the message.
        /// </summary>
        /// <param name="format">The message format.</param>
        /// <param name="strParams">Message parameters.</param>
        public void LogError(string format, params object[] strParams)
        {
            // The format and parameters are passed through unchanged, so building the message is
            // left to the wrapped logger.
            log.LogError(format, strParams);
        }

        /// <summary>
        /// Logs a string message at Info severity.
        /// </summary>
        /// <param name="message">Message to be logged.</param>
        public void LogInfo(string message)
        {
            log.LogInfo(message);
        }

        /// <summary>
        /// Uses .NET string.format to construct the message.
        /// </summary>
        /// <param name="format">The message format.</param>
        /// <param name="strParams">Message parameters.</param>
        public void LogInfo(string format, params object[] strParams)
        {
            log.LogInfo(format, strParams);
        }

        /// <summary>
        /// Logs a string message at verbose (trace) severity.
        /// </summary>
        /// <remarks>
        /// This is lower in priority than info, warn, and error.
        /// </remarks>
        /// <param name="message">The message to be logged.</param>
        public void LogVerbose(string message)
        {
            log.LogVerbose(message);
        }

        /// <summary>
        /// Uses .NET string.format to construct the message.
        /// </summary>
        /// <param name="format">The format of the message.</param>
        /// <param name="strParams">Message parameters.</param>
        public void LogVerbose(string format, params object[] strParams)
        {
            log.LogVerbose(format, strParams);
        }

        /// <summary>
        /// Logs a string message at Warn severity.
        /// </summary>
        /// <param name="message">The message to be logged.</param>
        public void LogWarn(string message)
        {
            log.LogWarn(message);
        }

        /// <summary>
        /// Uses .NET string.format to construct the message.
        /// </summary>
        /// <param name="format">The format of the message.</param>
        /// <param name="strParams">Message parameters.</param>
        public void LogWarn(string format, params object[] strParams)
        {
            log.LogWarn(format, strParams);
        }
    }


    /// <summary>
    /// Instantiates and manages creation of CRLogger objects.
    /// </summary>
    public static class LoggerFactory
    {
        /// <summary>
        /// Whether or not the factory has been initialized.
        /// </summary>
        public static bool Initialized = false;

        /// <summary>
        /// The default log configuration filepath.
        /// </summary>
        public static string LogConfigPath
        {
            get
            {
                // The path is expanded again on every read. If %localappdata% is not defined,
                // ExpandEnvironmentVariables leaves the token as literal text, so the file check
                // simply fails.
                return Environment.ExpandEnvironmentVariables(@"%localappdata%\ThermalDesktop\OpenTDLogConfig.xml");
            }
        }

        /// <summary>
        /// Initializes the loggers from the log configuration file, if it exists.
        /// </summary>
        internal static void InitializeLoggers()
        {
            if (File.Exists(LogConfigPath))
            {
                try
                {
                    // If this throws, Initialized stays false, so the next GetLogger call tries to
                    // load the file again and throws again.
                    CRLoggerFactory.InitializeFromXML(LogConfigPath);
                    // This is set before the startup banner is written. If getting the process
                    // path or writing the banner throws, the failure is still reported as a
                    // config-load problem, but later calls will not reload the file.
                    Initialized = true;
                    // This asks CRLoggerFactory directly, not this class's GetLogger, so it cannot
                    // re-enter InitializeLoggers.
                    var log = CRLoggerFactory.GetLogger("OpenTDv63.Logging.LoggerFactory");
                    var processName = Process.GetCurrentProcess().MainModule.FileName;
                    log.LogInfo("***************************");
                    log.LogInfo("LOGGING STARTED FOR PROCESS '" + processName + "'.");
                }
                catch (Exception ex)
                {
                    // Any failure in this block, including the banner lines, surfaces as an
                    // OpenTDException with the original exception inside, so callers of GetLogger
                    // must expect it.
                    throw new OpenTDException("Problem loading log config '" + LogConfigPath + "'. See inner exception.", ex);
                }
            }
        }

        /// <summary>
        /// Returns a Logger object to be used for logging.
        /// </summary>
        /// <param name="name">The name of the logger.</param>
        /// <returns>A logger wrapping the named CRLogger.</returns>
        public static Logger GetLogger(string name)
        {
            // Initialized only becomes true after a config file is loaded, so while no file
            // exists, every call checks the disk again, and a file created later is picked up on
            // the next call.
            if (!Initialized)
            {
                InitializeLoggers();
            }
            // The named logger is still requested when no config file exists; what it then logs
            // depends on CRLoggerFactory's defaults.
            var crlog = CRLoggerFactory.GetLogger(name);
            return new Logger(crlog);
        }

        /// <summary>
        /// Returns a Logger object to be used for logging.
        /// </summary>
        /// <returns>The default logger.</returns>
        public static Logger GetLogger()
        {
            // This is the logger name used when no name is passed; passing "OpenTDv63" to
            // GetLogger(string) gives the same underlying logger.
            return GetLogger("OpenTDv63");
        }

        /// <summary>
        /// Writes an error or warning to the specified logger and then throws an exception.
        /// </summary>
        /// <param name="msg">The message to be logged.</param>
        /// <param name="log">The logger object.</param>
        /// <param name="innerEx">Optional and mutually exclusive with <paramref name="justWarning"/>. If not set, <paramref name="log"/> writes as an error.
        /// If set, <paramref name="log"/> writes an error message and attaches the inner exception as its inner exception.</param>
        /// <param name="justWarning">Optional and mutually exclusive with <paramref name="innerEx"/>.
        /// If set to true and <paramref name="innerEx"/> isn't set, the logger writes-out a warning rather than an error.</param>
        public static void LogAndThrowException(string msg, Logger log, Exception innerEx = null, bool justWarning = false)
        {
            var logMsg = "";
            if (innerEx != null)
            {
                // Only the logged text carries the inner message; the thrown exception keeps msg
                // alone and holds innerEx separately. With msg "Bad input" and an inner message
                // "File not found", the log reads "Bad input: File not found".
                logMsg = msg + ": " + innerEx.Message;
            }
            else
            {
                logMsg = msg;
            }

            // The level depends only on justWarning. A true value writes a warning even when
            // innerEx is supplied.
            if (justWarning)
            {
                log.LogWarn(logMsg);
            }
            else
            {
                log.LogError(logMsg);
            }

            // This method always ends by throwing, so code after a call to it never runs.
            if (innerEx != null)
            {
                throw new OpenTDException(msg, innerEx);
            }
            else
            {
                throw new OpenTDException(msg);
            }
        }

    }
}
