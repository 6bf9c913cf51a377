/*
 * Represents one chat message as a data contract: its text, timestamp, sending user and room id as
 * a string. Each property only reads and writes its private field, with no checks.
 */
using VelleLio.Infraestructure;
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ChatMessage
    {
        private string _message;
        /// <summary>
        /// DateTime is not nullable, so a message whose date was never set reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _date;
        private Usuario _user;
        private string _idChatRoom;

        [DataMember]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        [DataMember]
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        [DataMember]
        public Usuario User
        {
            get { return _user; }
            set { _user = value; }
        }

        [DataMember]
        public string IdChatRoom
        {
            get { return _idChatRoom; }
            set { _idChatRoom = value; }
        }
    }
}
