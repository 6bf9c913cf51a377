/*
 * Represents one commission line that pairs an article or service with a decimal commission, and
 * exposes read-only display strings derived from the article and the amount. Stored properties
 * notify through RaisePropertyChange; the ...Render properties compute their text on each get and
 * discard anything assigned to them.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{    
    public class ComisionEntregaDetalle : PropertyChange
    {
        private long _id;
        private ComisionEntrega _comisionEntrega;
        private ArticuloServicio _articulo;
        private decimal _comision;        

        public ComisionEntregaDetalle() { }

        #region PROPIEDADES

        public long Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public ComisionEntrega ComisionEntrega
        {
            get { return _comisionEntrega; }
            set { _comisionEntrega = value; RaisePropertyChange("ComisionEntrega"); }
        }

        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        /// <summary>
        /// Returns the article's Clave, or an empty string when there is no article or its Clave is
        /// null or empty, so this property never yields null; setting Articulo raises only
        /// "Articulo", not this name.
        /// </summary>
        public string ClaveArticuloRender
        {
            get 
            {
                var valor = "";
                if (_articulo != null && !string.IsNullOrEmpty(_articulo.Clave))
                {
                    valor = _articulo.Clave;
                }
                return valor; 
            }
            set {  }
        }

        public string DescripcionRender
        {
            get
            {
                var valor = "";
                if (_articulo != null && !string.IsNullOrEmpty(_articulo.Nombre))
                {
                    valor = _articulo.Nombre;
                }
                return valor;
            }
            set {  }
        }

        public decimal Comision
        {
            get { return _comision; }
            set { _comision = value; RaisePropertyChange("Comision"); }
        }

        /// <summary>
        /// Formats with the current culture, using at least two and at most six decimals and group
        /// separators: 1234.5 gives "1,234.50" and 0.1234567 rounds to "0.123457" under an en-US
        /// style culture.
        /// </summary>
        public String ComisionRender
        {
            get { return _comision.ToString("#,##0.00####"); }
            set {  }
        }

        #endregion        
    }

    public class ListaComisionEntregaDetalle : System.Collections.ObjectModel.ObservableCollection<ComisionEntregaDetalle> {}
}
