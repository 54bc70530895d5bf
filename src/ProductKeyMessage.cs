/*
 * Parses a product key reply from the picoammeter into the key text and two capability flags, high
 * speed and high voltage, derived from substrings of that key.
 */
namespace Actuel
{
    // Product Key Message from Picoammeter.
    public class ProductKeyMessage : PicoammeterMessage
    {
        public string ProductKeyString
        {
            get;
            private set;
        }

        public bool HighSpeedCapable
        {
            get;
            private set;
        }

        public bool HighVoltageCapable
        {
            get;
            private set;
        }

        public ProductKeyMessage(string rawMessage, out bool valid)
            : base(rawMessage, out valid)
        {
            Type = MessageType.ProductKeyMessage;
            valid = false;

            // The base constructor runs first, and valid is reset above, so any message without
            // this prefix is rejected.
            if (!rawMessage.StartsWith("&K"))
                return;

            string keyStatement = rawMessage.Split(new char[] { ',' })[1];
            ProductKeyString = keyStatement.Substring(keyStatement.IndexOf("=") + 1);

            // The checks run in this order and the first matching substring wins, so a key holding
            // both "000" and "FHV" reports neither capability.
            if ( ProductKeyString.Contains("000"))
            {
                HighSpeedCapable = false;
                HighVoltageCapable = false;
            } else
            if ( ProductKeyString.Contains("F00"))
            {
                HighSpeedCapable = true;
                HighVoltageCapable = false;
            } else
            if ( ProductKeyString.Contains("SHV"))
            {
                HighSpeedCapable = false;
                HighVoltageCapable = true;
            } else
            if ( ProductKeyString.Contains("FHV"))
            {
                HighSpeedCapable = true;
                HighVoltageCapable = true;
            }

            // A key matching none of the four patterns is still valid, with both flags left at
            // false.
            valid = true;
        }
    }
}
