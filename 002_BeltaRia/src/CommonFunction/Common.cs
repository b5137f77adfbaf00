using System;
using System.Configuration;
using System.Net;

namespace BeltaRia.CommonFunction
{
    /// <summary>
    /// Null-safe conversions and the version server look-ups of the update job.
    /// </summary>
    public static class Common
    {
        public const string App_Title = "Welnedor Tally";

        public static string CheckNullString(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : value.ToString().Trim();
        }

        public static int CheckNullInt(object value)
        {
            int result;
            return int.TryParse(CheckNullString(value), out result) ? result : 0;
        }

        /// <summary>
        /// The text of the file at the URL; empty when it cannot be had.
        /// </summary>
        public static string RemoteVersion(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return client.DownloadString(url);
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Whether the version server (the UpdateVersionURL setting) answers.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                WebRequest request = WebRequest.Create(ConfigurationManager.AppSettings["UpdateVersionURL"]);
                request.Timeout = 5000;
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                return ex.Response != null;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
