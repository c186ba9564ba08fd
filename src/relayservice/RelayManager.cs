/*
 * Declares a relay manager with a parameterless constructor and private methods that take service
 * names, UUIDs, a profile and an enable flag.
 */
namespace MultiScreen.velvilix.relayservice {
    class RelayManager {
        public RelayManager() {}

        private void checkClipboardSwitch() { }

        private void publishService(string serviceName, string uuid, bool enable) { }

        private void discovery() { }

        private void subscribeService(string serviceName, string uuid, string profile) { }
    }
}
