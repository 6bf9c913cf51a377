/*
 * Holds one supplier record as a data contract. It covers identity, owning company and branch, tax
 * identifiers, catalog references for type, class, group, currency, payment and delivery, three
 * bank account slots, contact strings and nine Disponible slots. Most members are plain get/set
 * pairs over private fields with no validation, so reference-typed members stay null until a
 * caller sets them. DetalleReporteCompleto reads these values to build an HTML summary for a
 * report, passing free text through Codificar and skipping each line whose inputs are absent.
 * ClaveEmpresaR and ClaveSucursalR read through Empresa and Sucursal, so those two must be set
 * before either is read.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// DataContractSerializer writes only the members marked DataMember. VendedorAsignado,
    /// ClaveEmpresaR, ClaveSucursalR and DetalleReporteCompleto carry no such mark, so they are
    /// left out of the serialized form.
    /// </summary>
    [DataContract]
    public class Proveedor : EntidadBase
    {
        /// <summary>
        /// Exposed as Id, and kept separate from the Clave number declared below.
        /// </summary>
        private int _id;
        /// <summary>
        /// Owning branch and company. ClaveSucursalR and ClaveEmpresaR read their Clave values
        /// straight from these two references.
        /// </summary>
        private SucursalDTO _sucursal;
        private EmpresaDTO _empresa;

        private int _clave;
        private TipoPersonaSAT _tiposPersonasSAT;
        private string _nombre;
        private string _nombreCorto;
        /// <summary>
        /// A stored flag only: assigning Rfc never updates it, so callers keep the two in step
        /// themselves.
        /// </summary>
        private bool _rfcValido;
        private string _rfc;
        private string _curp;
        /// <summary>
        /// The report reads two preformatted HTML texts from this address,
        /// DireccionFormatoReporteSilverHTML and ReferenciaFormatoReporte2HTML.
        /// </summary>
        private Direccion _direccion;
        /// <summary>
        /// ProveedorCartera and CabeceraProveedor both point at other suppliers as ProveedorDTO.
        /// Only the header one appears in DetalleReporteCompleto, where it shares a line with the
        /// supplier type.
        /// </summary>
        private ProveedorDTO _proveedorCartera;
        private ConceptoIngresoEgresoTesoreria _conceptoPago;
        private bool _noGeneraMovimientoCXP;
        private Nacionalidad _nacionalidad;
        private UsuarioDTO _vendedorAsignado;
        /// <summary>
        /// These catalog references are printed by the report as their Clave followed by the
        /// HTML-encoded Nombre.
        /// </summary>
        private TipoProveedor _tipo;
        private ClaseProveedor _clase;
        private Grupo _grupo;
        private TotalReporte _totalReporte;
        private TipoEntregaProveedor _tipoentrega;
        private string _observaciones;
        
        private ProveedorDTO _cabeceraProveedor;
        /// <summary>
        /// Nullable, so "no payroll code" stays distinct from a code of 0.
        /// </summary>
        private int? _codigoNomina;
        private FormaPago _formaPago;
        private MetodoPago _metodoPago;
        private ConductoEntrega _conductoEntrega;
        /// <summary>
        /// Backs MonedaNormalCompra and is separate from the integer fields Moneda1 to Moneda3 of
        /// the bank accounts.
        /// </summary>
        private Moneda _moneda;          
        private int? _consignadoA;
        /// <summary>
        /// Nullable whole number. When it is null the report leaves the credit-limit text out of
        /// the group line.
        /// </summary>
        private int? _limiteCredito;
        private ClaveForma37A  _claveForma37A;
        /// <summary>
        /// The properties hand out this same list instance rather than a copy. The report passes
        /// PresupuestosCompras to FormatoPresupuestos even when it is null.
        /// </summary>
        private IList<Presupuesto> _presupuestosCompras;
        IList<ProveedorDiot> _proveedorDiot;

        /// <summary>
        /// When this is null the report still ends with a line break, just without any generic
        /// details before it.
        /// </summary>
        InformacionGenerica _informacionGenerica;
        TipoOpTercero _tiposOpTerceros;
        DiotOperacion _operacion;
        string _codigoContable; //Se utiliza actualmente para los codigos 1.1.2.1.2. P4, se cambio el tipo de dato a "String"    
        /// <summary>
        /// A plain int, read by nothing else in this class.
        /// </summary>
        private int _directorio;

        /// <summary>
        /// Nine slots passed to FormatoDisponibles in order 1 to 9, each with its slot number, so
        /// this numbering fixes their order in the report.
        /// </summary>
        Disponible _disponible1;
        Disponible _disponible2;
        Disponible _disponible3;
        Disponible _disponible4;
        Disponible _disponible5;
        Disponible _disponible6;
        Disponible _disponible7;
        Disponible _disponible8;
        Disponible _disponible9;

        decimal _porcDescuento;//descuento proveedor
        string _porcDescuentoAdicional;//descuento proveedor
        /// <summary>
        /// Backs TipoDiot. ProveedorDiot, TiposOpTerceros, Operacion and NoGeneraDIOT are stored
        /// separately, and no code here ties them together.
        /// </summary>
        private TipoProveedorTipo _tipoDiot;
        string _tax;//Clave del SAT para Operador de transporte terrestre.
        /// <summary>
        /// A plain int, so an unset value reads as 0.
        /// </summary>
        int _diasPontoPago;

        /// <summary>
        /// Two independent flags; nothing in this class sets one from the other.
        /// </summary>
        bool _aplicaEstimuloFiscal;
        bool _preguntaAplicaEstimulo;
        string _codigoExtra;
        #region Propiedades

        /// <summary>
        /// Auto-properties, so the compiler supplies the hidden backing fields instead of the
        /// explicit fields used elsewhere in the class.
        /// </summary>
        [DataMember]
        public bool GeneraCarteraXML { get; set; }

        [DataMember]
        public CuentaDeCuentaPorPagar CuentaCXP { get; set; }

        [DataMember]
        public ConceptoCargoAbonoCuentaPorPagar ConceptoCXP { get; set; }

        #region Campos de impuestos

        /// <summary>
        /// Tax settings for the supplier, serialized through Impuesto and not read by the report.
        /// </summary>
        ArticuloImpuestoAplicable _impuesto;

        [DataMember]
        public ArticuloImpuestoAplicable Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }

        #endregion

        [DataMember]
        public string CodigoExtra
        {
            get { return _codigoExtra; }
            set { _codigoExtra = value;}
        }

        [DataMember]
        public bool PreguntaAplicaEstimulo
        {
            get { return _preguntaAplicaEstimulo; }
            set { _preguntaAplicaEstimulo = value; }
        }

        [DataMember]
        public bool AplicaEstimuloFiscal
        {
            get { return _aplicaEstimuloFiscal; }
            set { _aplicaEstimuloFiscal = value; }
        }

        [DataMember]
        public int DiasPontoPago
        {
            get { return _diasPontoPago; }
            set { _diasPontoPago = value; }
        }

        /// <summary>
        /// First of three bank account blocks. Each block is the Banco, Cuenta, ClaveBancaria,
        /// Sucursal and ReferenciaBancaria with the same number, and TipoCuenta, Moneda, Alias and
        /// ImporteMaximo further down complete it.
        /// </summary>
        Banco _banco1;
        [DataMember]
        public Banco Banco1
        {
            get { return _banco1; }
            set { _banco1 = value; }
        }
        string _cuenta1;
        [DataMember]
        public string Cuenta1
        {
            get { return _cuenta1; }
            set { _cuenta1 = value; }
        }

        string _claveBancaria1;
        [DataMember]
        public string ClaveBancaria1
        {
            get { return _claveBancaria1; }
            set { _claveBancaria1 = value; }
        }

        /// <summary>
        /// Branch number held as an int, so unlike the string fields around it an absent value
        /// reads as 0.
        /// </summary>
        int _sucursal1;
        [DataMember]
        public int Sucursal1
        {
            get { return _sucursal1; }
            set { _sucursal1 = value; }
        }

        string _referenciaBancaria1;
        [DataMember]
        public string ReferenciaBancaria1
        {
            get { return _referenciaBancaria1; }
            set { _referenciaBancaria1 = value; }
        }

        /// <summary>
        /// Three mail addresses kept as separate strings, with no format check in this class.
        /// </summary>
        string _correo1;
        [DataMember]
        public string Correo1
        {
            get { return _correo1; }
            set { _correo1 = value; }
        }

        string _correo2;
        [DataMember]
        public string Correo2
        {
            get { return _correo2; }
            set { _correo2 = value; }
        }

        string _correo3;
        [DataMember]
        public string Correo3
        {
            get { return _correo3; }
            set { _correo3 = value; }
        }

        /// <summary>
        /// Second account block, with the same layout as the first.
        /// </summary>
        Banco _banco2;
        [DataMember]
        public Banco Banco2
        {
            get { return _banco2; }
            set { _banco2 = value; }
        }
        string _cuenta2;
        [DataMember]
        public string Cuenta2
        {
            get { return _cuenta2; }
            set { _cuenta2 = value; }
        }

        string _claveBancaria2;
        [DataMember]
        public string ClaveBancaria2
        {
            get { return _claveBancaria2; }
            set { _claveBancaria2 = value; }
        }

        int _sucursal2;
        [DataMember]
        public int Sucursal2
        {
            get { return _sucursal2; }
            set { _sucursal2 = value; }
        }

        string _referenciaBancaria2;
        [DataMember]
        public string ReferenciaBancaria2
        {
            get { return _referenciaBancaria2; }
            set { _referenciaBancaria2 = value; }
        }

        /// <summary>
        /// Third and last account block.
        /// </summary>
        Banco _banco3;
        [DataMember]
        public Banco Banco3
        {
            get { return _banco3; }
            set { _banco3 = value; }
        }
        string _cuenta3;
        [DataMember]
        public string Cuenta3
        {
            get { return _cuenta3; }
            set { _cuenta3 = value; }
        }

        string _claveBancaria3;
        [DataMember]
        public string ClaveBancaria3
        {
            get { return _claveBancaria3; }
            set { _claveBancaria3 = value; }
        }

        int _sucursal3;
        [DataMember]
        public int Sucursal3
        {
            get { return _sucursal3; }
            set { _sucursal3 = value; }
        }

        string _referenciaBancaria3;
        [DataMember]
        public string ReferenciaBancaria3
        {
            get { return _referenciaBancaria3; }
            set { _referenciaBancaria3 = value; }
        }

        /// <summary>
        /// Each of these is a single string that this class neither splits nor checks.
        /// </summary>
        string _telefonosCRM;
        [DataMember]
        public string TelefonosCRM
        {
            get { return _telefonosCRM; }
            set { _telefonosCRM = value; }
        }

        string _correosCRM;
        [DataMember]
        public string CorreosCRM
        {
            get { return _correosCRM; }
            set { _correosCRM = value; }
        }

        /// <summary>
        /// Holds a c_RegimenFiscal value that the report does not print.
        /// </summary>
        c_RegimenFiscal _regimenSAT;
        [DataMember]
        public c_RegimenFiscal RegimenSAT
        {
            get { return _regimenSAT; }
            set { _regimenSAT = value; }
        }
        
        InformacionMedicaCompraEspecialidad _especialidad;
        [DataMember]
        public InformacionMedicaCompraEspecialidad Especialidad
        {
            get { return _especialidad; }
            set { _especialidad = value; }
        }

        /// <summary>
        /// Independent of NoGeneraMovimientoCXP; both flags are only stored here.
        /// </summary>
        bool _noGeneraDIOT;
        [DataMember]
        public bool NoGeneraDIOT
        {
            get { return _noGeneraDIOT; }
            set { _noGeneraDIOT = value; }
        }


        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

       
        /// <summary>
        /// FormaPago and MetodoPago print together on one report line, in that order.
        /// </summary>
        [DataMember]
        public FormaPago FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        /// <summary>
        /// Decimal, whereas PorcDescuentoAdicional is kept as a string, so any numeric use of the
        /// additional discount needs parsing outside this class.
        /// </summary>
        [DataMember]

        public decimal PorcDescuento
        {
            get { return _porcDescuento; }
            set { _porcDescuento = value; }
        }

        decimal _porcDescPontoPago;//Descuento al proveedor en caso de pagar despues de "dias"
        [DataMember]

        public decimal PorcDescPontoPago
        {
            get { return _porcDescPontoPago; }
            set { _porcDescPontoPago = value; }
        }

        [DataMember]
        public string PorcDescuentoAdicional
        {
            get { return _porcDescuentoAdicional; }
            set { _porcDescuentoAdicional = value; }
        }

        
        /// <summary>
        /// Virtual, like ConductoEntrega and PresupuestosCompras, so a derived type may override
        /// how it is stored or read.
        /// </summary>
        [DataMember]
        public virtual MetodoPago MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }

      
        /// <summary>
        /// The property name differs from its field _moneda. It prints alone on its report line as
        /// Clave plus the encoded Nombre.
        /// </summary>
        [DataMember]
        public Moneda MonedaNormalCompra
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember]
        public virtual ConductoEntrega ConductoEntrega
        {
            get { return _conductoEntrega; }
            set { _conductoEntrega = value; }
        }



        /// <summary>
        /// Nullable int, so null and 0 stay distinct.
        /// </summary>
        [DataMember]
        public int? ConsignadoA
        {
            get { return _consignadoA; }
            set { _consignadoA = value; }
        }

        [DataMember]
        public int? LimiteCredito
        {
            get { return _limiteCredito; }
            set { _limiteCredito = value; }
        }

       
        /// <summary>
        /// Third and last item on the delivery line of the report, after TipoEntrega and
        /// ConductoEntrega.
        /// </summary>
        [DataMember]
        public ClaveForma37A ClaveForma37A
        {
            get { return _claveForma37A; }
            set { _claveForma37A = value; }
        }

        [DataMember]
        public virtual IList<Presupuesto> PresupuestosCompras
        {
            get { return _presupuestosCompras; }
            set { _presupuestosCompras = value; }
        }

        /// <summary>
        /// Stored for the DIOT data and not read by the report.
        /// </summary>
        [DataMember]
        public IList<ProveedorDiot> ProveedorDiot
        {
            get { return _proveedorDiot; }
            set { _proveedorDiot = value; }
        }

        /// <summary>
        /// The supplier's own number. DetalleReporteCompleto does not print it.
        /// </summary>
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; } 
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }

        /// <summary>
        /// Printed HTML-encoded at the top of the report, before the CURP.
        /// </summary>
        [DataMember]
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        [DataMember]
        public string Curp
        {
            get { return _curp; }
            set { _curp = value; }
        }

        /// <summary>
        /// The report appends both address texts exactly as they come, without passing them through
        /// Codificar.
        /// </summary>
        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }


        [DataMember]
        public ProveedorDTO ProveedorCartera
        {
            get { return _proveedorCartera; }
            set { _proveedorCartera = value; }
        }

        [DataMember]
        public ConceptoIngresoEgresoTesoreria ConceptoPago
        {
            get { return _conceptoPago; }
            set { _conceptoPago = value; }
        }

        [DataMember]
        public Nacionalidad Nacionalidad
        {
            get { return _nacionalidad; }
            set { _nacionalidad = value; }
        }

        [DataMember]
        public bool NoGeneraMovimientoCXP
        {
            get { return _noGeneraMovimientoCXP; }
            set { _noGeneraMovimientoCXP = value; }
        }

        
        /// <summary>
        /// Has no DataMember mark, so DataContractSerializer does not write it.
        /// </summary>
        public UsuarioDTO VendedorAsignado
        {
            get { return _vendedorAsignado; }
            set { _vendedorAsignado = value; }
        }

        [DataMember]
        public TipoProveedor Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public ClaseProveedor Clase
        {
            get { return _clase; }
            set { _clase = value; }
        }

        [DataMember]
        public Grupo Grupo
        {
            get { return _grupo; }
            set { _grupo = value; }
        }

        /// <summary>
        /// Printed on the same report line as Clase, after it.
        /// </summary>
        [DataMember]
        public TotalReporte TotalReporte
        {
            get { return _totalReporte; }
            set { _totalReporte = value; }
        }

        /// <summary>
        /// Printed on the same report line as Tipo, after it.
        /// </summary>
        [DataMember]
        public ProveedorDTO CabeceraProveedor
        {
            get { return _cabeceraProveedor; }
            set { _cabeceraProveedor = value; }
        }

        [DataMember]
        public TipoPersonaSAT TiposPersonasSAT
        {
            get { return _tiposPersonasSAT; }
            set { _tiposPersonasSAT = value; }
        }

        [DataMember]
        public TipoEntregaProveedor TipoEntrega
        {
            get { return _tipoentrega; }
            set { _tipoentrega = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember]
        public int? CodigoNomina
        {
            get { return _codigoNomina; }
            set { _codigoNomina = value; }
        }

        [DataMember]
        public TipoOpTercero TiposOpTerceros
        {
            get { return _tiposOpTerceros; }
            set { _tiposOpTerceros = value; }
        }

        [DataMember]
        public DiotOperacion Operacion
        {
            get { return _operacion; }
            set { _operacion = value; }
        }

        [DataMember]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }

        [DataMember]
        public int Directorio
        {
            get { return _directorio; }
            set { _directorio = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        [DataMember]
        public Disponible Disponible1
        {
            get { return _disponible1; }
            set { _disponible1 = value; }
        }

        [DataMember]
        public Disponible Disponible2
        {
            get { return _disponible2; }
            set { _disponible2 = value; }
        }

        [DataMember]
        public Disponible Disponible3
        {
            get { return _disponible3; }
            set { _disponible3 = value; }
        }

        [DataMember]
        public Disponible Disponible4
        {
            get { return _disponible4; }
            set { _disponible4 = value; }
        }

        [DataMember]
        public Disponible Disponible5
        {
            get { return _disponible5; }
            set { _disponible5 = value; }
        }

        [DataMember]
        public Disponible Disponible6
        {
            get { return _disponible6; }
            set { _disponible6 = value; }
        }

        [DataMember]
        public Disponible Disponible7
        {
            get { return _disponible7; }
            set { _disponible7 = value; }
        }

        [DataMember]
        public Disponible Disponible8
        {
            get { return _disponible8; }
            set { _disponible8 = value; }
        }

        [DataMember]
        public Disponible Disponible9
        {
            get { return _disponible9; }
            set { _disponible9 = value; }
        }

        [DataMember]
        public bool RfcValido
        {
            get { return _rfcValido; }
            set { _rfcValido = value; }
        }

        /// <summary>
        /// The report walks this list in order and skips it entirely when it is null.
        /// </summary>
        IList<Contacto> _contactos;
        [DataMember]
        public IList<Contacto> Contactos
        {
            get { return _contactos; }
            set { _contactos = value; }
        }

        /// <summary>
        /// The getter always reads Empresa.Clave, so Empresa must be set first or a
        /// NullReferenceException follows.
        /// </summary>
        int _claveEmpresaR;
        public int ClaveEmpresaR
        {
            get { return this.Empresa.Clave; }
            set { _claveEmpresaR = value; }
        }
        /// <summary>
        /// The getter always reads Sucursal.Clave, so Sucursal must be set first or a
        /// NullReferenceException follows.
        /// </summary>
        int _claveSucursalR;
        public int ClaveSucursalR
        {
            get { return this.Sucursal.Clave; }
            set { _claveSucursalR = value; }
        }

        [DataMember]
        public TipoProveedorTipo TipoDiot
        {
            get { return _tipoDiot; }
            set { _tipoDiot = value; }
        }

        [DataMember]
        public string Tax
        {
            get { return _tax; }
            set { _tax = value; }
        }

        /// <summary>
        /// Rebuilt from the current property values on every read, so it reflects later changes.
        /// The result opens a FONT tag at Arial 8pt and closes it at the end, and each written
        /// section ends in a br tag.
        /// </summary>
        public string DetalleReporteCompleto
        {
            get
            {
                StringBuilder textoReporte = new StringBuilder();

                textoReporte.Append("<FONT style=\"font-family:Arial;font-size:8pt\" >");

                // Both values are HTML-encoded. If both are null or empty the formatted text is
                // only the two separator spaces, which trims to empty, so no line is written.
                string detalleRfcCurp = string.Format("{0}  {1}",Codificar(Rfc),Codificar(Curp));
                if (detalleRfcCurp.Trim() != "")
                {
                    // Spaces become &nbsp; so the browser keeps the two-space gap between RFC and
                    // CURP. Ordinary spaces would collapse into one.
                    textoReporte.Append(detalleRfcCurp.Replace(" ", "&nbsp;") + "<br>");
                }

                // The reference text gets no br tag of its own, so the next section starts
                // directly after it.
                if (Direccion != null)
                {
                    if (Direccion.DireccionFormatoReporteSilverHTML.Trim() != "")
                    {
                        textoReporte.Append(Direccion.DireccionFormatoReporteSilverHTML + "<br>");
                    }
                    if (Direccion.ReferenciaFormatoReporte2HTML.Trim() != "")
                    {
                        textoReporte.Append(Direccion.ReferenciaFormatoReporte2HTML);
                    }
                }

                // Skips any contact whose HTML is blank or exactly equals the padded "No" text
                // compared below.
                if (Contactos != null)
                {
                    foreach (Contacto item in Contactos)
                    {
                        if (item.ContactoFormatoReporteHTML.Trim() != "" && item.ContactoFormatoReporteHTML != "      No              ")
                            textoReporte.Append(item.ContactoFormatoReporteHTML + "<br>");
                    }
                }

                // Each section gathers its catalog items in its own builder and writes a line only
                // when at least one item was non-null. For example, with Clase null and a
                // TotalReporte of Clave 2 named "Local", the line is "2 Local &nbsp;" followed by
                // a br tag.
                StringBuilder textoClasifProv = new StringBuilder();
                if (Clase != null)
                {
                    // Each catalog entry prints as "Clave Nombre" plus &nbsp;, so several entries
                    // can share one report line. For example Clave 3 named "Nacional" gives "3
                    // Nacional &nbsp;". Only Nombre is encoded, since Clave is turned into text by
                    // ToString.
                    textoClasifProv.Append(string.Format("{0} {1} &nbsp;", Clase.Clave.ToString(), Codificar(Clase.Nombre)));
                }
                if (TotalReporte != null)
                {
                    textoClasifProv.Append(string.Format("{0} {1} &nbsp;", TotalReporte.Clave.ToString(), Codificar(TotalReporte.Nombre)));
                }
                if (textoClasifProv.ToString() != "")
                {
                    textoReporte.Append(textoClasifProv.ToString() + "<br>");
                }

                // The supplier type and the header supplier share this line.
                StringBuilder textoTipoProveedor = new StringBuilder();
                if (Tipo != null)
                {
                    textoTipoProveedor.Append(string.Format("{0} {1} &nbsp;", Tipo.Clave.ToString(), Codificar(Tipo.Nombre)));
                }
                if (CabeceraProveedor != null)
                {
                    textoTipoProveedor.Append(string.Format("{0} {1} &nbsp;", CabeceraProveedor.Clave.ToString(), Codificar(CabeceraProveedor.Nombre)));
                }

                if (textoTipoProveedor.ToString() != "")
                {
                    textoReporte.Append(textoTipoProveedor.ToString() + "<br>");
                }

                // The group and the credit limit share this line. With Grupo null and
                // LimiteCredito 1200 the line holds only "Límite de Crédito: 1200".
                StringBuilder textoGrupoProveedor = new StringBuilder();
                if (Grupo != null)
                {
                    textoGrupoProveedor.Append(string.Format("{0} {1} &nbsp;", Grupo.Clave.ToString(), Codificar(Grupo.Nombre)));
                }
                if (LimiteCredito != null)
                {
                    // The credit limit follows the group on the same line, with no trailing
                    // &nbsp;. The number prints as the plain integer, for example "Límite de
                    // Crédito: 50000".
                    textoGrupoProveedor.Append(string.Format("Límite de Crédito: {0}", LimiteCredito.ToString()));
                }
                if (textoGrupoProveedor.ToString() != "")
                {
                    textoReporte.Append(textoGrupoProveedor.ToString() + "<br>");
                }

                // Holds a single item, so this line appears exactly when MonedaNormalCompra is
                // set.
                StringBuilder textoTipoMoneda = new StringBuilder();
                if (MonedaNormalCompra != null)
                {
                    textoTipoMoneda.Append(string.Format("{0} {1} &nbsp;", MonedaNormalCompra.Clave.ToString(), Codificar(MonedaNormalCompra.Nombre)));
                }

                if (textoTipoMoneda.ToString() != "")
                {
                    textoReporte.Append(textoTipoMoneda.ToString() + "<br>");
                }

               

                // Payment form and payment method line, each entry printed as Clave plus the
                // encoded Nombre.
                StringBuilder textoFormas = new StringBuilder();
                if (FormaPago != null)
                {
                    textoFormas.Append(string.Format("{0} {1} &nbsp;", FormaPago.Clave.ToString(), Codificar(FormaPago.Nombre)));
                }
                if (MetodoPago != null)
                {
                    textoFormas.Append(string.Format("{0} {1} &nbsp;", MetodoPago.Clave.ToString(), Codificar(MetodoPago.Nombre)));
                }

                if (textoFormas.ToString() != "")
                {
                    textoReporte.Append(textoFormas.ToString() + "<br>");
        
                }

                // Delivery line with up to three entries, in the order TipoEntrega,
                // ConductoEntrega, ClaveForma37A.
                StringBuilder textoECA = new StringBuilder();
                if (TipoEntrega != null)
                {
                    textoECA.Append(string.Format("{0} {1} &nbsp;", TipoEntrega.Clave.ToString(), Codificar(TipoEntrega.Nombre)));
                }
                if (ConductoEntrega != null)
                {
                    textoECA.Append(string.Format("{0} {1} &nbsp;", ConductoEntrega.Clave.ToString(), Codificar(ConductoEntrega.Nombre)));
                }
                if (ClaveForma37A != null)
                {
                    textoECA.Append(string.Format("{0} {1} &nbsp;", ClaveForma37A.Clave.ToString(),Codificar(ClaveForma37A.Nombre)));
                }

                if (textoECA.ToString() != "")
                {
                    textoReporte.Append(textoECA.ToString() + "<br>");
                }

                // The null check runs before Trim so an unset value does not throw. A value that
                // is only whitespace adds nothing, and any other value is encoded.
                if (Observaciones != null && Observaciones.Trim() != "")
                {
                    textoReporte.Append(Codificar(Observaciones) + "<br>");
                }

                // FormatoPresupuestos writes straight into textoReporte under this caption, after
                // the observations and before the disponibles.
                FormatoPresupuestos(textoReporte, PresupuestosCompras, "Histórico de presupuesto anual: ");

           

                // The disponibles collect in their own builder, which is added as one block with a
                // single trailing br tag only when something was written.
                StringBuilder textoDisponible = new StringBuilder();
                int conteoSaltos = 0;

                // conteoSaltos starts at 0, and each call's returned value feeds the next, so the
                // nine calls must keep both this order and this chaining.
                conteoSaltos = FormatoDisponibles(textoDisponible, conteoSaltos, Disponible1, 1);
                conteoSaltos = FormatoDisponibles(textoDisponible, conteoSaltos, Disponible2, 2);
                conteoSaltos = FormatoDisponibles(textoDisponible, conteoSaltos, Disponible3, 3);
                conteoSaltos = FormatoDisponibles(textoDisponible, conteoSaltos, Disponible4, 4);
                conteoSaltos = FormatoDisponibles(textoDisponible, conteoSaltos, Disponible5, 5);
                conteoSaltos = FormatoDisponibles(textoDisponible, conteoSaltos, Disponible6, 6);
                conteoSaltos = FormatoDisponibles(textoDisponible, conteoSaltos, Disponible7, 7);
                conteoSaltos = FormatoDisponibles(textoDisponible, conteoSaltos, Disponible8, 8);
                conteoSaltos = FormatoDisponibles(textoDisponible, conteoSaltos, Disponible9, 9);

                if (textoDisponible.ToString() != "")
                {
                    textoReporte.Append(textoDisponible.ToString() + "<br>");
                }

                // Unlike the other sections, this one always appends a br tag, so the output ends
                // in "<br></FONT>" even when there is no generic information.
                string texoInformacionGenerica = this.InformacionGenerica != null ? this.InformacionGenerica.DetalleReporteCompletoHTML : "";
                textoReporte.Append(texoInformacionGenerica + "<br>");
                textoReporte.Append("</FONT>");
                return textoReporte.ToString();
            }
            set
            {

            }
        }

        /// <summary>
        /// Every free-text value in the report goes through here, so characters such as &lt; and
        /// &amp; print as text instead of markup. For example "A&amp;B" becomes "A&amp;amp;B".
        /// </summary>
        private static string Codificar(string texto)
        {
            return WebUtility.HtmlEncode(texto);
        }

        /// <summary>
        /// Account type for each of the three bank blocks. Like Moneda, Alias and ImporteMaximo
        /// below, these are plain values, so unset numeric entries read as 0 and unset aliases as
        /// null.
        /// </summary>
        [DataMember]
        public int TipoCuenta1
        {
            get { return _tipoCuenta1; }
            set { _tipoCuenta1 = value; }
        }

        [DataMember]
        public int TipoCuenta2
        {
            get { return _tipoCuenta2; }
            set { _tipoCuenta2 = value; }
        }

        [DataMember]
        public int TipoCuenta3
        {
            get { return _tipoCuenta3; }
            set { _tipoCuenta3 = value; }
        }

        /// <summary>
        /// Integer currency per bank account, unrelated to the Moneda object behind
        /// MonedaNormalCompra.
        /// </summary>
        [DataMember]
        public int Moneda1
        {
            get { return _moneda1; }
            set { _moneda1 = value; }
        }

        [DataMember]
        public int Moneda2
        {
            get { return _moneda2; }
            set { _moneda2 = value; }
        }

        [DataMember]
        public int Moneda3
        {
            get { return _moneda3; }
            set { _moneda3 = value; }
        }

        [DataMember]
        public string Alias1
        {
            get { return _alias1; }
            set { _alias1 = value; }
        }

        [DataMember]
        public string Alias2
        {
            get { return _alias2; }
            set { _alias2 = value; }
        }

        [DataMember]
        public string Alias3
        {
            get { return _alias3; }
            set { _alias3 = value; }
        }

        /// <summary>
        /// Maximum amount per account as a decimal. No range or limit is enforced in this class.
        /// </summary>
        [DataMember]
        public decimal ImporteMaximo1
        {
            get { return _importeMaximo1; }
            set { _importeMaximo1 = value; }
        }

        [DataMember]
        public decimal ImporteMaximo2
        {
            get { return _importeMaximo2; }
            set { _importeMaximo2 = value; }
        }

        [DataMember]
        public decimal ImporteMaximo3
        {
            get { return _importeMaximo3; }
            set { _importeMaximo3 = value; }
        }

        /// <summary>
        /// Backing fields for the account properties above. They are declared after the properties
        /// that use them, which C# allows.
        /// </summary>
        int _tipoCuenta1;
        int _tipoCuenta2;
        int _tipoCuenta3;
        int _moneda1;
        int _moneda2;
        int _moneda3;
        string _alias1;
        string _alias2;
        string _alias3;
        decimal _importeMaximo1;
        decimal _importeMaximo2;
        decimal _importeMaximo3;
        #endregion
    }
}
