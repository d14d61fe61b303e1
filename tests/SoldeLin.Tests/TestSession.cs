using System;
using System.Linq;
using System.Reflection;
using Entities;
using SystemShared;
using TelneniaEventAPI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoldeLin.Tests
{
    /// <summary>
    /// The signed-in session the program's start would set up: a user, this application
    /// instance and the event log.
    /// </summary>
    public static class TestSession
    {
        static TestSession()
        {
            SystemGlobals.User = new User { UID = Guid.NewGuid(), DisplayName = "Test User" };
            SystemGlobals.ApplicationUID = Guid.NewGuid();
            SystemGlobals.EventTracking = new EventCollection(AppDomain.CurrentDomain.BaseDirectory, "SoldeLinTests");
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
