/*
 * A chat conversation: a string id, its users, and its messages. A newly constructed room gets
 * fresh empty lists, a new GUID id, and one opening message stamped with the local time.
 * Deserialized rooms bypass the constructor and keep the payload's id and messages.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ChatRoom
    {
        private string _id;
        private List<Usuario> _users;
        private List<ChatMessage> _messages;

        public ChatRoom()
        {
            this.Users = new List<Usuario>();
            this.Messages = new List<ChatMessage>();
            // Guid.NewGuid().ToString() gives a 36-character hyphenated id, so two rooms built
            // separately receive different ids.
            this.Id = Guid.NewGuid().ToString();
            // Seeds the message list, so a new room's Messages.Count is 1 before any user writes.
            // The stamp uses DateTime.Now, which is local time, not UTC.
            this.Messages.Add(new ChatMessage()
            {
                Date = DateTime.Now,
                Message = "Se ha iniciado la conversación."
            });
        }

        [DataMember]
        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [DataMember]
        public List<Usuario> Users
        {
            get
            {
                return _users;
            }
            set
            {
                _users = value;
            }
        }

        [DataMember]
        public List<ChatMessage> Messages
        {
            get
            {
                return _messages;
            }
            set
            {
                _messages = value;
            }
        }
    }
}
