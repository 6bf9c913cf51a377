/*
 * Holds a settings record made of a decimal LimiteAbono and four string codes (TipoComprobante,
 * Serie, CuentaVenta, Articulo), each a one-line property that stores the value and notifies
 * through RaisePropertyChange.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionEliminarSaldosAnticipos : PropertyChange
    {
        private Int32 _id;
        private decimal _limiteAbono;
        private string _tipoComprobante;
        private string _serie;
        private string _cuentaVenta;
        private string _articulo;

        public Int32 Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        /// <summary>
        /// No range is enforced, so zero or negative limits are stored as given.
        /// </summary>
        public decimal LimiteAbono { get { return _limiteAbono; } set { _limiteAbono = value; RaisePropertyChange("LimiteAbono"); } }
        public string TipoComprobante { get { return _tipoComprobante; } set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); } }
        public string Serie { get { return _serie; } set { _serie = value; RaisePropertyChange("Serie"); } }
        public string CuentaVenta { get { return _cuentaVenta; } set { _cuentaVenta = value; RaisePropertyChange("CuentaVenta"); } }
        /// <summary>
        /// Articulo is a plain string here, not an ArticuloServicio object.
        /// </summary>
        public string Articulo { get { return _articulo; } set { _articulo = value; RaisePropertyChange("Articulo"); } }
    }
}
