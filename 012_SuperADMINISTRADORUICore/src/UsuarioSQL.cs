/*
 * Bindable user entry with an Id, a Nombre and an Ip, each setter raising a change notification.
 * ListaUsuarioSQL is an observable list of these entries.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{

    public class UsuarioSQL : PropertyChange
    {
        private int _id;
        private string _nombre;
        private string _ip;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

   
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }


        /// <summary>
        /// Kept as a plain string. Nothing here parses or checks the address.
        /// </summary>
        public string Ip
        {
            get { return _ip; }
            set
            {
                _ip = value;
                RaisePropertyChange("Ip");
            }
        }

    }
    public class ListaUsuarioSQL : ObservableCollection<UsuarioSQL>
    {
    }
}
