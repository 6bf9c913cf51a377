/*
 * Defines Destinatario, a bindable record with Id, Clave, Nombre, Rfc and a Direccion, where each
 * setter assigns and then calls RaisePropertyChange. Also defines ListaDestinatario, an
 * ObservableCollection of it. A new Destinatario never starts with a null Direccion.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Destinatario : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _rfc;
        private Direccion _direccion;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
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

        public string Rfc
        {
            get { return _rfc; }
            set
            {
                _rfc = value;
                RaisePropertyChange("Rfc");
            }
        }

        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                _direccion = value;
                RaisePropertyChange("Direccion");
            }
        }

        public Destinatario()
        {
            // Direccion is always null on a new object, so this branch always runs; Pais and
            // PaisNombre are set after the Direccion setter has already raised its notification.
            if (Direccion == null)
            {
                Direccion = new Direccion();
                // Pais 1 and PaisNombre "Mexico" are set together, so changing one default means
                // changing the other to match.
                Direccion.Pais = 1;
                Direccion.PaisNombre = "Mexico";
            }
        }

    }

    public class ListaDestinatario : ObservableCollection<Destinatario>
    {
        public ListaDestinatario()
        { }
    }
}
