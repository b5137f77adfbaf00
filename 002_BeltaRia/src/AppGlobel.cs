/*
 * Provides the application cache by first making sure one HttpRuntime instance exists, created
 * lazily under a lock on the AppGlobel type, and then returning HttpRuntime.Cache.
 */
using System.Web;
using System.Web.Caching;
using System.Web.Services;
using System.Web.Services.Protocols;
using Sapphire.Ohu.BusinessEntity.Framework;
using Sapphire.Ohu.BusinessLogic.Framework.BaseFrameworkBL;
using System.Drawing.Printing;


namespace BeltaRia
{
    public static class AppGlobel
    {
        private static HttpRuntime _httpRuntime;

        public static Cache Cache
        {
            get { EnsureHttpRuntime(); return HttpRuntime.Cache; }
        }

        private static void EnsureHttpRuntime()
        {
            if (null == _httpRuntime)
            {
                try
                {
                    System.Threading.Monitor.Enter(typeof(AppGlobel));
                    // Checked again inside the lock so that a thread that waited while another
                    // created the instance does not create a second one.
                    if (null == _httpRuntime)
                    {
                        _httpRuntime = new HttpRuntime();
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(typeof(AppGlobel));
                }
            }
        }
    }
}
