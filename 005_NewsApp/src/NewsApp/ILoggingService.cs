/*
 * Logger with entry and exit markers and levelled messages, plus a factory that creates a logger
 * for a given type.
 */
using System;

namespace NewsApp
{
	public interface ILogger
	{
		void In();

		void Out();

		void Debug(string message);

		void Warning(string message);

		void Info(string message);

		void Error(Exception exc);
	}

	public interface ILoggerFactory
	{
		ILogger Create(Type type);
	}
}
