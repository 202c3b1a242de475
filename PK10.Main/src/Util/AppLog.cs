/*
 * The program's log: log4net, appending to Pk10dd/pk10.log under the working directory.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace PK10.Main.Util
{
    public class AppLog
    {
        private static readonly ILog log = Start();

        private static ILog Start()
        {
            PatternLayout layout = new PatternLayout("%date [%thread] %message%newline");
            layout.ActivateOptions();
            FileAppender appender = new FileAppender
            {
                File = System.Environment.CurrentDirectory + "/Pk10dd/pk10.log",
                AppendToFile = true,
                Layout = layout,
                LockingModel = new FileAppender.MinimalLock()
            };
            appender.ActivateOptions();
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(AppLog).Assembly), appender);
            return LogManager.GetLogger(typeof(AppLog));
        }

        public static void Info(string msg)
        {
            log.Info(msg);
        }
    }
}
