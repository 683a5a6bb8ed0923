using log4net;

namespace LiveScoreServer.Data
{
    /// <summary>
    /// The scoreboard log: what the operators' commands did, written through log4net.
    /// </summary>
    public static class LoggingController
    {
        private static ILog log = LogManager.GetLogger(typeof(LoggingController));

        /// <summary>
        /// Logs a message. The source is the object that caused it; null when the command came
        /// from a remote client.
        /// </summary>
        public static void AddLog(object source, string message)
        {
            if (source == null)
                log.Info(message);
            else
                log.Info(source + ": " + message);
        }
    }
}
