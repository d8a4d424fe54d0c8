using System;
using System.Text;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using TelveDex.Enums;
using TelveDex.Helpers;

namespace RTService.Filters
{
    /// <summary>
    /// Lets a request through only with "Authorization: Basic base64(user:password)" equal to the
    /// registry value KSP_WEBAPI_CREDENTIALS ("user:password", next to KSP_WEBAPI_PORT). Without
    /// that value no request passes; otherwise the answer is 401 with WWW-Authenticate for the realm.
    /// </summary>
    public class BasicAuthFilter : IAuthorizationFilter
    {
        private const string CredentialsRegistryKey = "KSP_WEBAPI_CREDENTIALS";
        private readonly string realm;

        public BasicAuthFilter(string realm)
        {
            this.realm = realm;
        }

        public void OnAuthorization(AuthorizationFilterContext context)
        {
            string header = context.HttpContext.Request.Headers["Authorization"];
            if (header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)
                && RegistryHelper.ReadRegistryRT(CredentialsRegistryKey, RegistryEntryPathOption.RT, out string expected)
                && !string.IsNullOrEmpty(expected))
            {
                try
                {
                    string given = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                    if (given == expected)
                    {
                        return;
                    }
                }
                catch (FormatException)
                {
                }
            }
            context.HttpContext.Response.Headers["WWW-Authenticate"] = "Basic realm=\"" + realm + "\"";
            context.Result = new UnauthorizedResult();
        }
    }
}
