/*
 * Pairs each of two service names with a UUID string as compile-time constants.
 */
namespace MultiScreen.velvilix.relayservice {
    class RelayConstants {
        public const string RELAY_SERVICE = "RELAY_SERVICE";
        public const string RELAY_SERVICE_UUID = "187f8000-0000-1000-8000-ceb574815500";

        public const string CLIPBOARD_SERVICE = "CLIPBOARD_SERVICE";
        public const string CLIPBOARD_SERVICE_UUID = "187f8000-0000-1000-8000-ceb574815400";
    }
}
