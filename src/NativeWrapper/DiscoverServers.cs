/*
 * Returns fixed discovery server endpoints to script, one static getter per environment: system
 * test, operator test, production reference and production. The three non-production getters share
 * a host and differ only in a path segment.
 */
using System;

namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.Version(16777216u), global::Windows.Foundation.Metadata.Activatable(16777216u), global::Windows.Foundation.Metadata.Static(typeof(IDiscoverCredentialsStatic), 16777216u)]
    internal sealed class DiscoverServers : IDiscoverCredentialsClass {
        public static String getSERVER_SYSTEM_TEST() {
            return "http://discovery-pre.example/bepre0/smhs";
        }

        public static String getSERVER_OPCO_TEST() {
            return "http://discovery-pre.example/bepre9/smhs";
        }

        public static String getSERVER_PROD_REF() {
            return "http://discovery-pre.example/bepre3/smhs";
        }

        public static String getSERVER_PROD() {
            return "http://discovery.example/smhs";
        }
    }
}
