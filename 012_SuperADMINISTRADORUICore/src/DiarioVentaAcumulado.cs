/*
 * Holds one row of accumulated daily sales figures as a bindable object, plus a collection type
 * for lists of such rows. Every setter stores its value in the backing field and then calls the
 * base class's RaisePropertyChange with the property's own name. No property is computed from
 * another, so the fields are the only state and each is exactly what a caller last assigned.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Each setter writes the field before calling RaisePropertyChange, so a listener that reads
    /// the property back sees the new value. No setter compares the old and new values, so
    /// assigning the same value again still raises the change.
    /// </summary>
    public class DiarioVentaAcumulado : VelleLio.Silverlight.Base.PropertyChange
    {
        #region Atributos

        private long _id;
        private string _nombreCuenta;
        private int _numRegistro;
        private decimal _subTotal;
        private decimal _ieps;
        private decimal _iva;
        private decimal _impuesto;
        private decimal _isrRetenido;
        private decimal _ivaRetenido;
        private decimal _total;
        private string _etiquetaVenta;
        private string _etiquetaNoVenta;

        #endregion

        #region Propiedades

        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                // The string passed must match the property name exactly; renaming the property
                // without updating it would announce a change under a name no binding uses.
                RaisePropertyChange("Id");
            }
        }

        public string NombreCuenta
        {
            get
            {
                return _nombreCuenta;
            }
            set
            {
                _nombreCuenta = value;
                RaisePropertyChange("NombreCuenta");
            }
        }

        public int NumRegistro
        {
            get
            {
                return _numRegistro;
            }
            set
            {
                _numRegistro = value;
                RaisePropertyChange("NumRegistro");
            }
        }

        /// <summary>
        /// SubTotal, the tax fields and Total are stored independently. Setting SubTotal or Iva
        /// does not recompute Total, so whoever fills a row must keep the amounts consistent.
        /// </summary>
        public decimal SubTotal
        {
            get
            {
                return _subTotal;
            }
            set
            {
                _subTotal = value;
                RaisePropertyChange("SubTotal");
            }
        }

        public decimal Ieps
        {
            get
            {
                return _ieps;
            }
            set
            {
                _ieps = value;
                RaisePropertyChange("Ieps");
            }
        }

        public decimal Iva
        {
            get
            {
                return _iva;
            }
            set
            {
                _iva = value;
                RaisePropertyChange("Iva");
            }
        }

        public decimal Impuesto
        {
            get
            {
                return _impuesto;
            }
            set
            {
                _impuesto = value;
                RaisePropertyChange("Impuesto");
            }
        }

        public decimal IsrRetenido
        {
            get
            {
                return _isrRetenido;
            }
            set
            {
                _isrRetenido = value;
                RaisePropertyChange("IsrRetenido");
            }
        }

        public decimal IvaRetenido
        {
            get
            {
                return _ivaRetenido;
            }
            set
            {
                _ivaRetenido = value;
                RaisePropertyChange("IvaRetenido");
            }
        }

        public decimal Total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
                RaisePropertyChange("Total");
            }
        }

        /// <summary>
        /// EtiquetaVenta and EtiquetaNoVenta are plain text held per row. Nothing here chooses
        /// between them or fills either, so both stay null until assigned.
        /// </summary>
        public string EtiquetaVenta
        {
            get
            {
                return _etiquetaVenta;
            }
            set
            {
                _etiquetaVenta = value;
                RaisePropertyChange("EtiquetaVenta");
            }
        }

        public string EtiquetaNoVenta
        {
            get
            {
                return _etiquetaNoVenta;
            }
            set
            {
                _etiquetaNoVenta = value;
                RaisePropertyChange("EtiquetaNoVenta");
            }
        }

        #endregion
    }

    /// <summary>
    /// Adds no members. As an ObservableCollection it raises CollectionChanged when rows are added,
    /// removed or replaced; edits to a row's properties are reported only by that row's own
    /// notifications.
    /// </summary>
    public class ListaDiarioVentaAcumulado : ObservableCollection<DiarioVentaAcumulado>
    {

    }
}
