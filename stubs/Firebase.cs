// Stand-in for Firebase Cloud Messaging, with no server: a handler gets a new random registration token
// when it subscribes, and a message arrives when the start delivers one.
using System;

namespace Firebase.Messaging
{
    public class FirebaseMessage
    {
        public string From;
    }

    public class TokenReceivedEventArgs : EventArgs
    {
        public string Token;
    }

    public class MessageReceivedEventArgs : EventArgs
    {
        public FirebaseMessage Message;
    }

    public static class FirebaseMessaging
    {
        static event EventHandler<MessageReceivedEventArgs> messageReceived;

        public static event EventHandler<TokenReceivedEventArgs> TokenReceived
        {
            add { value(null, new TokenReceivedEventArgs { Token = Guid.NewGuid().ToString("N") }); }
            remove { }
        }

        public static event EventHandler<MessageReceivedEventArgs> MessageReceived
        {
            add { messageReceived += value; }
            remove { messageReceived -= value; }
        }

        public static void Deliver(string from)
        {
            messageReceived?.Invoke(null, new MessageReceivedEventArgs { Message = new FirebaseMessage { From = from } });
        }
    }
}
