using System;
using System.Configuration;
using System.IO;
using Proxies.MessageServiceProxy;
using Proxies.ReportingServiceProxy;
using Proxies.ThickDataServiceProxy;
using Proxies.ThinDataServiceProxy;

namespace Proxies
{
    /// <summary>
    /// The one way to the server: each service is created from App.config, by the type name in
    /// its appSettings key (e.g. ThinDataServiceType) over the data file in DataFile. A relative
    /// DataFile is taken from the program's folder, so the default setting points at this machine.
    /// </summary>
    public static class ProxyManager
    {
        private static IThinDataService _thinDataServiceProxy;
        private static IThickDataService _thickDataServiceProxy;
        private static IReportingService _reportingServiceProxy;

        public static IThinDataService ThinDataServiceProxy => _thinDataServiceProxy ?? (_thinDataServiceProxy = Create<IThinDataService>("ThinDataServiceType"));

        public static IThickDataService ThickDataServiceProxy => _thickDataServiceProxy ?? (_thickDataServiceProxy = Create<IThickDataService>("ThickDataServiceType"));

        public static IReportingService ReportingServiceProxy => _reportingServiceProxy ?? (_reportingServiceProxy = Create<IReportingService>("ReportingServiceType"));

        /// <summary>
        /// Null until SetUpMessageProxy gives it the callback that receives the messages.
        /// </summary>
        public static IMessageService MessageServiceProxy { get; private set; }

        /// <summary>
        /// Raised when the message service's channel fails, so that the clients can register again.
        /// </summary>
        public static event EventHandler MessageServiceFaulted;

        public static void SetUpMessageProxy(MessageCallback callback)
        {
            MessageServiceProxy = Create<IMessageService>("MessageServiceType", callback);
        }

        public static string DataFile
        {
            get
            {
                string dataFile = Environment.ExpandEnvironmentVariables(ConfigurationManager.AppSettings["DataFile"] ?? "SoldeLin.db");
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dataFile);
            }
        }

        private static T Create<T>(string typeKey, params object[] arguments)
        {
            string typeName = ConfigurationManager.AppSettings[typeKey];
            if (string.IsNullOrEmpty(typeName))
                throw new ConfigurationErrorsException("App.config names no service type in appSettings key " + typeKey + ".");
            object[] constructorArguments = new object[arguments.Length + 1];
            constructorArguments[0] = DataFile;
            arguments.CopyTo(constructorArguments, 1);
            return (T)Activator.CreateInstance(Type.GetType(typeName, true), constructorArguments);
        }
    }
}
