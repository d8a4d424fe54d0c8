/*
 * Holds OAuth2 client credentials and endpoint addresses as plain settable string properties.
 */
using System;

namespace FenraLia.Models
{
    public class OAuth2Properties
    {
        public String ClientId { get; set; }

        public String ClientSecret { get; set; }

        public String AuthorizationEndpoint { get; set; }

        public String TokenRequestEndpoint { get; set; }
    }
}
