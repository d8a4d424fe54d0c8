/*
 * These are shared registry path and value-name constants, built with RegistryHelper's separator.
 * The per-user path ends in a {0} placeholder, which is filled in with string.Format.
 */
using TelveDex.Helpers;
using System;

namespace FenraLia
{
    class FenraLiaConstants
    {
        public static readonly String REGISTRY_PATH_ELLAREN = "Software" + RegistryHelper.REGISTRY_SEPARATOR + "Dorteto" + RegistryHelper.REGISTRY_SEPARATOR + "Ellaren";
        public static readonly String REGISTRY_PATH_ELLAREN_BY_USER = "Software" + RegistryHelper.REGISTRY_SEPARATOR + "Dorteto" + RegistryHelper.REGISTRY_SEPARATOR + "Ellaren" + RegistryHelper.REGISTRY_SEPARATOR + "{0}";
        public static readonly String REGISTRY_KEY_PRECERTS_SELECTED = "CERTIFICATEPRESELECTION";
        public static readonly String REGISTRY_KEY_SAVED_CREDENTIALS = "SAVED_CREDENTIALS";
    }
}
