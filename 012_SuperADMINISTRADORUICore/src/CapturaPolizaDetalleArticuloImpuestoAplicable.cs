/*
 * Holds the taxes that apply to one article as a bindable object: IVATrasladado with exempt and
 * IncluidoPrecio flags, IEPSTrasladado, ImpLocalTrasladado, ten retained local slots, and
 * ISRRetenido and IVARetenido, each an ImpuestoVentaCompra reference. Most setters store the value
 * and then call RaisePropertyChange with the property's name, while PrecioBase and
 * PrecioBaseOriginal raise nothing. Both constructors give InformacionGenerica a new instance, so
 * a fresh object never has it null. The list class is an ObservableCollection of these with no
 * added members.
 */
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class ArticuloImpuestoAplicable : PropertyChange
    {

        /// <summary>
        /// Each tax slot below is a reference that stays null until assigned, since neither
        /// constructor sets it, so readers must check for null before use.
        /// </summary>
        private int _id;
        private int _clave;
        private string _nombre;
        private ImpuestoVentaCompra _IVATrasladado;
        private bool _IVATrasladadoExcento;
        private bool _IVATrasladadoIncluidoPrecio;
        private ImpuestoVentaCompra _IEPSTrasladado;
        private bool _IEPSTrasladadoIncluidoPrecio;
        /// <summary>
        /// _ImpLocalTrasladado has its IncluidoPrecio flag in _ImpLocalTrasladadoIncluidoPrecio
        /// further down, while the ten retained local slots have no flag of their own.
        /// </summary>
        private ImpuestoVentaCompra _ImpLocalTrasladado;
        private ImpuestoVentaCompra _impLocalRetenido;
        private ImpuestoVentaCompra _impLocalRetenido2;
        private ImpuestoVentaCompra _impLocalRetenido3;
        private ImpuestoVentaCompra _impLocalRetenido4;
        private ImpuestoVentaCompra _impLocalRetenido5;
        private ImpuestoVentaCompra _impLocalRetenido6;
        private ImpuestoVentaCompra _impLocalRetenido7;
        private ImpuestoVentaCompra _impLocalRetenido8;
        private ImpuestoVentaCompra _impLocalRetenido9;
        private ImpuestoVentaCompra _impLocalRetenido10;
        private bool _ImpLocalTrasladadoIncluidoPrecio;
        private ImpuestoVentaCompra _ISRRetenido;
        private ImpuestoVentaCompra _IVARetenido;
        private InformacionGenerica _informacionGenerica;
        private decimal _precioBase;
        private bool _isrRetenidoIncluidoPrecio;
        private bool _ivaRetenidoIncluidoPrecio;
        /// <summary>
        /// _precioBaseOriginal and _precioBase are the only fields whose properties raise no change
        /// notice.
        /// </summary>
        private decimal _precioBaseOriginal;

        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }

        public ImpuestoVentaCompra IVATrasladado { get { return _IVATrasladado; } set { _IVATrasladado = value; RaisePropertyChange("IVATrasladado"); } }
        public bool IVATrasladadoExcento { get { return _IVATrasladadoExcento; } set { _IVATrasladadoExcento = value; RaisePropertyChange("IVATrasladadoExcento"); } }
        public bool IVATrasladadoIncluidoPrecio { get { return _IVATrasladadoIncluidoPrecio; } set { _IVATrasladadoIncluidoPrecio = value; RaisePropertyChange("IVATrasladadoIncluidoPrecio"); } }

        public ImpuestoVentaCompra IEPSTrasladado { get { return _IEPSTrasladado; } set { _IEPSTrasladado = value; RaisePropertyChange("IEPSTrasladado"); } }
        public bool IEPSTrasladadoIncluidoPrecio { get { return _IEPSTrasladadoIncluidoPrecio; } set { _IEPSTrasladadoIncluidoPrecio = value; RaisePropertyChange("IEPSTrasladadoIncluidoPrecio"); } }

        public ImpuestoVentaCompra ImpLocalTrasladado { get { return _ImpLocalTrasladado; } set { _ImpLocalTrasladado = value; RaisePropertyChange("ImpLocalTrasladado"); } }
        /// <summary>
        /// The ten retained local slots are separate properties, not a collection, so code that
        /// walks them must name each one from ImpLocalRetenido through ImpLocalRetenido10.
        /// </summary>
        public ImpuestoVentaCompra ImpLocalRetenido { get { return _impLocalRetenido; } set { _impLocalRetenido = value; RaisePropertyChange("ImpLocalRetenido"); } }
        public ImpuestoVentaCompra ImpLocalRetenido2 { get { return _impLocalRetenido2; } set { _impLocalRetenido2 = value; RaisePropertyChange("ImpLocalRetenido2"); } }
        public ImpuestoVentaCompra ImpLocalRetenido3 { get { return _impLocalRetenido3; } set { _impLocalRetenido3 = value; RaisePropertyChange("ImpLocalRetenido3"); } }
        public ImpuestoVentaCompra ImpLocalRetenido4 { get { return _impLocalRetenido4; } set { _impLocalRetenido4 = value; RaisePropertyChange("ImpLocalRetenido4"); } }

        public ImpuestoVentaCompra ImpLocalRetenido5 { get { return _impLocalRetenido5; } set { _impLocalRetenido5 = value; RaisePropertyChange("ImpLocalRetenido5"); } }
        public ImpuestoVentaCompra ImpLocalRetenido6 { get { return _impLocalRetenido6; } set { _impLocalRetenido6 = value; RaisePropertyChange("ImpLocalRetenido6"); } }
        public ImpuestoVentaCompra ImpLocalRetenido7 { get { return _impLocalRetenido7; } set { _impLocalRetenido7 = value; RaisePropertyChange("ImpLocalRetenido7"); } }
        public ImpuestoVentaCompra ImpLocalRetenido8 { get { return _impLocalRetenido8; } set { _impLocalRetenido8 = value; RaisePropertyChange("ImpLocalRetenido8"); } }
        public ImpuestoVentaCompra ImpLocalRetenido9 { get { return _impLocalRetenido9; } set { _impLocalRetenido9 = value; RaisePropertyChange("ImpLocalRetenido9"); } }
        public ImpuestoVentaCompra ImpLocalRetenido10 { get { return _impLocalRetenido10; } set { _impLocalRetenido10 = value; RaisePropertyChange("ImpLocalRetenido10"); } }

        public bool ImpLocalTrasladadoIncluidoPrecio { get { return _ImpLocalTrasladadoIncluidoPrecio; } set { _ImpLocalTrasladadoIncluidoPrecio = value; RaisePropertyChange("ImpLocalTrasladadoIncluidoPrecio"); } }
        public ImpuestoVentaCompra ISRRetenido { get { return _ISRRetenido; } set { _ISRRetenido = value; RaisePropertyChange("ISRRetenido"); } }
        public ImpuestoVentaCompra IVARetenido { get { return _IVARetenido; } set { _IVARetenido = value; RaisePropertyChange("IVARetenido"); } }
        /// <summary>
        /// These two flags are raised as "IsrRetenidoIncluidoPrecio" and
        /// "IvaRetenidoIncluidoPrecio", in mixed case unlike ISRRetenido and IVARetenido, so
        /// bindings must match that exact spelling.
        /// </summary>
        public bool IsrRetenidoIncluidoPrecio
        {
            get { return _isrRetenidoIncluidoPrecio; }
            set { _isrRetenidoIncluidoPrecio = value; RaisePropertyChange("IsrRetenidoIncluidoPrecio"); }
        }
        public bool IvaRetenidoIncluidoPrecio
        {
            get { return _ivaRetenidoIncluidoPrecio; }
            set { _ivaRetenidoIncluidoPrecio = value; RaisePropertyChange("IvaRetenidoIncluidoPrecio"); }
        }
        public InformacionGenerica InformacionGenerica { get { return _informacionGenerica; } set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); } }
        /// <summary>
        /// Plain property: setting it raises no notice, so a view bound to it does not refresh by
        /// itself.
        /// </summary>
        public decimal PrecioBaseOriginal
        {
            get { return _precioBaseOriginal; }
            set { _precioBaseOriginal = value; }
        }
        /// <summary>
        /// Like PrecioBaseOriginal, this raises no notice on change, and nothing in this class
        /// links the two prices or derives one from the other.
        /// </summary>
        public decimal PrecioBase
        {
            get { return _precioBase; }
            set { _precioBase = value; }
        }


        /// <summary>
        /// On a new object the field is always null here, so the check always passes. The
        /// assignment runs through the setter and raises a notice for "InformacionGenerica" before
        /// any outside handler can be attached.
        /// </summary>
        public ArticuloImpuestoAplicable()
        {
            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }
        }


        /// <summary>
        /// Sets Id first, which raises a notice for "Id", then gives InformacionGenerica a new
        /// instance as the parameterless constructor does; all tax slots stay null.
        /// </summary>
        public ArticuloImpuestoAplicable(int id)
        {

            this.Id = id;

            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }
        }
    }
    /// <summary>
    /// ObservableCollection raises collection events on add, remove and replace, but not when a
    /// property of an item inside it changes.
    /// </summary>
    public class ListaArticuloImpuestoAplicable : ObservableCollection<ArticuloImpuestoAplicable>
    {
    }
}
