using System;
using System.Globalization;
using System.Threading;

// One test at a time, as in the program's tests: Mono's test host crashed natively now and then
// while several of these ran at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Entities.Tests
{
    /// <summary>
    /// Runs a test body under another culture (the jobs must work outside en-US).
    /// </summary>
    internal sealed class CultureScope : IDisposable
    {
        private readonly CultureInfo _previous = Thread.CurrentThread.CurrentCulture;

        public CultureScope(string name)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _previous;
        }
    }
}
