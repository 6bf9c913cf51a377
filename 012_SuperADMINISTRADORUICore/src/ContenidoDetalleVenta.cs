/*
 * Pairs an id, a numeric key and a name with a ReporteVenta value, calling RaisePropertyChange
 * with the property's name after each assignment. ListaContenidoDetalleVenta holds these items in
 * an ObservableCollection.
 */
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ContenidoDetalleVenta: PropertyChange
    {
        #region Atributos
        int _id;
        int _clave;
        string _nombre;
        /// <summary>
        /// The constructor does not set this, so it holds the type's default until assigned.
        /// </summary>
        ReporteVenta _reporteVenta;
        #endregion

        public ContenidoDetalleVenta()
        { }
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                _id = value;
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
                _clave = value;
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
                _nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }

        
        /// <summary>
        /// Only replacing the ReporteVenta value raises "ReporteVenta". Changes made through that
        /// object's own members do not pass through this setter and raise nothing here.
        /// </summary>
        public ReporteVenta ReporteVenta
        {
            get
            {
               return this._reporteVenta;
            }
            set
            {
                _reporteVenta = value;
                this.RaisePropertyChange("ReporteVenta");
            }
        }
    }

    public class ListaContenidoDetalleVenta : ObservableCollection<ContenidoDetalleVenta>
    { }
}
