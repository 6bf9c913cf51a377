/*
 * Holds the commission percentage for one salesperson and one product line, identified by numeric
 * ids with line names for display, and exposes the percentage as formatted text; an observable
 * list wraps many entries. Setters notify through RaisePropertyChange.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{    
    public class PorcentajesComisionPorLineaVendedor : PropertyChange
    {
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private Int32 _idVendedor;
        private Int32 _idLinea;
        private String lineaImpresion;
        private String _nombreLinea;
        /// <summary>
        /// The percentage is stored as a decimal with no range check.
        /// </summary>
        private decimal _porcentaje;

        #region PROPIEDADES

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public Int32 IdVendedor
        {
            get { return _idVendedor; }
            set { _idVendedor = value; RaisePropertyChange("IdVendedor"); }
        }

        public Int32 IdLinea
        {
            get { return _idLinea; }
            set { _idLinea = value; RaisePropertyChange("IdLinea"); }
        }

        public String LineaImpresion
        {
            get { return lineaImpresion; }
            set { lineaImpresion = value; RaisePropertyChange("LineaImpresion"); }
        }

        public String NombreLinea
        {
            get { return _nombreLinea; }
            set { _nombreLinea = value; RaisePropertyChange("NombreLinea"); }
        }

        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set { _porcentaje = value; RaisePropertyChange("Porcentaje"); }
        }
      
        /// <summary>
        /// Get-only property: zero shows as the bare string "0", and any other value shows with
        /// group separators and exactly two decimals, so 12.5 gives "12.50" and 1234 gives
        /// "1,234.00" under an en-US style culture. A tiny non-zero value such as 0.001 passes the
        /// zero test and shows "0.00". Changing Porcentaje raises no notification for this name.
        /// </summary>
        public String PorcentajeRender
        {
            get
            {
                if (_porcentaje != 0)
                {
                    return _porcentaje.ToString("#,##0.00");
                }
                else
                {
                    return "0";
                }
            }
        }

        #endregion        
    }

    public class ListaPorcentajesComisionPorLineaVendedor : System.Collections.ObjectModel.ObservableCollection<PorcentajesComisionPorLineaVendedor> {}
}
