/*
 * Checks that a logger from LoggerFactory writes through log4net and that LogAndThrowException
 * always throws OpenTDException. With an inner exception it logs at ERROR, with the inner message
 * appended after a colon; with justWarning it logs at WARN.
 */
using System;
using System.IO;
using System.Linq;
using CRlog4net;
using log4net;
using log4net.Appender;
using log4net.Config;
using OpenTDv63.Logging;
using Xunit;

namespace OpenTDv63.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void LogsThroughTheFactoryAndThrows()
        {
            var memory = new MemoryAppender();
            // A MemoryAppender on the repository of the CRLoggerFactory assembly keeps every
            // event, so rendered text and level names can be compared.
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(CRLoggerFactory).Assembly), memory);
            var log = LoggerFactory.GetLogger("OpenTDv63.Tests.Logging");

            log.LogInfo("value {0}", 5);
            var ex = Assert.Throws<OpenTDException>(() =>
                LoggerFactory.LogAndThrowException("Bad input", log, new IOException("File not found")));
            Assert.Equal("Bad input", ex.Message);
            Assert.IsType<IOException>(ex.InnerException);
            Assert.Throws<OpenTDException>(() => LoggerFactory.LogAndThrowException("Careful", log, justWarning: true));

            // Only this test's logger name is kept, so events from other loggers in the shared
            // repository do not disturb the expected sequence.
            var events = memory.GetEvents().Where(e => e.LoggerName == "OpenTDv63.Tests.Logging").ToList();
            Assert.Equal(new[] { "value 5", "Bad input: File not found", "Careful" }, events.Select(e => e.RenderedMessage));
            Assert.Equal(new[] { "INFO", "ERROR", "WARN" }, events.Select(e => e.Level.Name));
        }
    }
}
