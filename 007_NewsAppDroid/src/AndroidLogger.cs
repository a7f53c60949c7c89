/*
 * Sends log output to Android's logcat and tags every entry with the name given to the
 * constructor. Each level method maps to the matching Log call, while In and Out write fixed "IN"
 * and "OUT" debug entries.
 */
using System;
using Android.Util;

namespace NewsApp.Droid
{
    public class AndroidLogger : ILogger
    {
        private string _loggerName;

        public AndroidLogger(string loggerName)
        {
            // Checked once here because every method passes this name as the logcat tag.
            if (loggerName == null)
                throw new ArgumentNullException("loggerName");

            _loggerName = loggerName;
        }

        public void In()
        {
            Log.Debug(_loggerName, "IN");
        }

        public void Out()
        {
            Log.Debug(_loggerName, "OUT");
        }

        public void Debug(string message)
        {
            Log.Debug(_loggerName, message);
        }


        public void Warning(string message)
        {
            Log.Warn(_loggerName, message);
        }

        public void Info(string message)
        {
            Log.Info(_loggerName, message);
        }

        public void Error(Exception exc)
        {
            // Exception.ToString includes the type, message and stack trace, so the whole trace
            // lands in one error entry.
            Log.Error(_loggerName, exc.ToString());
        }
    }
}
