/*
 * Holds one customer's data as settable properties. These cover identity (Id, Clave, Nombre, Rfc,
 * Curp), links to company, branch, assigned sellers, collector and price lists, fiscal, tax and
 * payment settings, credit and sale limits, account numbers and contact lists. Most properties
 * follow one pattern: a private backing field, a getter that returns it, and a setter that stores
 * the value and then calls the inherited RaisePropertyChange with the property's own name. No
 * setter validates, compares or derives anything, so the object keeps whatever the caller assigns,
 * including null, empty or negative values. Of the two constructors, only one presets Id.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// RaisePropertyChange comes from the PropertyChange base. Outside the class, the private
    /// fields below are reached only through their properties.
    /// </summary>
    public class ClienteDTO
        : PropertyChange
    {
        private int _id;
        /// <summary>
        /// The setter has no equality check, so assigning the value already held still calls
        /// RaisePropertyChange. The literal "Id" must match the property name exactly, so a rename
        /// has to change both. The same holds for every setter below that raises a change.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Clave is an int here and in MotivoRegresoMaterial, but a string in c_MotivosCancelacion,
        /// so code that moves keys between these types must convert.
        /// </summary>
        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// Empresa and Sucursal hold objects here, whereas rptInformacionMedicaCompraUI keeps
        /// company and branch as plain strings.
        /// </summary>
        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        private TotalReporte _totalReporte;
        public TotalReporte TotalReporte
        {
            get { return _totalReporte; }
            set
            {
                _totalReporte = value;
                RaisePropertyChange("TotalReporte");
            }
        }

        private UsuarioDTO _vendedorAsignado;
        /// <summary>
        /// VendedorAsignado, VendedorAsignado2 and Cobrador are three independent UsuarioDTO slots.
        /// Nothing here keeps them distinct or requires the second seller when the first is set,
        /// and all three start null.
        /// </summary>
        public UsuarioDTO VendedorAsignado
        {
            get { return _vendedorAsignado; }
            set
            {
                _vendedorAsignado = value;
                RaisePropertyChange("VendedorAsignado");
            }
        }

        private UsuarioDTO _vendedorAsignado2;
        public UsuarioDTO VendedorAsignado2
        {
            get { return _vendedorAsignado2; }
            set
            {
                _vendedorAsignado2 = value;
                RaisePropertyChange("VendedorAsignado2");
            }
        }

        private FormaPago _formaPago;
        /// <summary>
        /// FormaPago is an object, while FormaPagoPredefinida further down is a separate int.
        /// Setting one never updates the other.
        /// </summary>
        public FormaPago FormaPago
        {
            get { return _formaPago; }
            set
            {
                _formaPago = value;
                RaisePropertyChange("FormaPago");
            }
        }

        private IList<Contacto> _contactos; 
        /// <summary>
        /// Contactos starts null. Replacing the whole list calls RaisePropertyChange, but adding to
        /// or removing from the list itself goes through IList and calls nothing in this class.
        /// </summary>
        public IList<Contacto> Contactos
        {
            get { return _contactos; }
            set
            {
                _contactos = value;
                RaisePropertyChange("Contactos");
            }
        }

        private Direccion _direccion;
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                _direccion = value;
                RaisePropertyChange("Direccion");
            }
        }

        private bool _ivaIncluido;
        /// <summary>
        /// IvaIncluido, MetodoPago, Grupo and NoCalcularIva are virtual, so a derived class can
        /// override them. The other properties cannot be overridden.
        /// </summary>
        public virtual bool IvaIncluido
        {
            get { return _ivaIncluido; }
            set
            {
                _ivaIncluido = value;
                RaisePropertyChange("IvaIncluido");
            }
        }

        private MetodoPago _metodoPago;
        public virtual MetodoPago MetodoPago
        {
            get { return _metodoPago; }
            set
            {
                _metodoPago = value;
                RaisePropertyChange("MetodoPago");
            }
        }

        private string _rfc;
        /// <summary>
        /// Rfc and Curp are stored as given, with no format or length check, and start null.
        /// </summary>
        public string Rfc
        {
            get { return _rfc; }
            set
            {
                _rfc = value;
                RaisePropertyChange("Rfc");
            }
        }
        private string _curp;
        public string Curp
        {
            get { return _curp;  }
            set
            {
                _curp = value;
                RaisePropertyChange("Curp");
            }
        }

        private Grupo _grupo;
        public virtual Grupo Grupo
        {
            get { return _grupo; }
            set
            {
                _grupo = value;
                RaisePropertyChange("Grupo");
            }
        }

        private bool _noCalcularIva;
        public virtual bool NoCalcularIva
        {
            get { return _noCalcularIva; }
            set
            {
                _noCalcularIva = value;
                RaisePropertyChange("NoCalcularIva");
            }
        }

        private string _addenda;
        public string Addenda
        {
            get { return _addenda; }
            set
            {
                _addenda = value;
                RaisePropertyChange("Addenda");
            }
        }



        private string _numeroCuenta;
        /// <summary>
        /// NumeroCuenta, NumeroCuenta2, NumeroCuenta3 and NumeroCuentaBanco are four independent
        /// strings, none derived from another or from Banco.
        /// </summary>
        public string NumeroCuenta
        {
            get { return _numeroCuenta; }
            set
            {
                _numeroCuenta = value;
                RaisePropertyChange("NumeroCuenta");
            }
        }

        private Banco _banco;
        public Banco Banco
        {
            get { return _banco; }
            set
            {
                _banco = value;
                RaisePropertyChange("Banco");
            }
        }

        private bool _suspenderCredito;
        public bool SuspenderCredito
        {
            get { return _suspenderCredito; }
            set
            {
                _suspenderCredito = value;
                RaisePropertyChange("SuspenderCredito");
            }
        }
        /// <summary>
        /// This is the backing field of LimiteVenta, whose property is declared further down, after
        /// ListaDePrecio.
        /// </summary>
        private decimal? _limiteVenta;

        private decimal? _limiteCredito;
        /// <summary>
        /// Being nullable, null stays distinct from 0 here and in LimiteVenta. Neither is checked
        /// against SuspenderCredito or against each other.
        /// </summary>
        public decimal? LimiteCredito
        {
            get { return _limiteCredito; }
            set
            {
                _limiteCredito = value;
                RaisePropertyChange("LimiteCredito");
            }
        }
        /// <summary>
        /// This is the backing field of ListaDePrecio, whose property comes after ListaDePrecio2.
        /// The two price lists are independent and both start null.
        /// </summary>
        private ListaDePrecio _listaDePrecio;
      
        private ListaDePrecio _listaDePrecio2;

        public ListaDePrecio ListaDePrecio2
        {
            get { return _listaDePrecio2; }
            set
            {
                _listaDePrecio2 = value;
                RaisePropertyChange("ListaDePrecio2");
            }
        }


        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set
            {
                _listaDePrecio = value;
                RaisePropertyChange("ListaDePrecio");
            }
        }
        public decimal? LimiteVenta
        {
            get { return _limiteVenta; }
            set
            {
                _limiteVenta = value;
                RaisePropertyChange("LimiteVenta");
            }
        }


        private bool _usarLayout;
        public bool UsarLayout
        {
            get { return _usarLayout; }
            set
            {
                _usarLayout = value;
                RaisePropertyChange("UsarLayout");
            }
        }

        private string _descuento;
        /// <summary>
        /// The discount is kept as text, and this class neither parses nor range-checks it.
        /// AplicarDescuentoGlobal is a separate flag that does not read it.
        /// </summary>
        public string Descuento
        {
            get { return _descuento; }
            set
            {
                _descuento = value;
                RaisePropertyChange("Descuento");
            }
        }

        private bool _aplicarDescuentoGlobal;
        public bool AplicarDescuentoGlobal
        {
            get { return _aplicarDescuentoGlobal; }
            set
            {
                _aplicarDescuentoGlobal = value;
                RaisePropertyChange("AplicarDescuentoGlobal");
            }
        }

        private string _codigoRutaVenta;
        public string CodigoRutaVenta
        {
            get { return _codigoRutaVenta; }
            set
            {
                _codigoRutaVenta = value;
                RaisePropertyChange("CodigoRutaVenta");
            }
        }

        private string _numeroCuenta2;
        public string NumeroCuenta2
        {
            get { return _numeroCuenta2; }
            set
            {
                _numeroCuenta2 = value;
                RaisePropertyChange("NumeroCuenta2");
            }
        }

        private string _numeroCuenta3;
        public string NumeroCuenta3
        {
            get { return _numeroCuenta3; }
            set
            {
                _numeroCuenta3 = value;
                RaisePropertyChange("NumeroCuenta3");
            }
        }

        private bool _noPermitirMovimientosDeAnticipo;
        public bool NoPermitirMovimientosDeAnticipo
        {
            get { return _noPermitirMovimientosDeAnticipo; }
            set
            {
                _noPermitirMovimientosDeAnticipo = value;
                RaisePropertyChange("NoPermitirMovimientosDeAnticipo");
            }
        }

        private UsuarioDTO _cobrador;
        public UsuarioDTO Cobrador
        {
            get { return _cobrador; }
            set
            {
                _cobrador = value;
                RaisePropertyChange("Cobrador");
            }
        }

        private string _telefonosCRM;
        public string TelefonosCRM
        {
            get { return _telefonosCRM; }
            set
            {
                _telefonosCRM = value;
                RaisePropertyChange("TelefonosCRM");
            }
        }

        private string _correosCRM;
        public string CorreosCRM
        {
            get { return _correosCRM; }
            set
            {
                _correosCRM = value;
                RaisePropertyChange("CorreosCRM");
            }
        }

        private ListaContactoCotizacion _contactosCotizacion;
        /// <summary>
        /// Unlike Contactos, this is an ObservableCollection, so adds and removes are reported by
        /// the collection itself. Edits inside a ContactoCotizacion report nothing, because that
        /// class raises no property changes.
        /// </summary>
        public ListaContactoCotizacion ContactosCotizacion
        {
            get { return _contactosCotizacion; }
            set
            {
                _contactosCotizacion = value;
                RaisePropertyChange("ContactosCotizacion");
            }
        }

        private c_UsoCFDI _usoCFDI;
        public c_UsoCFDI UsoCFDI
        {
            get { return _usoCFDI; }
            set
            {
                _usoCFDI = value;
                RaisePropertyChange("UsoCFDI");
            }
        }

        private Moneda _monedaNormalVenta;
        public Moneda MonedaNormalVenta
        {
            get { return _monedaNormalVenta; }
            set
            {
                _monedaNormalVenta = value;
                RaisePropertyChange("MonedaNormalVenta");
            }
        }

        private string _numeroCuentaBanco;
        public string NumeroCuentaBanco
        {
            get { return _numeroCuentaBanco; }
            set
            {
                _numeroCuentaBanco = value;
                RaisePropertyChange("NumeroCuentaBanco");
            }
        }

        private int _formaPagoPredefinida;
        /// <summary>
        /// FormaPagoPredefinida is an int that defaults to 0. This class gives no named values for
        /// it.
        /// </summary>
        public int FormaPagoPredefinida
        {
            get { return _formaPagoPredefinida; }
            set
            {
                _formaPagoPredefinida = value;
                RaisePropertyChange("FormaPagoPredefinida");
            }
        }

        private TipoCalculoIVA _tipoCalculoIva;
        public TipoCalculoIVA TipoCalculoIva
        {
            get { return _tipoCalculoIva; }
            set
            {
                _tipoCalculoIva = value;
                RaisePropertyChange("TipoCalculoIva");
            }
        }

        private string _referenciaBancaria;
        [DataMember]
        public string ReferenciaBancaria
        {
            get { return _referenciaBancaria;  }
            set
            {
                _referenciaBancaria = value;
                
            }
        }
        
        private string _centroCosto;
        public string CentroCosto
        {
            get { return _centroCosto; }
            set
            {
                _centroCosto = value;
                RaisePropertyChange("CentroCosto");
            }
        }

        private c_RegimenFiscal _regimenSAT;
        public c_RegimenFiscal RegimenSAT
        {
            get { return _regimenSAT; }
            set
            {
                _regimenSAT = value;
                RaisePropertyChange("RegimenSAT");
            }
        }

        private decimal _margenMinimo;
        /// <summary>
        /// MargenMinimo is a non-nullable decimal, so an unset margin reads as 0, and no bound is
        /// enforced.
        /// </summary>
        public decimal MargenMinimo
        {
            get { return _margenMinimo; }
            set
            {
                _margenMinimo = value;
                RaisePropertyChange("MargenMinimo");
            }
        }

        private int _diasParaVencimientodePedidos;
        /// <summary>
        /// DiasParaVencimientodePedidos defaults to 0 and accepts negative values, as no check is
        /// made.
        /// </summary>
        public int DiasParaVencimientodePedidos
        {
            get { return _diasParaVencimientodePedidos; }
            set
            {
                _diasParaVencimientodePedidos = value;
                RaisePropertyChange("DiasParaVencimientodePedidos");
            }
        }

        private bool _solicitaDepartamento;
        public bool SolicitaDepartamento
        {
            get { return _solicitaDepartamento; }
            set
            {
                _solicitaDepartamento = value;
                RaisePropertyChange("SolicitaDepartamento");
            }
        }

        private string _codigoTarjetaPuntos;
        public string CodigoTarjetaPuntos
        {
            get { return _codigoTarjetaPuntos; }
            set
            {
                _codigoTarjetaPuntos = value;
            }
        }

        /// <summary>
        /// _nombreTimbrar and _codigoExtra start as "" rather than null, so reading them before
        /// assignment yields an empty string. Every other string field in this class starts null.
        /// </summary>
        private string _nombreTimbrar = "";
        public string NombreTimbrar
        {
            get { return _nombreTimbrar; }
            set
            {
                _nombreTimbrar = value;
                RaisePropertyChange("NombreTimbrar");
            }
        }

        private string _codigoExtra = "";
        public string CodigoExtra
        {
            get { return _codigoExtra; }
            set
            {
                _codigoExtra = value;
                RaisePropertyChange("CodigoExtra");
            }
        }

        private Moneda _moneda2;
        /// <summary>
        /// Moneda2 and MonedaNormalVenta are separate slots, and MetodoPago2 below is separate from
        /// MetodoPago and, unlike it, not virtual.
        /// </summary>
        public Moneda Moneda2
        {
            get { return _moneda2; }
            set
            {
                _moneda2 = value;
                RaisePropertyChange("Moneda2");
            }
        }

        private MetodoPago _metodoPago2;
        public MetodoPago MetodoPago2
        {
            get { return _metodoPago2; }
            set
            {
                _metodoPago2 = value;
                RaisePropertyChange("MetodoPago2");
            }
        }

        /// <summary>
        /// Writes the field directly rather than through the Id property, so RaisePropertyChange is
        /// not called. All other fields keep their defaults.
        /// </summary>
        public ClienteDTO(int id)
        {
            _id = id;

        }
        /// <summary>
        /// Leaves everything at defaults: Id and Clave 0, references and nullable limits null,
        /// flags false, and the two preset strings "".
        /// </summary>
        public ClienteDTO()
        {

        }

        
    }
}
