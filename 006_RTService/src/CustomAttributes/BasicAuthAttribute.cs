using Microsoft.AspNetCore.Mvc;
using RTService.Filters;

namespace RTService.CustomAttributes
{
    /// <summary>
    /// Attribute used for Basic Authentication.
    /// </summary>
    /// <seealso cref="Microsoft.AspNetCore.Mvc.TypeFilterAttribute" />
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Method)]
    public class BasicAuthAttribute : TypeFilterAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BasicAuthAttribute"/> class.
        /// </summary>
        /// <param name="realm">The realm.</param>
        public BasicAuthAttribute(string realm = @"RTKSP") : base(typeof(BasicAuthFilter))
        {
            Arguments = new object[] { realm };
        }
    }
}
