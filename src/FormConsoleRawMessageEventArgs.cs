    using System;
    namespace Actuel {
        public class FormConsoleRawMessageEventArgs : EventArgs {
            private string _message;
            private MessageType _type;

            public enum MessageType {
                CommandOut,
                MessageIn
            }

            public FormConsoleRawMessageEventArgs(string message, MessageType type) {
                this._message= message;
                this._type = type;
            }
            public string Message {
                get {
                    return this._message;
                }
            }
            public MessageType Type {
                get {
                    return this._type;
                }
            }
        }
    }
