/*
 * Picks a parser for a log by probing in order, CSV before generic, and returns null when neither
 * accepts it.
 */
using Teldalia.InteropServer.Interfaces;

namespace Teldalia.InteropServer.InteropService
{
	public class LogFileParserCreater
	{
		public static ILogFileParser Create(string log)
		{
			if (CSVLogParser.IsParsable(log))
				return new CSVLogParser();
			if (GenericLogParser.IsParsable(log))
				return new GenericLogParser();

			return null;
		}
	}
}
