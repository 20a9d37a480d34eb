/*
 * Captures trace output in memory for test assertions.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Linq_LambadaDemo.Tests
{
    // Keeps each line written to the trace listeners.
    public class LineListener : TraceListener
    {
        public List<string> Lines { get; } = new List<string>();

        public override void Write(string message)
        {
            // A Write is stored as its own entry, not joined with a later WriteLine.
            Lines.Add(message);
        }

        public override void WriteLine(string message)
        {
            Lines.Add(message);
        }
    }
}
