/*
 * Records one price change for an article on a price list: new price, previous price, cost, when,
 * by which user, the kind of change and the related price list maintenance detail. Every setter
 * stores the value and then calls RaisePropertyChange with the property name as a literal, without
 * checking whether the value differs. Precio and PrecioAnterior are independent fields; nothing
 * here computes or verifies the difference between them.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class HistoricoPrecios : PropertyChange
    {
        #region Campos

        private int _id;
        private decimal _precio;
        private decimal _costo;
        private DateTime _fechaModificacion;
        private MantenimientoDetalleDeListaDePrecio _mantenimientoDetalleDeListaDePrecio;
        private UsuarioDTO _usuario;
        private string _tipoModificacion;
        private ArticuloDTO _articulo;
        private ListaDePrecio _listaPrecio;
        private decimal _precioAnterior;

        #endregion

        #region Constructores

        /// <summary>
        /// Leaves every field at its default: Id and amounts 0, FechaModificacion
        /// DateTime.MinValue, references and TipoModificacion null.
        /// </summary>
        public HistoricoPrecios() { }

        /// <summary>
        /// Assigns through the Id property rather than the field, so RaisePropertyChange("Id")
        /// already runs during construction. All other fields keep their defaults.
        /// </summary>
        public HistoricoPrecios(int id)
        {
            Id = id;
        }

        #endregion

        #region Propiedades

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public decimal Precio
        {
            get { return _precio; }
            set { _precio = value; RaisePropertyChange("Precio"); }
        }

        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; RaisePropertyChange("Costo"); }
        }

        public DateTime FechaModificacion
        {
            get { return _fechaModificacion; }
            set { _fechaModificacion = value; RaisePropertyChange("FechaModificacion"); }
        }

        public MantenimientoDetalleDeListaDePrecio MantenimientoDetalleDeListaDePrecio
        {
            get { return _mantenimientoDetalleDeListaDePrecio; }
            set { _mantenimientoDetalleDeListaDePrecio = value; RaisePropertyChange("MantenimientoDetalleDeListaDePrecio"); }
        }

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; RaisePropertyChange("Usuario"); }
        }

        /// <summary>
        /// Free text with no allowed-value check; null until set.
        /// </summary>
        public string TipoModificacion
        {
            get { return _tipoModificacion; }
            set { _tipoModificacion = value; RaisePropertyChange("TipoModificacion"); }
        }

        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        public ListaDePrecio ListaPrecio
        {
            get { return _listaPrecio; }
            set { _listaPrecio = value; RaisePropertyChange("ListaPrecio"); }
        }

        public decimal PrecioAnterior
        {
            get { return _precioAnterior; }
            set { _precioAnterior = value; RaisePropertyChange("PrecioAnterior"); }
        }
        #endregion
    }
}
