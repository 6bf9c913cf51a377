/*
 * Models a sales account as a bindable object: an identifying key and name, its type, payment
 * settings, a price list, a receivable-account reference, and several flags and texts. Every
 * property wraps a plain field. Its setter stores the value and then calls RaisePropertyChange
 * with that property's name, and no setter validates or derives anything. The only logic is in the
 * constructor, which makes sure InformacionGenerica starts populated.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CuentaVenta : PropertyChange
    {
        private int _id;
        private int _clave;
        private String _nombre;
        private String _abreviacion;
        private int _pagoA;
        private int _ordenReporte;
        private TipoCuentaVenta _tipoCuentaVenta;
        /// <summary>
        /// _metodoPago33 and _metodoPago are separate references held side by side; nothing in this
        /// class keeps them consistent with each other.
        /// </summary>
        private MetodoPago33 _metodoPago33;
        private InformacionGenerica _informacionGenerica;
        private bool _seleccionada;
        private bool _noGeneraCartera;
        private string _razonesImprimir;
        private CuentaDeCuentaPorCobrar _cxc;
        private ListaDePrecio _listaDePrecio;
        private FormaPago _condicionPago;
        private MetodoPago _metodoPago;
        /// <summary>
        /// Stored as given: no range is enforced, and nothing here applies it to a price.
        /// </summary>
        private Decimal _porcentajeAumentarPrecioBase;
        private bool _bloquearDescuento;

        /// <summary>
        /// Text stored as given; this class neither reads nor formats it.
        /// </summary>
        public string RazonesImprimir
        {
            get { return _razonesImprimir; }
            set { _razonesImprimir = value; RaisePropertyChange("RazonesImprimir"); }
        }

        public bool NoGeneraCartera
        {
            get { return _noGeneraCartera; }
            set { _noGeneraCartera = value; RaisePropertyChange("NoGeneraCartera"); }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public String Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; RaisePropertyChange("Abreviacion"); }
        }

        public int PagoA
        {
            get { return _pagoA; }
            set { _pagoA = value; RaisePropertyChange("PagoA"); }
        }

        public int OrdenReporte
        {
            get { return _ordenReporte; }
            set { _ordenReporte = value; RaisePropertyChange("OrdenReporte"); }
        }

        /// <summary>
        /// TipoCuentaVenta and the other reference-typed properties start null; only
        /// InformacionGenerica is created by the constructor.
        /// </summary>
        public TipoCuentaVenta TipoCuentaVenta
        {
            get { return _tipoCuentaVenta; }
            set { _tipoCuentaVenta = value; RaisePropertyChange("TipoCuentaVenta"); }
        }

        public MetodoPago33 MetodoPago33
        {
            get { return _metodoPago33; }
            set { _metodoPago33 = value; RaisePropertyChange("MetodoPago33"); }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); }
        }

        /// <summary>
        /// Plain flag; nothing in this class reads or changes it apart from the setter.
        /// </summary>
        public bool Seleccionada
        {
            get { return _seleccionada; }
            set { _seleccionada = value; RaisePropertyChange("Seleccionada"); }
        }

        public CuentaDeCuentaPorCobrar CXC
        {
            get { return _cxc; }
            set { _cxc = value; RaisePropertyChange("CXC"); }
        }

        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set { _listaDePrecio = value; RaisePropertyChange("ListaDePrecio"); }
        }

        public FormaPago CondicionPago
        {
            get { return _condicionPago; }
            set { _condicionPago = value; RaisePropertyChange("CondicionPago"); }
        }

        public MetodoPago MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; RaisePropertyChange("MetodoPago"); }
        }

        public Decimal PorcentajeAumentarPrecioBase
        {
            get { return _porcentajeAumentarPrecioBase; }
            set { _porcentajeAumentarPrecioBase = value; RaisePropertyChange("PorcentajeAumentarPrecioBase"); }
        }

        public bool BloquearDescuento
        {
            get { return _bloquearDescuento; }
            set { _bloquearDescuento = value; RaisePropertyChange("BloquearDescuento"); }
        }


        /// <summary>
        /// The backing field is still null at this point, so the check always succeeds during
        /// construction and every new CuentaVenta gets its own InformacionGenerica. Assigning
        /// through the property raises "InformacionGenerica" before any handler can be attached.
        /// Code that later sets the property to null loses this guarantee.
        /// </summary>
        public CuentaVenta()
        {
            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }
        }
    }

    public class ListaCuentaVenta : ObservableCollection<CuentaVenta>
    {
        public ListaCuentaVenta() : base() { }
    }
}
