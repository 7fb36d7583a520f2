/*
 * One log entry: a timestamp and a message text.
 */
using System;

namespace Obsalin
{
    public class Log
    {
        public DateTime Date { get; set; }
        public string Message { get; set; }
    }
}
