    using System;
    namespace Actuel {
        public class FormMainInterpretedDeviceIDMessageEventArgs : EventArgs {
            private DeviceIDMessage _message;

            public FormMainInterpretedDeviceIDMessageEventArgs(DeviceIDMessage message) {
                this._message = message;
            }
            public DeviceIDMessage Message {
                get {
                    return this._message;
                }
            }
        }
    }
