/*
 * Creates a chat room that starts with an empty user list, a new unique id and one opening
 * message.
 */
using System;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ChatRoom : PropertyChange
    {
        public ChatRoom()
        {
            // Messages must exist before the Add below. Users and Messages are assigned through
            // their setters, so their names are raised during construction.
            Users = new ListaUsuario();
            Messages = new ListaChatMessage();
            // Guid.NewGuid().ToString() gives a 36-character hyphenated string, so separately
            // created rooms practically never share an id.
            Id = Guid.NewGuid().ToString();
            // The opening message carries the current local time but no User or IdChatRoom.
            Messages.Add(new ChatMessage()
            {
                Date = DateTime.Now,  Message = "Se ha iniciado la conversación."
            });
        }

        string _id;
        public string Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        ListaUsuario _users;
        public ListaUsuario Users
        {
            get { return _users; }
            set
            {
                _users = value;
                RaisePropertyChange("Users");
            }
        }

        ListaChatMessage _messages;
        public ListaChatMessage Messages
        {
            get { return _messages; }
            set
            {
                _messages = value;
                RaisePropertyChange("Messages");
            }
        }
    }

}
