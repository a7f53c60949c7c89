/*
 * Hands out an ILogger per type through a replaceable static factory that defaults to loggers
 * which discard everything.
 */
using System;

namespace NewsApp
{
    public static class LogFactory
    {
        public static ILoggerFactory FactoryImpl
        {
            // The factory is created lazily on first read, and assigning null makes the next read
            // build a fresh EmptyLoggerFactory.
            get { return _factoryImpl ?? (_factoryImpl = new EmptyLoggerFactory()); }
            set { _factoryImpl = value; }
        }

        public static ILogger Create(Type type)
        {
            return FactoryImpl.Create(type);
        }

        private static ILoggerFactory _factoryImpl;
    }

    public class EmptyLogger : ILogger
    {
        public void In()
        {
        }

        public void Out()
        {
        }

        public void Debug(string message)
        {
        }

        public void Warning(string message)
        {
        }

        public void Info(string message)
        {
        }

        public void Error(Exception exc)
        {
        }
    }

    public class EmptyLoggerFactory : ILoggerFactory
    {
        public ILogger Create(Type type)
        {
            // Every type gets the same shared no-op instance.
            return _stub;
        }

        private static EmptyLogger _stub = new EmptyLogger();
    }
}
