/*
 * Parses a device ID reply from the picoammeter, keeping the text after the first equals sign in
 * its second comma-separated field.
 */
namespace Actuel
{
    // Device ID Message from Picoammeter
    public class DeviceIDMessage : PicoammeterMessage
    {
        public string DeviceIDString
        {
            get;
            private set;
        }

        public DeviceIDMessage(string rawMessage, out bool valid)
            : base(rawMessage, out valid)
        {
            Type = MessageType.DeviceIDMessage;
            valid = false;

            if (!rawMessage.StartsWith("&P"))
                return;

            string keyStatement = rawMessage.Split(new char[] { ',' })[1];
            // IndexOf returns -1 when there is no equals sign, so the whole field is kept.
            DeviceIDString = keyStatement.Substring(keyStatement.IndexOf("=") + 1);
            valid = true;
        }
    }
}
