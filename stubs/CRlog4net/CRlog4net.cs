// Stand-in for the maker's CRlog4net logging library, which is not to be had:
// only the members the project calls, each handed on to log4net.
using System.Diagnostics;
using System.IO;
using log4net;
using log4net.Config;

namespace CRlog4net
{
    /// <summary>
    /// A logger, as the project's own wrapper implements it.
    /// </summary>
    public interface ICRLogger
    {
        void Close();
        bool IsErrorEnabled();
        bool IsInfoEnabled();
        bool IsVerboseEnabled();
        bool IsWarnEnabled();
        void Log(TraceEventType level, string message);
        void LogError(string message);
        void LogError(string format, params object[] strParams);
        void LogInfo(string message);
        void LogInfo(string format, params object[] strParams);
        void LogVerbose(string message);
        void LogVerbose(string format, params object[] strParams);
        void LogWarn(string message);
        void LogWarn(string format, params object[] strParams);
    }

    /// <summary>
    /// A named logger wrapping a log4net ILog; verbose is log4net's debug level.
    /// </summary>
    public class CRLogger : ICRLogger
    {
        private readonly ILog log;

        internal CRLogger(ILog log)
        {
            this.log = log;
        }

        public void Close()
        {
            log.Logger.Repository.Shutdown();
        }

        public bool IsErrorEnabled() { return log.IsErrorEnabled; }
        public bool IsInfoEnabled() { return log.IsInfoEnabled; }
        public bool IsVerboseEnabled() { return log.IsDebugEnabled; }
        public bool IsWarnEnabled() { return log.IsWarnEnabled; }

        public void Log(TraceEventType level, string message)
        {
            switch (level)
            {
                case TraceEventType.Critical:
                case TraceEventType.Error: LogError(message); break;
                case TraceEventType.Warning: LogWarn(message); break;
                case TraceEventType.Information: LogInfo(message); break;
                default: LogVerbose(message); break;
            }
        }

        public void LogError(string message) { log.Error(message); }
        public void LogError(string format, params object[] strParams) { log.ErrorFormat(format, strParams); }
        public void LogInfo(string message) { log.Info(message); }
        public void LogInfo(string format, params object[] strParams) { log.InfoFormat(format, strParams); }
        public void LogVerbose(string message) { log.Debug(message); }
        public void LogVerbose(string format, params object[] strParams) { log.DebugFormat(format, strParams); }
        public void LogWarn(string message) { log.Warn(message); }
        public void LogWarn(string format, params object[] strParams) { log.WarnFormat(format, strParams); }
    }

    /// <summary>
    /// Makes named loggers and loads their configuration.
    /// </summary>
    public static class CRLoggerFactory
    {
        public static CRLogger GetLogger(string name)
        {
            return new CRLogger(LogManager.GetLogger(typeof(CRLoggerFactory).Assembly, name));
        }

        public static void InitializeFromXML(string path)
        {
            XmlConfigurator.Configure(LogManager.GetRepository(typeof(CRLoggerFactory).Assembly), new FileInfo(path));
        }
    }
}
