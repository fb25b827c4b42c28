/*
 * Provides one instance of T per process that lives in a separate application domain and is
 * reached through a remoting proxy. On the first read of Instance, it creates or reuses a domain
 * named after T.Name, creates T inside that domain, stores T in the domain's data under T's full
 * type name, and caches the proxy in _instance. Code already running inside the domain named
 * ShadowDomain reads that data slot directly. Recycle unloads the domain, which releases the
 * assemblies loaded into it, and then builds a new domain. All creation and unloading happens
 * under s_oSync.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;

using log4net;

namespace Obsaro.FormulaEngine.Compiler
{
    /// <summary>
    /// T must be a MarshalByRefObject so that CreateInstanceAndUnwrap returns a proxy, and must
    /// implement IName so that the domain name can be read from a local instance.
    /// </summary>
    public class CrossAppDomainSingleton<T>: MarshalByRefObject
        where T : MarshalByRefObject, IName, new()
    {
        private static T _instance;
        internal static AppDomain m_oAppDomain;
        private static readonly object s_oSync = new object();

        private static string AppDomainName { get { return "ShadowDomain"; } }

        /// <summary>
        /// The cached proxy is cleared before the unload, so _instance never refers to an object in
        /// a dead domain. Because Unload removes the registry entry, InitializeInstance then finds
        /// no domain and creates a new one. On first use m_oAppDomain is null, and Recycle simply
        /// initializes.
        /// </summary>
        public static void Recycle()
        {
            lock (s_oSync)
            {
                if (m_oAppDomain != null)
                {
                    CrossAppDomainSingleton<T>._instance = null;
                    AppDomainHelper.Unload(m_oAppDomain.FriendlyName);
                }
                InitializeInstance();
            }
        }

        /// <summary>
        /// Returning null gives this object an unlimited remoting lease, so its proxy does not
        /// expire between calls.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public static T Instance
        {
            get
            {
                // Static fields are per application domain, so _instance is empty inside the
                // shadow domain; the object is read from the domain data slot instead.
                if (AppDomain.CurrentDomain.FriendlyName == CrossAppDomainSingleton<T>.AppDomainName)
                    return (T)AppDomain.CurrentDomain.GetData(typeof(T).FullName);

                lock (s_oSync)
                {
                    if (CrossAppDomainSingleton<T>._instance == null)
                        CrossAppDomainSingleton<T>.InitializeInstance();

                    return CrossAppDomainSingleton<T>._instance;
                }
            }
        }

        private static void InitializeInstance()
        {
            // This local T is built in the current domain only so that its Name can be read.
            T localInstance = new T();
            CrossAppDomainSingleton<T>.m_oAppDomain = 
                AppDomainHelper.GetAppDomain(localInstance.Name);

            Type type = typeof(T);
            string assemblyLocation = Assembly.GetAssembly(type).Location;
            FileInfo currentAssemblyLocation = new FileInfo(assemblyLocation);

            if (CrossAppDomainSingleton<T>.m_oAppDomain == null)
            {
                String appBasePath = String.Empty;
                String appRelativeSearchPath = String.Empty;

                // In a web-hosted process the base path becomes the private bin path (see
                // GetApplicationBase); otherwise it is the folder of T's assembly.
                appBasePath = GetApplicationBase(Path.GetDirectoryName(assemblyLocation));

                s_oLog.InfoFormat(
                    "appBasePath: {0}, appRelativeSearchPath {1}, name: {2}, fullname: {3}",
                    new object[] { appBasePath, appRelativeSearchPath, localInstance.Name, type.FullName });

                CrossAppDomainSingleton<T>.m_oAppDomain =
                    AppDomainHelper.CreateDomain(localInstance.Name, AppDomain.CurrentDomain.Evidence,
                        appBasePath, appRelativeSearchPath, true);
                System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)CrossAppDomainSingleton<T>.m_oAppDomain.InitializeLifetimeService();
            }


            // A reused domain may already hold an instance in its data slot. A failure while
            // reading the slot is only logged and leaves instance null, so a new instance is
            // created below.
            T instance = default(T);
            try
            {
                instance = (T)CrossAppDomainSingleton<T>.m_oAppDomain.GetData(type.FullName);
            }
            catch (Exception ex)
            {
                s_oLog.Debug(ex.Message);
                if (ex.InnerException != null)
                {
                    s_oLog.Debug(ex.InnerException.Message);
                }
                s_oLog.Debug(ex.StackTrace);
            }

            if (instance == null)
            {
                // T is created inside the target domain and stored in its data slot, so that the
                // first branch of Instance can reach the same object from code running inside that
                // domain.
                instance = (T)CrossAppDomainSingleton<T>.m_oAppDomain.CreateInstanceAndUnwrap(type.Assembly.FullName,
                      type.FullName);
                CrossAppDomainSingleton<T>.m_oAppDomain.SetData(type.FullName, instance);
                instance.InitializeLifetimeService();
            }

            _instance = instance;
        }

        /// <summary>
        /// Returns location unchanged unless the current configuration file name contains
        /// web.config, compared in lower case; in that case PrivateBinPath is returned. For
        /// example, a configuration file named Web.config selects PrivateBinPath.
        /// </summary>
        private static string GetApplicationBase(string location)
        {
            String retVal = location;

            s_oLog.InfoFormat("PrivateBinPath: {0}", AppDomain.CurrentDomain.SetupInformation.PrivateBinPath);
            s_oLog.InfoFormat("ConfigurationFile: {0}", AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            s_oLog.InfoFormat("ApplicationName: {0}", AppDomain.CurrentDomain.SetupInformation.ApplicationName);
            s_oLog.InfoFormat("ApplicationBase: {0}", AppDomain.CurrentDomain.SetupInformation.ApplicationBase);

            if (AppDomain.CurrentDomain.SetupInformation.ConfigurationFile!= null && AppDomain.CurrentDomain.SetupInformation.ConfigurationFile.ToLower().Contains("web.config"))
            {
                retVal = AppDomain.CurrentDomain.SetupInformation.PrivateBinPath;
            }

            return retVal;
        }

        private static ILog s_oLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
