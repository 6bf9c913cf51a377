/*
 * Plain id, key and name record for a partial-delivery type, grouped in ListaTipoEntregaParcial.
 * It has no change notifications, so edits made after binding do not reach the view until the row
 * is replaced in the collection.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System.Collections.ObjectModel;

    public class TipoEntregaParcial
    {
        #region Propiedades

        private int _id;
        private int _clave;
        private string _nombre;

        #endregion

        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
		}

        public int Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
		}

        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
		}

    }

    public class ListaTipoEntregaParcial : ObservableCollection<TipoEntregaParcial>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ListaTipoEntregaParcial() { }

    }
}
