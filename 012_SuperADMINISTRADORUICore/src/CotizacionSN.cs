/*
 * Holds a quote, with header data (company, branch, prospect, payment terms, signature), a list of
 * CotizacionSNDetalle lines and the money totals derived from them. Stored properties write their
 * backing field and then call RaisePropertyChange with the property's own name, so a bound view
 * learns which value moved. SubTotal, IVA, Total and the three Render strings are recomputed on
 * every read instead of being stored. SubTotal walks Detalle and sums each line's Importe. The
 * constructor fills the nested objects and Status so a new quote can be bound and edited without
 * null checks.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class CotizacionSN : PropertyChange
    {
        #region Propiedades
        private int _id;
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private int _clave;
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private string _nombre;
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        private Prospecto _prospecto;
        public Prospecto Prospecto
        {
            get
            {
                return _prospecto;
            }
            set
            {
                _prospecto = value;
                RaisePropertyChange("Prospecto");
            }
        }

        private string _tiempoImplantacion;
        public string TiempoImplantacion
        {
            get
            {
                return _tiempoImplantacion;
            }
            set
            {
                _tiempoImplantacion = value;
                RaisePropertyChange("TiempoImplantacion");
            }
        }

        private string _formasPago;
        public string FormasPago
        {
            get
            {
                return _formasPago;
            }
            set
            {
                _formasPago = value;
                RaisePropertyChange("FormasPago");
            }
        }

        private string _firma;
        public string Firma
        {
            get
            {
                return _firma;
            }
            set
            {
                _firma = value;
                RaisePropertyChange("Firma");
            }
        }

        private InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica
        {
            get
            {
                return _informacionGenerica;
            }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        /// <summary>
        /// Lines of the quote. SubTotal is derived from this list, so replacing or editing it
        /// changes the totals on the next read.
        /// </summary>
        private ListaCotizacionSNDetalle _detalle;
        public ListaCotizacionSNDetalle Detalle
        {
            get
            {
                return _detalle;
            }
            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }

        /// <summary>
        /// Sums Importe over Detalle each time it is read, and a null Detalle yields 0. For
        /// example, lines with Importe 1500.50 and 250 give 1750.50. Reading Importe on a line may
        /// itself recompute that line from its own selected options.
        /// </summary>
        public decimal SubTotal
        {
            get
            {
                decimal subtotal = 0;
                if (Detalle != null)
                {
                    foreach (CotizacionSNDetalle item in Detalle)
                    {
                        subtotal += item.Importe;
                    }
                }

                return subtotal;
            }
            // The empty setter lets two-way bindings write without error while the value stays
            // derived.
            set { }
        }

        public string SubTotalRender
        {
            get
            {
                // The format #,##0.00 groups thousands and keeps two decimals with the current
                // culture's separators. With comma grouping and a point decimal, 1750.5 renders as
                // 1,750.50.
                return SubTotal.ToString("#,##0.00");
            }
            set { }
        }

        public decimal IVA
        {
            get
            {
                decimal iva = 0;
                return iva;
            }
            set { }
        }

        public string IVARender
        {
            get
            {
                return IVA.ToString("#,##0.00");
            }
            set { }
        }

        private decimal _total;
        public decimal Total
        {
            get
            {
                // Derived on read as SubTotal plus IVA, so it follows the lines without any setter
                // call.
                return SubTotal + IVA;
            }
            set
            {
                _total = value;
            }
        }

        public string TotalRender
        {
            get
            {
                return Total.ToString("#,##0.00");
            }
            set { }
        }
        #endregion
        private int _status;
        public int Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
                RaisePropertyChange("Status");
            }
        }

        /// <summary>
        /// Stored as an int. Nothing in this class reads it when computing SubTotal, IVA or Total.
        /// </summary>
        private int _descuentoLicencia;
        public int DescuentoLicencia
        {
            get
            {
                return _descuentoLicencia;
            }
            set
            {
                _descuentoLicencia = value;
                RaisePropertyChange("DescuentoLicencia");
            }
        }

        /// <summary>
        /// After construction every reference property except Nombre and TiempoImplantacion is
        /// non-null. FormasPago and Firma are empty strings, and Detalle is an empty list, so
        /// SubTotal starts at 0.
        /// </summary>
        public CotizacionSN()
        {
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }
            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }
            if (this.Prospecto == null)
            {
                this.Prospecto = new Prospecto();
            }
            if (this.FormasPago == null)
            {
                this.FormasPago = "";
            }
            if (this.Firma == null)
            {
                this.Firma = "";
            }
            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }
            if (this.Detalle == null)
            {
                this.Detalle = new ListaCotizacionSNDetalle();
            }
            // Status 0 is the int default, so a new quote starts with Status 1. Each assignment in
            // this constructor also raises its change notification.
            if (this.Status == 0)
            {
                this.Status = 1;
            }
        }
    }
}
