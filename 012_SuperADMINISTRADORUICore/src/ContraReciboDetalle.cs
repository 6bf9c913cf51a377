/*
 * Holds one line of a ContraRecibo for data binding. Each setter stores its value and then passes
 * the property name to RaisePropertyChange, with no equality check, so assigning the same value
 * again still raises it. ListaContraReciboDetalle gathers these lines in an ObservableCollection,
 * which reports adds and removals.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ContraReciboDetalle : PropertyChange
    {

        private Int64 _id;
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private string _facturaProveedor;
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; RaisePropertyChange("FacturaProveedor"); }
        }

        /// <summary>
        /// Nullable, so a line can exist without a date; null stays null rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fecha;
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }

        private decimal _importe;
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; RaisePropertyChange("Importe"); }
        }

        private string _observacion;
        public string Observacion
        {
            get { return _observacion; }
            set { _observacion = value; RaisePropertyChange("Observacion"); }
        }

        /// <summary>
        /// Back reference to the owning ContraRecibo; nothing in this class fills it or checks it.
        /// </summary>
        private ContraRecibo _contraRecibo;
        public ContraRecibo ContraRecibo
        {
            get { return _contraRecibo; }
            set { _contraRecibo = value; RaisePropertyChange("ContraRecibo"); }
        }


        #region Render para el Grid
        /// <summary>
        /// Formats Importe with group separators and two decimals under the current culture, so
        /// 1234.5 gives 1,234.50 where commas group digits; it has no setter and raises no notice
        /// of its own when Importe changes.
        /// </summary>
        public string ImporteRender
        {
            get { return Importe.ToString("#,##0.00"); }
        }

        #endregion
    }

    public class ListaContraReciboDetalle : ObservableCollection<ContraReciboDetalle>
    {

    }
}
