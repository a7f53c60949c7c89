/*
 * Hands out a new AndroidLogger on each call, tagged with the type's namespace-qualified name.
 */
using System;

namespace NewsApp.Droid
{
    public class AndroidLoggerFactory : ILoggerFactory
    {
        public ILogger Create(Type type)
        {
            var logger = new AndroidLogger(type.FullName);
            return logger;
        }
    }
}
