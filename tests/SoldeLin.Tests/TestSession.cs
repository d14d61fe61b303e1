using System;
using System.Linq;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoldeLin.Tests
{
    /// <summary>
    /// The signed-in session, set up by the program's own start: the configured user, this
    /// application instance, the event log, the lookup lists and the message switchboard.
    /// </summary>
    public static class TestSession
    {
        public static MainForm MainForm { get; private set; }

        static TestSession()
        {
            MainForm = Program.Start();
        }

        public static void Start()
        {
        }

        /// <summary>
        /// Calls a static method of one of the program's internal classes, by name and argument count.
        /// </summary>
        public static object CallInternal(string typeName, string method, params object[] arguments)
        {
            Type type = typeof(SoldeLin.Core.Shared.UpdateManager).Assembly.GetType(typeName, true);
            MethodInfo target = type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Single(m => m.Name == method && m.GetParameters().Length == arguments.Length
                    && m.GetParameters().Zip(arguments, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a) || Nullable.GetUnderlyingType(p.ParameterType) == a.GetType()).All(ok => ok));
            return target.Invoke(null, arguments);
        }
    }
}
