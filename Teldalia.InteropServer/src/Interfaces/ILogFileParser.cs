/*
 * Declares a parser that takes a log string and exposes a timestamp and content.
 */
using System;

namespace Teldalia.InteropServer.Interfaces
{
    public interface ILogFileParser
    {
        void Parse(string log);
        DateTime LogDateTime { get; }
        string LogContent { get; }
    }
}
