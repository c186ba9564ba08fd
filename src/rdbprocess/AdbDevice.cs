/*
 * Gives ADB device records value equality over DeviceId, IpAddress and Port, with a matching hash
 * so equal devices can be found in hashed collections.
 */
namespace MultiScreen.velvilix.rdbprocess {
    public class AdbDevice {
        public string DeviceId { get; set; }
        public string IpAddress { get; set; }
        public int Port { get; set; }

        public override bool Equals(object obj) {
            // The exact type check means a derived instance never equals a base AdbDevice, even
            // when all three values match.
            if (obj == null || GetType() != obj.GetType()) {
                return false;
            }
            AdbDevice other = (AdbDevice)obj;
            return DeviceId == other.DeviceId && IpAddress == other.IpAddress && Port == other.Port;
        }

        /// <summary>
        /// This hashes the same three values that Equals compares, so equal devices get equal
        /// hashes; changing a property after insertion into a hashed collection changes the hash.
        /// </summary>
        public override int GetHashCode() {
            return System.HashCode.Combine(DeviceId, IpAddress, Port);
        }

        public override string ToString() {
            return $"DeviceId: {DeviceId}, IP: {IpAddress}, Port: {Port}";
        }
    }
}
