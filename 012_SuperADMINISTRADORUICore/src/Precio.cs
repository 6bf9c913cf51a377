/*
 * Holds a Precio entry with an id, a key, a name, a decimal amount in ListaPrecio and a type name,
 * plus RenderPrecio for display. Setters store the value and then pass the property's name to
 * RaisePropertyChange. RenderPrecio is computed on each read and is never named in those calls.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Precio : PropertyChange
    {
        #region Atributos
        int _id;
        int _clave;
        string _nombre;
        /// <summary>
        /// Although it shares a name with the ListaPrecio class below, this field holds a single
        /// decimal amount.
        /// </summary>
        decimal _listaPrecio;
        string _tipoNombre;
        #endregion

        #region Constructores
        public Precio()
        {}
        /// <summary>
        /// Sets Id through its property, so RaisePropertyChange("Id") runs inside the constructor.
        /// </summary>
        public Precio(int id)
        {
            this.Id = id;
        }
        #endregion

        #region Propiedades

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                this.RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                this.RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }

        public decimal ListaPrecio
        {
            get
            {
                return this._listaPrecio;
            }
            set
            {
                this._listaPrecio = value;
                this.RaisePropertyChange("ListaPrecio");
            }
        }

        public string TipoNombre
        {
            get
            {
                return this._tipoNombre;
            }
            set
            {
                this._tipoNombre = value;
                this.RaisePropertyChange("TipoNombre");
            }
        }

        public string RenderPrecio
        {
            get 
            {
                // Uses digit grouping and two decimals in the current culture, e.g. 99 gives 99.00
                // and 1234.5 gives 1,234.50 where the comma groups thousands.
                return ListaPrecio.ToString("#,##0.00"); 
            }
        }

        #endregion

    }

    #region Lista
    public class ListaPrecio : ObservableCollection<ListaDePrecio>
    { }
    #endregion
}
