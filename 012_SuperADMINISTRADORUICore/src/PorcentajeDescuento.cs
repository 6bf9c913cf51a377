/*
 * Holds three decimal percentages, each with a read-only text version for display. Each setter
 * passes only its own name to RaisePropertyChange. Each Render getter formats the current value
 * again every time it is read.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PorcentajeDescuento : PropertyChange 
    {
        private decimal _porcentajeClientes;
        private decimal _porcentajeVentas;
        private decimal _porcentajeTrabajos;

        #region Propiedades
        public decimal PorcentajeClientes
        {
            get { return _porcentajeClientes; }
            set 
            {
                _porcentajeClientes = value;
                this.RaisePropertyChange("PorcentajeClientes");
            }
        }

        public decimal PorcentajeVentas
        {
            get { return _porcentajeVentas; }
            set 
            {
                _porcentajeVentas = value;
                this.RaisePropertyChange("PorcentajeVentas");
            }
        }

        public decimal PorcentajeTrabajos
        {
            get { return _porcentajeTrabajos; }
            set 
            {
                _porcentajeTrabajos = value;
                this.RaisePropertyChange("PorcentajeTrabajos");
            }
        }

        /// <summary>
        /// Formats with two decimals in the current culture and appends " %": 7.5 gives "7.50 %", 0
        /// gives "0.00 %" and 33.3333 gives "33.33 %". The PorcentajeClientes setter raises only
        /// "PorcentajeClientes", so nothing announces a change under this property's name.
        /// </summary>
        public string PorcentajeClientesRender
        {
            get
            {
                return PorcentajeClientes.ToString("0.00") + " %";
            }
        }

        public string PorcentajeVentasRender
        {
            get
            {
                return PorcentajeVentas.ToString("0.00") + " %";
            }
        }

        public string PorcentajeTrabajosRender
        {
            get
            {
                return PorcentajeTrabajos.ToString("0.00") + " %";
            }
        }
        #endregion
    }

    public class ListaPorcentajeDescuento : ObservableCollection<PorcentajeDescuento>
    {
        public ListaPorcentajeDescuento()
        { }
    }
}
