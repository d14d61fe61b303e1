using System;
using System.Globalization;
using System.Threading;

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
