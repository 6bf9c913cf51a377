/*
 * Holds one e-mail contact for a purchase order: address, name, comment, a selection flag and
 * optional links to a Proveedor or a Prospecto. The class has no base type, so its setters only
 * store values and raise no change notification.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ContactoOrdenCompra
    {
        private int _id;

        private bool _seleccionado;
        private string _correo;
        private string _nombre;
        private string _comentario;
        /// <summary>
        /// Proveedor and Prospecto are independent fields: nothing here requires exactly one of
        /// them to be set, so both may be null or both may be filled.
        /// </summary>
        private Proveedor _proveedor;
        private Prospecto _prospecto;

        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        public string Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string Comentario
        {
            get { return _comentario; }
            set { _comentario = value; }
        }

        public Proveedor Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        public Prospecto Prospecto
        {
            get { return _prospecto; }
            set { _prospecto = value; }
        }
    }
}
