/*
 * Holds one chat message: its text, time, sending Usuario and the id of the room it belongs to.
 * Each setter passes its own name to RaisePropertyChange.
 */
using System;
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ChatMessage : PropertyChange
    {
        public ChatMessage()
        { }
        string _message;
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                RaisePropertyChange("Message");
            }
        }

        DateTime _date;
        public DateTime Date
        {
            get { return _date; }
            set
            {
                _date = value;
                RaisePropertyChange("Date");
            }
        }

        /// <summary>
        /// User can be null; ChatRoom's opening message sets only Date and Message.
        /// </summary>
        Usuario _user;
        public Usuario User
        {
            get { return _user; }
            set
            {
                _user = value;
                RaisePropertyChange("User");
            }
        }

        /// <summary>
        /// IdChatRoom is a string so it can hold ChatRoom.Id, a Guid in text form. The opening
        /// message that ChatRoom adds leaves it null.
        /// </summary>
        string _idChatRoom;
        public string IdChatRoom
        {
            get { return _idChatRoom; }
            set
            {
                _idChatRoom = value;
                RaisePropertyChange("IdChatRoom");
            }
        }

    }

    public class ListaChatMessage : ObservableCollection<ChatMessage>
    { }


}
