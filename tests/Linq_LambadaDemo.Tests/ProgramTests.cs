/*
 * Checks the program's output and the age ordering: one test runs the entry point of Person's
 * assembly while capturing trace output, the other sorts sample persons with CustomCompare.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Infratructure;
using Xunit;

namespace Linq_LambadaDemo.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainWritesTheDebugViewLineFiftyTimesAndRunsEveryQuery()
        {
            var listener = new LineListener();
            Trace.Listeners.Add(listener);
            try
            {
                typeof(Person).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Trace.Listeners is global, so the listener is removed even if the entry point
                // throws.
                Trace.Listeners.Remove(listener);
            }

            Assert.Equal(50, listener.Lines.Count(l => l == "测试DebugView！！deg"));
        }

        [Fact]
        public void CustomCompareOrdersPersonsByAgeKeepingEqualAgesInOrder()
        {
            var persons = new List<Person>
            {
                new Person { PId = 1, Age = 20 },
                new Person { PId = 2, Age = 16 },
                new Person { PId = 3, Age = 24 },
                new Person { PId = 4, Age = 16 },
            };

            var sorted = persons.OrderBy(p => p, new CustomCompare<Person>()).Select(p => p.PId);

            // OrderBy sorts stably, so ages 16, 16, 20, 24 give PIds 2 and 4 in input order, then
            // 1, 3.
            Assert.Equal(new[] { 2, 4, 1, 3 }, sorted);
        }
    }
}
