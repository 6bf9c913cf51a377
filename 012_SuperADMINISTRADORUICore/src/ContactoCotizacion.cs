/*
 * A quotation contact (id, selected flag, e-mail, name, comment, and links to a Cliente and a
 * Prospecto) plus an ObservableCollection of such contacts. The class has no base type, so its
 * setters only store values and raise no change notifications.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ContactoCotizacion
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private bool _seleccionado;
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        private string _correo;
        public string Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        private string _comentario;
        public string Comentario
        {
            get { return _comentario; }
            set { _comentario = value; }
        }

        private Cliente _cliente;
        /// <summary>
        /// Cliente and Prospecto can both be set or both left null. Nothing here requires exactly
        /// one of them.
        /// </summary>
        public Cliente Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        private Prospecto _prospecto;
        public Prospecto Prospecto
        {
            get { return _prospecto; }
            set { _prospecto = value; }
        }

    }

    /// <summary>
    /// Adding, removing, replacing or clearing items raises CollectionChanged. Toggling an item's
    /// Seleccionado raises nothing, because ContactoCotizacion has no notification.
    /// </summary>
    public class ListaContactoCotizacion : System.Collections.ObjectModel.ObservableCollection<ContactoCotizacion> { }
}
