using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Web;

namespace System.Runtime.CompilerServices
{
    /// <summary>Lets the C# compiler emit a module initializer for net48 (the attribute ships only with newer frameworks).</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace BeltaRia.Tests
{
    /// <summary>
    /// Under Mono the first use of System.Web (HttpRuntime's type initializer, run by every SOAP proxy's constructor)
    /// switches ConfigurationManager to ASP.NET's configuration system. In the program that system still reads
    /// BeltaRia.exe.config; in the test host (no entry assembly) it finds no application config, so every later read
    /// of appSettings and connectionStrings in the run comes back empty. Before any test: let that switch happen once
    /// and put the test's own configuration system back.
    /// </summary>
    internal static class MonoAppConfig
    {
        [ModuleInitializer]
        internal static void KeepTheTestConfiguration()
        {
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            // Reading appSettings first makes ConfigurationManager set up the test's own configuration system.
            if (configSystem == null || ConfigurationManager.AppSettings == null)
            {
                return;
            }
            object own = configSystem.GetValue(null);
            RuntimeHelpers.RunClassConstructor(typeof(HttpRuntime).TypeHandle);
            configSystem.SetValue(null, own);
        }
    }
}
