using System;
using System.Security.Cryptography;
using System.Text;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;

namespace Sapphire.Ohu.BaseFramework.Security
{
    /// <summary>
    /// One-way hash of a password, as the login sends it.
    /// </summary>
    public static class SecurityCryptography
    {
        public static string EncryptString(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)));
            }
        }
    }
}

namespace Sapphire.Ohu.BusinessLogic.Framework.BaseFrameworkBL.Security
{
    /// <summary>
    /// Stand-in for the ERP's sign-in service (not rebuilt here): nothing is asked of it.
    /// </summary>
    public class SecurityService
    {
    }

    /// <summary>
    /// Stand-in for the ERP's sign-in service (not rebuilt here): the user's session is made from what the caller knows.
    /// </summary>
    public class SecurityCommonFunctionService
    {
        public LoggedInUser GetLoggedInUser(int orgId, long userId, int roleId, int batchId)
        {
            return new LoggedInUser { UserId = userId, OrgId = orgId, DisplayTitle = userId.ToString() };
        }
    }
}
