using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;

namespace RTService.App_Start
{
    /// <summary>
    /// Member of startup application
    /// </summary>
    public class Startup
    {
        /// <summary>
        /// This method gets called by the runtime. Use this method to add services to the container.
        /// </summary>
        /// <param name="services"></param>
        public void ConfigureServices(IServiceCollection services)
        {
            // Only the core MVC services are added, so the JSON formatters must be registered
            // explicitly here.
            services.AddMvcCore().AddJsonFormatters(config =>
            {
                config.Formatting = Formatting.Indented;
                // Property names go out camel-cased, e.g. a property named Status is written as
                // "status".
                config.ContractResolver = new CamelCasePropertyNamesContractResolver();
                // Enum values are written as camel-case text instead of numbers, so
                // HeartBeatResult.RELOGIN is sent as "relogin". Assigning a new list replaces any
                // converters already registered.
                config.Converters = new List<JsonConverter> { new StringEnumConverter { NamingStrategy = new CamelCaseNamingStrategy() } };
                return;
            });
        }

        /// <summary>
        /// This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        /// </summary>
        /// <param name="app"></param>
        public void Configure(IApplicationBuilder app)
        {
            // Controllers are reached only through this MVC routing.
            app.UseMvc();
        }
    }
}
