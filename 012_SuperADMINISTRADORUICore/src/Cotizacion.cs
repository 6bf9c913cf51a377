/*
 * Represents a quote: company, branch, prospect, implementation time, payment terms, signature,
 * generic information and a list of detail lines. The money figures are not stored. SubTotal is
 * summed from the detail lines each time it is read, Total adds IVA to it, and each has a
 * "#,##0.00" text twin for display. Nothing raises a notification for these computed properties,
 * so a bound view shows new totals only after something re-reads them. The constructor fills every
 * reference with an empty object and both strings with "", so callers can reach nested members
 * without null checks.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Cotizacion : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private Prospecto _prospecto;
        private string _tiempoImplantacion;
        private string _formasPago;
        private string _firma;
        private InformacionGenerica _informacionGenerica;
        private ListaCotizacionDetalle _detalle;
        private decimal _total;
        private int _status;
        private int _descuentoLicencia;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public Prospecto Prospecto
        {
            get { return _prospecto; }
            set
            {
                _prospecto = value;
                RaisePropertyChange("Prospecto");
            }
        }

        public string TiempoImplantacion
        {
            get { return _tiempoImplantacion; }
            set
            {
                _tiempoImplantacion = value;
                RaisePropertyChange("TiempoImplantacion");
            }
        }

        public string FormasPago
        {
            get { return _formasPago; }
            set
            {
                _formasPago = value;
                RaisePropertyChange("FormasPago");
            }
        }

        public string Firma
        {
            get { return _firma; }
            set
            {
                _firma = value;
                RaisePropertyChange("Firma");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        public ListaCotizacionDetalle Detalle
        {
            get { return _detalle; }
            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }

        /// <summary>
        /// Walks Detail and adds up each line's Importe. A null or empty list gives 0. For example,
        /// lines of 100.50 and 200 give 300.50. The setter accepts a value and discards it.
        /// </summary>
        public decimal SubTotal
        {
            get
            {
                decimal subTotal = 0;
                if (Detalle != null)
                {
                    foreach (CotizacionDetalle detalle in Detalle)
	                {
		                subTotal = subTotal + detalle.Importe;
	                }

                }
                
                return subTotal;
            }
            set
            {

            }
        }

        public string SubTotalRender
        {
            // Formats with thousands separators and two decimals. For example, 1234567.891 renders
            // as "1,234,567.89" under a culture that uses comma grouping and a period as the
            // decimal mark. The empty setter discards any value written to it.
            get { return SubTotal.ToString("#,##0.00"); }
            set { }
        }

        public decimal IVA
        {
            get
            {
                decimal iva = 0;
             
                return iva;
            }
            set
            {

            }
        }

        public string IVARender
        {
            get { return IVA.ToString("#,##0.00"); }
            set { }
        }

        /// <summary>
        /// Recomputed on every read as SubTotal plus IVA.
        /// </summary>
        public decimal Total
        {
            get
            {
                return (SubTotal + IVA);
            }
            set
            {
                _total = value;
            }
        }

        public string TotalRender
        {
            get { return Total.ToString("#,##0.00"); }
            set { }
        }

        public int Status
        {
            get { return _status; }
            set
            {
                _status = value;
                RaisePropertyChange("Status");
            }
        }

        public int DescuentoLicencia
        {
            get { return _descuentoLicencia; }
            set
            {
                _descuentoLicencia = value;
                RaisePropertyChange("DescuentoLicencia");
            }
        }

        /// <summary>
        /// All fields start at their defaults, so each of these checks passes on a new object. Each
        /// assignment goes through its setter and raises a change notification during construction.
        /// </summary>
        public Cotizacion()
        {
            if (Empresa == null)
                Empresa = new EmpresaDTO();

            if (Sucursal == null)
                Sucursal = new SucursalDTO();

            if (Prospecto == null)
                Prospecto = new Prospecto();

            if (FormasPago == null)
                FormasPago = "";

            if (Firma == null)
                Firma = "";

            if (InformacionGenerica == null)
                InformacionGenerica = new InformacionGenerica();

            if (Detalle == null)
                Detalle = new ListaCotizacionDetalle();

            // A status of 0 is replaced with 1, so a new quote always starts at status 1.
            if (Status == 0)
                Status = 1;
        }
    }

    public class ListaCotizacion : System.Collections.ObjectModel.ObservableCollection<Cotizacion>
    {
    }
}
