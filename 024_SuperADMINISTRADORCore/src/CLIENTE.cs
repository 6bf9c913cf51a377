/*
 * Holds one customer record as a WCF data contract and renders a summary of it as an HTML fragment
 * for reports. Nearly all members are plain property/field pairs. Members marked DataMember are
 * serialized; the rest stay local to the instance. The parameterless constructor fills the main
 * related objects (branch, company, address, class, type, currency, payment and delivery settings)
 * with fresh instances and preset Ids. It skips any that are already set, and the bool overload
 * skips all of them. DetalleReporteCompleto reads those related objects and appends one HTML line
 * per group that has data, passing free text through CodificarHtml so it is HTML-encoded before it
 * is embedded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Net;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    #region "Cliente"

    /// <summary>
    /// DataContractSerializer writes and reads only the members marked DataMember. It builds
    /// deserialized instances without running any constructor or field initializer, so the defaults
    /// set in Cliente() and the "" initializers are absent on a received object, and any member
    /// missing from the payload stays null, zero or false.
    /// </summary>
    [DataContract]
    public class Cliente : EntidadBase
    {
       
        #region "Propiedades de Solo lectura"
        /// <summary>
        /// DireccionCadena and Telefono carry no DataMember, so they never cross a serialization
        /// boundary, and nothing else in this class reads them.
        /// </summary>
        public String DireccionCadena { get; set; }
        public String Telefono { get; set; }
        /// <summary>
        /// Starts false on every new instance because the backing field has no initializer.
        /// </summary>
        [DataMember]
        public Boolean NoValidarCredito
        {
            get { return _noValidarCredito; }
            set { _noValidarCredito = value; }
        }
        private Boolean _noValidarCredito;

        /// <summary>
        /// Because _codigoExtra is initialized to "", a Cliente built with new reads an empty
        /// string here instead of null. A deserialized one without this member reads null.
        /// </summary>
        [DataMember]
        public String CodigoExtra
        {
            get { return _codigoExtra; }
            set { _codigoExtra = value; }
        }
        /// <summary>
        /// Same rule as CodigoExtra: _nombreTimbrar starts as "" on construction but may be null
        /// after deserialization.
        /// </summary>
        [DataMember]
        public String NombreTimbrar
        {
            get { return _nombreTimbrar; }
            set { _nombreTimbrar = value; }
        }
        [DataMember]
        public Boolean SuspenderCreditoAutomatico
        {
            get { return _suspenderCreditoAutomatico; }
            set { _suspenderCreditoAutomatico = value; }
        }
        private Boolean _suspenderCreditoAutomatico;

        /// <summary>
        /// No range check is made here; any decimal, including a negative one, is stored as given.
        /// </summary>
        [DataMember]
        public Decimal MargenMinimo
        {
            get { return _margenMinimo; }
            set { _margenMinimo = value; }
        }
        private Decimal _margenMinimo;

        [DataMember]
        public Boolean EsClienteComercio
        {
            get { return _esClienteComercio; }
            set { _esClienteComercio = value; }
        }
        private Boolean _esClienteComercio;

        /// <summary>
        /// ModificadoOffline and ActualizadoOffline are two independent flags; setting one never
        /// changes the other in this class.
        /// </summary>
        [DataMember]
        public Boolean ModificadoOffline
        {
            get { return _modificadoOffline; }
            set { _modificadoOffline = value; }
        }
        private Boolean _modificadoOffline;

        [DataMember]
        public Boolean ActualizadoOffline
        {
            get { return _actualizadoOffline; }
            set { _actualizadoOffline = value; }
        }
        private Boolean _actualizadoOffline;

        /// <summary>
        /// 21/OCT/2014. Se agrega este atributo para saber si solicitar información de Departamento de clientes, Default False
        /// </summary>
        [DataMember]
        public Boolean SolicitaDepartamento
        {
            get { return _solicitaDepartamento; }
            set { _solicitaDepartamento = value; }
        }
        /// <summary>
        /// 21/OCT/2014. Este atributo sirve almacenar la información del Departamento del cliente 
        /// </summary>
        [DataMember]
        public DepartamentoCliente Departamento
        {
            get { return _departamento; }
            set { _departamento = value; }
        }
        /// <summary>
        /// Indica si el cliente permite ingresar un ENPPD en Ventas
        /// </summary>
        [DataMember]
        public Boolean PermiteNoPorDefinirENPPD {
            get { return _permiteNoPorDefinirENPPD; }
            set { _permiteNoPorDefinirENPPD = value; }
        }

        [DataMember]
        public String NumeroCuentaBanco
        {
            get { return _numeroCuentaBanco; }
            set { _numeroCuentaBanco = value; }
        }

        /// <summary>
        /// Typed as ClienteDTO rather than Cliente, so it carries only what that DTO holds.
        /// DetalleReporteCompleto does not read it.
        /// </summary>
        [DataMember]
        public SuperADMINISTRADOR.Core.ClienteDTO ClienteParaCartera {
            get { return _clienteParaCartera; }
            set { _clienteParaCartera = value; }
        }
        private SuperADMINISTRADOR.Core.ClienteDTO _clienteParaCartera;

        /// <summary>
        /// Stored as given; nothing in this class limits the value to a 0–100 range or any other
        /// range.
        /// </summary>
        [DataMember]
        public Decimal PorcentajedeSurtimientoAceptado
        {
            get { return _porcentajedeSurtimientoAceptado; }
            set { _porcentajedeSurtimientoAceptado = value; }
        }
        private Decimal _porcentajedeSurtimientoAceptado;

        /// <summary>
        /// Kept as one unvalidated string; no address format or separator is checked here.
        /// </summary>
        [DataMember]
        public string CorreoAvisoEntrega
        {
            get { return _correoAvisoEntrega; }
            set { _correoAvisoEntrega = value; }
        }

        /// <summary>
        /// The constructor does not create this object, so it is null until assigned.
        /// </summary>
        [DataMember]
        public SuperADMINISTRADOR.Core.c_RegimenFiscal RegimenSAT
        {
            get { return _regimenSAT; }
            set { _regimenSAT = value; }
        }


        /// <summary>
        /// Not a DataMember, so the text is lost when the object is serialized.
        /// DetalleReporteCompleto does not include it.
        /// </summary>
        public String DatosContactoUno
        {
            get { return _datosContactoUno; }
            set { _datosContactoUno = value; }
        }


        [DataMember]
        public String FiltroCuentasVentas
        {
            get { return _filtroCuentasVentas; }
            set { _filtroCuentasVentas = value; }
        }


        /// <summary>
        /// CuentaVenta and FiltroCuentasVentas are separate members; assigning one does not filter
        /// or change the other.
        /// </summary>
        [DataMember]
        public SuperADMINISTRADOR.Core.CuentaVenta CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; }
        }


        [DataMember]
        public String ReferenciaBancaria
        {
            get { return _referenciaBancaria; }
            set { _referenciaBancaria = value; }
        }

        /// <summary>
        /// CodigoContable2 through CodigoContable9 and CentroCosto are independent strings with no
        /// shared validation. The first code, CodigoContable, is declared further down with the
        /// computed-field group.
        /// </summary>
        [DataMember]
        public String CodigoContable2
        {
            get { return _codigoContable2; }
            set { _codigoContable2 = value; }
        }
        [DataMember]
        public String CodigoContable3
        {
            get { return _codigoContable3; }
            set { _codigoContable3 = value; }
        }
        [DataMember]
        public String CodigoContable4
        {
            get { return _codigoContable4; }
            set { _codigoContable4 = value; }
        }
        [DataMember]
        public String CodigoContable5
        {
            get { return _codigoContable5; }
            set { _codigoContable5 = value; }
        }
        [DataMember]
        public String CodigoContable6
        {
            get { return _codigoContable6; }
            set { _codigoContable6 = value; }
        }
        [DataMember]
        public String CodigoContable7
        {
            get { return _codigoContable7; }
            set { _codigoContable7 = value; }
        }
        [DataMember]
        public String CodigoContable8
        {
            get { return _codigoContable8; }
            set { _codigoContable8 = value; }
        }
        [DataMember]
        public String CodigoContable9
        {
            get { return _codigoContable9; }
            set { _codigoContable9 = value; }
        }
        [DataMember]
        public String CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }
        /// se agrego son campos Formula llevan informacion por default de otras formas del sistema
        /// y solo se repiten en el sistema no se envian ni se llenan en el sistema
        [DataMember]
        public int FormaPagoPredefinida {
            // Plain int, separate from the FormaPago object that the constructor creates with Id
            // 2; this value stays 0 until assigned.
            get { return _formaPagoPredefinida; }
            set { _formaPagoPredefinida = value; }
        }
        
        [DataMember]
        public String CodigoTarjetaPuntos {
            get { return _codigoTarjetaPuntos; }
            set { _codigoTarjetaPuntos = value; }
        }

        #region "Propiedades para agregar Horas correspondientes a las horas en que enviara y recibira entregas de mercancía."

        /// <summary>
        /// The four Hora members come in Desde/Hasta pairs, but nothing in this class checks that a
        /// Desde value precedes its Hasta value or that either is set.
        /// </summary>
        [DataMember]
        public Hora HoraHastaCobranza
        {
            get { return _horaHastaCobranza; }
            set { _horaHastaCobranza = value; }
        }


        [DataMember]
        public Hora HoraHastaVisita
        {
            get { return _horaHastaVisita; }
            set { _horaHastaVisita = value; }
        }


        [DataMember]
        public Hora HoraDesdeVisita
        {
            get { return _horaDesdeVisita; }
            set { _horaDesdeVisita = value; }
        }


        [DataMember]
        public Hora HoraDesdeCobranza
        {
            get { return _horaDesdeCobranza; }
            set { _horaDesdeCobranza = value; }
        }

        #endregion

        /// <summary>
        /// Moneda2 and MetodoPago2 are separate from MonedaNormalVenta and MetodoPago. The
        /// constructor creates only the latter two, so these stay null on a new instance and are
        /// not printed by DetalleReporteCompleto.
        /// </summary>
        [DataMember]
        public Moneda Moneda2
        {
            get { return _moneda2; }
            set { _moneda2 = value; }
        }
        [DataMember]
        public MetodoPago MetodoPago2
        {
            get { return _metodoPago2; }
            set { _metodoPago2 = value; }
        }

        /// <summary>
        /// Propiedad que guarda el Uso del CFDI del Cliente.
        /// </summary>
        [DataMember]
        public c_UsoCFDI UsoCFDI
        {
            get { return _usoCFDI; }
            set { _usoCFDI = value; }
        }

        /// <summary>
        /// Unlike Contactos, which the constructor sets to an empty list, this list is not created
        /// and is null until assigned.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.ContactoCotizacion>
            ContactosCotizacion {
            get { return _contactosCotizacion; }
            set { _contactosCotizacion = value; }
        }
        /// <summary>
        /// CorreosCRM and TelefonosCRM are single free-text strings; no parsing or joining of
        /// several values happens in this class.
        /// </summary>
        [DataMember]
        public String CorreosCRM
        {
            get { return _correosCRM; }
            set { _correosCRM = value; }
        }
        // se agrega esta variable para poder hacer filtrado en el reporte
        [DataMember]
        public String TelefonosCRM
        {
            get { return _telefonosCRM; }
            set { _telefonosCRM = value; }
        }

        /// <summary>
        /// DireccionSAT and DireccionCartaPorte share a type but have separate fields. Neither is
        /// created by the constructor, and both are independent of the Direccion used in the
        /// report.
        /// </summary>
        [DataMember]
        public DireccionSAT DireccionSAT
        {
            get { return _direccionSAT; }
            set { _direccionSAT = value; }
        }
        [DataMember]
        public DireccionSAT DireccionCartaPorte
        {
            get { return _direccionCartaPorte; }
            set { _direccionCartaPorte = value; }
        }
        

        /// <summary>
        /// Six flags carry the C suffix and six the R suffix, each running Lunes through Sabado.
        /// There is no Domingo member, and the flags are not tied to each other or to the Hora
        /// members.
        /// </summary>
        [DataMember]
        public Boolean LunesC
        {
            get { return _lunesC; }
            set { _lunesC = value; }
        }
        [DataMember]
        public Boolean MartesC
        {
            get { return _martesC; }
            set { _martesC = value; }
        }
        [DataMember]
        public Boolean MiercolesC
        {
            get { return _miercolesC; }
            set { _miercolesC = value; }
        }
        [DataMember]
        public Boolean JuevesC
        {
            get { return _juevesC; }
            set { _juevesC = value; }
        }
        [DataMember]
        public Boolean ViernesC
        {
            get { return _viernesC; }
            set { _viernesC = value; }
        }
        [DataMember]
        public Boolean SabadoC
        {
            get { return _sabadoC; }
            set { _sabadoC = value; }
        }
        [DataMember]
        public Boolean LunesR
        {
            get { return _lunesR; }
            set { _lunesR = value; }
        }
        [DataMember]
        public Boolean MartesR
        {
            get { return _martesR; }
            set { _martesR = value; }
        }
        [DataMember]
        public Boolean MiercolesR
        {
            get { return _miercolesR; }
            set { _miercolesR = value; }
        }
        [DataMember]
        public Boolean JuevesR
        {
            get { return _juevesR; }
            set { _juevesR = value; }
        }
        [DataMember]
        public Boolean ViernesR
        {
            get { return _viernesR; }
            set { _viernesR = value; }
        }
        [DataMember]
        public Boolean SabadoR
        {
            get { return _sabadoR; }
            set { _sabadoR = value; }
        }
        /// <summary>
        /// Not created by the constructor and not printed by DetalleReporteCompleto.
        /// </summary>
        [DataMember]
        public Core.UsuarioDTO Cobrador
        {
            get { return _cobrador; }
            set { _cobrador = value; }
        }

        [DataMember]
        public bool NoPermitirMovimientosDeAnticipo
        {
            get { return _noPermitirMovimientosDeAnticipo; }
            set { _noPermitirMovimientosDeAnticipo = value; }
        }

        [DataMember]
        public Boolean CostoListaParaVenta
        {
            get { return _costoListaParaVenta; }
            set { _costoListaParaVenta = value; }
        }

        [DataMember]
        public String RegistroFiscalPaisResidencia
        {
            get { return _registroFiscalPaisResidencia; }
            set { _registroFiscalPaisResidencia = value; }
        }
        [DataMember]
        public String OtrosComentarios
        {
            get { return _otrosComentarios; }
            set { _otrosComentarios = value; }
        }
        
        #endregion

        /// <summary>
        /// Stored as given with no lookup or validation in this class.
        /// </summary>
        [DataMember]
        public String CodigoRutaVenta
        {
            get { return _codigoRutaVenta; }
            set { _codigoRutaVenta = value; }
        }

        [DataMember]
        public Boolean NoImprimirObservacionesSerie
        {
            get { return _noImprimirObservacionesSerie; }
            set { _noImprimirObservacionesSerie = value; }
        }
        
        /// <summary>
        /// Not created by the constructor. AgregoConsignadoAutomatico below is not updated when
        /// this value changes.
        /// </summary>
        [DataMember]
        public Core.ConsignadoDTO Consignado
        {
            get { return _consignado; }
            set { _consignado = value; }
        }
        /// <summary>
        /// sirve para ver si en el cliente se agrego automaticamente el consignado
        /// </summary>
        public Boolean AgregoConsignadoAutomatico
        {
            get { return _agregoConsignadoAutomatico; }
            set { _agregoConsignadoAutomatico = value; }
        }

        [DataMember]
        public NivelSocioEconomico NivelSocioEconomico
        {
            get { return _nivelSocioEconomico; }
            set { _nivelSocioEconomico = value; }
        }
        [DataMember]
        public Boolean AplicarDescuentoGlobal
        {
            get { return _aplicarDescuentoGlobal; }
            set { _aplicarDescuentoGlobal = value; }
        }
        
        /// <summary>
        /// Held as a String, not a number; this class never parses it or combines it with
        /// AplicarDescuentoGlobal.
        /// </summary>
        [DataMember]
        public String Descuento
        {
            get { return _descuento; }
            set { _descuento = value; }
        }

        [DataMember]
        public Boolean AplicaParaProntoPago
        {
            get { return _aplicaParaProntoPago; }
            set { _aplicaParaProntoPago = value; }
        }
        #region "Campos Calculados"
        /// <summary>
        /// Not created by the constructor and not consulted by the IVA text in
        /// DetalleReporteCompleto, which uses IvaIncluido and NoCalcularIva instead.
        /// </summary>
        [DataMember]
        public TipoCalculoIVA TipoCalculoIva
        {
            get { return _tipoCalculoIva; }
            set { _tipoCalculoIva = value; }
        }
        [DataMember]
        public Banco Banco {
            get { return _banco; }
            set { _banco = value; }
        }

        [DataMember]
        public Boolean UsarLayout {
            get { return _usarLayout; }
            set { _usarLayout = value; }
        }
        /// <summary>
        /// 27/MARZO/2014. Utilizado en la exportacion de datos para Pronto Pago
        /// </summary>
        [DataMember]
        public String CodigoContable {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }
        /// <summary>
        /// A plain decimal that defaults to 0. It is not derived from LimiteCredito or any other
        /// member here.
        /// </summary>
        [DataMember]
        public Decimal SaldoDisponible
        {
            get { return _saldoDisponible; }
            set { _saldoDisponible = value; }
        }
        [DataMember]
        public virtual Especial IdDisponibleFactura
        {
            get { return _idDisponibleFactura; }
            set { _idDisponibleFactura = value; }
        }
        /// <summary>
        /// FirmaAutorizacion1 through FirmaAutorizacion5 are five independent strings; none is
        /// checked or printed in this class.
        /// </summary>
        [DataMember]
        public String FirmaAutorizacion1
        {
            get { return _firmaAutorizacion1; }
            set { _firmaAutorizacion1 = value; }
        }

        [DataMember]
        public String FirmaAutorizacion2
        {
            get { return _firmaAutorizacion2; }
            set { _firmaAutorizacion2 = value; }
        }

        [DataMember]
        public String FirmaAutorizacion3
        {
            get { return _firmaAutorizacion3; }
            set { _firmaAutorizacion3 = value; }
        }

        [DataMember]
        public String FirmaAutorizacion4
        {
            get { return _firmaAutorizacion4; }
            set { _firmaAutorizacion4 = value; }
        }

        [DataMember]
        public String FirmaAutorizacion5
        {
            get { return _firmaAutorizacion5; }
            set { _firmaAutorizacion5 = value; }
        }

        // 30/03/2009 Guarda el Numero de Cuentas
        [DataMember]
        public String NumeroCuenta
        {
            // Only this first account number appears in DetalleReporteCompleto, and only when it
            // is non-blank. NumeroCuenta2 and NumeroCuenta3 are never printed there.
            get { return _numeroCuenta; }
            set { _numeroCuenta = value; }
        }
        // 30/03/2009 Guarda el Numero de Cuenta 2
        [DataMember]
        public String NumeroCuenta2
        {
            get { return _numeroCuenta2; }
            set { _numeroCuenta2 = value; }
        }
        // 30/03/2009 Guarda el Numero de Cuenta 3
        [DataMember]
        public String NumeroCuenta3
        {
            get { return _numeroCuenta3; }
            set { _numeroCuenta3 = value; }
        }

        #endregion

        /// <summary>
        /// Defaults to 0 on a new instance. idEmpresaReporteCompleto and idSucursalReporteCompleto
        /// use the Id of the related objects, not this one.
        /// </summary>
        [DataMember]
        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public virtual SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public virtual EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        /// <summary>
        /// Clave is serialized; ClaveCliente below is not, so ClaveCliente is lost across a
        /// serialization boundary while Clave survives.
        /// </summary>
        [DataMember]
        public virtual int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public int ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }
        /// <summary>
        /// The constructor sets the backing field directly rather than this virtual setter, so a
        /// subclass override of the setter is not invoked for that default.
        /// </summary>
        [DataMember]
        public virtual TipoPersonaSAT TiposPersonasSAT
        {
            get { return _tiposPersonasSAT; }
            set { _tiposPersonasSAT = value; }
        }
        [DataMember]
        public virtual String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public virtual String NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }
        /// <summary>
        /// RfcValido is not recalculated when Rfc changes; the two are stored independently.
        /// </summary>
        [DataMember]
        public virtual Boolean RfcValido
        {
            get { return _rfcValido; }
            set { _rfcValido = value; }
        }
        [DataMember]
        public virtual Boolean IvaIncluido
        {
            get { return _ivaIncluido; }
            set { _ivaIncluido = value; }
        }
        /// <summary>
        /// Rfc and Curp together form the first line of DetalleReporteCompleto, encoded and joined
        /// by two spaces.
        /// </summary>
        [DataMember]
        public virtual String Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
        [DataMember]
        public virtual String Curp
        {
            get { return _curp; }
            set { _curp = value; }
        }
        /// <summary>
        /// A new instance gets a Direccion with Pais 1 and PaisNombre "Mexico". The report reads
        /// two HTML-formatted properties from it without encoding them again.
        /// </summary>
        [DataMember]
        public virtual Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }
        /// <summary>
        /// Starts as an empty List&lt;Contacto&gt; on construction, so iterating it is safe on a
        /// new instance; after deserialization it may be null, which the report checks.
        /// </summary>
        [DataMember]
        public virtual IList<Contacto> Contactos
        {
            get { return _contactos; }
            set { _contactos = value; }
        }
        /// <summary>
        /// The constructor supplies a ClaseCliente with Id 1. Its Clave and Nombre are printed on
        /// the "Clase:" report line.
        /// </summary>
        [DataMember]
        public virtual ClaseCliente Clase
        {
            get { return _clase; }
            set { _clase = value; }
        }
        [DataMember]
        public virtual TipoCliente Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        [DataMember]
        public virtual Grupo Grupo
        {
            get { return _grupo; }
            set { _grupo = value; }
        }
        [DataMember]
        public Region Region
        {
            get { return _region; }
            set { _region = value; }
        }
        /// <summary>
        /// Defaults to a TotalReporte with Id 9. Its Clave and Nombre share a report line with
        /// Clase.
        /// </summary>
        [DataMember]
        public virtual TotalReporte TotalReporte
        {
            get { return _totalReporte; }
            set { _totalReporte = value; }
        }
        /// <summary>
        /// Not created by the constructor; the "Cliente Cabecera:" text appears only once a value
        /// is assigned.
        /// </summary>
        [DataMember]
        public virtual ClienteDTO ClienteCabecera
        {
            get { return _clienteCabecera; }
            set { _clienteCabecera = value; }
        }
        /// <summary>
        /// Nullable, so "no limit set" (null) is distinct from 0. The report prints it only when it
        /// has a value greater than 0.
        /// </summary>
        [DataMember]
        public virtual decimal? LimiteCredito
        {
            get { return _limiteCredito; }
            set { _limiteCredito = value; }
        }
        /// <summary>
        /// Nullable like LimiteCredito but never printed by DetalleReporteCompleto.
        /// </summary>
        [DataMember]
        public decimal? LimiteVenta
        {
            get { return _limiteVenta; }
            set { _limiteVenta = value; }
        }
        /// <summary>
        /// Defaults to a Moneda with Id 1; the report prints it on its own "Moneda:" line.
        /// </summary>
        [DataMember]
        public virtual Moneda MonedaNormalVenta
        {
            get { return _monedaNormalVenta; }
            set { _monedaNormalVenta = value; }
        }
        [DataMember]
        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set { _listaDePrecio = value; }
        }
        [DataMember]
        public ListaDePrecio ListaDePrecio2
        {
            get { return _listaDePrecio2; }
            set { _listaDePrecio2 = value; }
        }
        /// <summary>
        /// Defaults to a FormaPago with Id 2; the report labels it "Condición de Pago".
        /// </summary>
        [DataMember]
        public virtual SuperADMINISTRADOR.Core.FormaPago FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
        /// <summary>
        /// The constructor creates a MetodoPago without setting Id, so Id keeps whatever default
        /// that type gives it.
        /// </summary>
        [DataMember]
        public virtual MetodoPago MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }
        [DataMember]
        public virtual TipoEntregaCliente TipoEntrega
        {
            get { return _tipoentrega; }
            set { _tipoentrega = value; }
        }
        [DataMember]
        public virtual ConductoEntrega ConductoEntrega
        {
            get { return _conductoEntrega; }
            set { _conductoEntrega = value; }
        }
        /// <summary>
        /// Only VendedorAsignado is printed in the report; VendedorAsignado2 is stored but not
        /// shown there.
        /// </summary>
        [DataMember]
        public virtual UsuarioDTO VendedorAsignado
        {
            get { return _vendedorAsignado; }
            set { _vendedorAsignado = value; }
        }
        [DataMember]
        public virtual UsuarioDTO VendedorAsignado2
        {
            get { return _vendedorAsignado2; }
            set { _vendedorAsignado2 = value; }
        }
        [DataMember]
        public virtual UsuarioDTO TrabajadorServicio
        {
            get { return _trabajadoServicio; }
            set { _trabajadoServicio = value; }
        }
        /// <summary>
        /// Printed on its own report line, encoded, and only when not null or whitespace.
        /// </summary>
        [DataMember]
        public virtual String Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        /// <summary>
        /// The report checks only for null, so an empty string still prints the "Código Nómina:"
        /// label with no value.
        /// </summary>
        [DataMember]
        public virtual String CodigoNomina
        {
            get { return _codigoNomina; }
            set { _codigoNomina = value; }
        }
        /// <summary>
        /// Passed as-is to FormatoPresupuestos by the report getter. It is not created by the
        /// constructor, so it may be null there.
        /// </summary>
        [DataMember]
        public virtual IList<SuperADMINISTRADOR.Core.Presupuesto> PresupuestosVentas
        {
            get { return _presupuestosVentas; }
            set { _presupuestosVentas = value; }
        }
        [DataMember]
        public virtual IList<SuperADMINISTRADOR.Core.EspecialCliente> Especiales
        {
            get { return _especiales; }
            set { _especiales = value; }
        }
        /// <summary>
        /// Not created by the constructor. DetalleReporteCompleto reads it without a null check, so
        /// it must be assigned before that getter is used or the getter throws
        /// NullReferenceException.
        /// </summary>
        [DataMember]
        public virtual InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
        /// <summary>
        /// NoCalcularIva and IvaIncluido are independent flags. The report always prints one phrase
        /// for each, so every combination of the two appears.
        /// </summary>
        [DataMember]
        public virtual Boolean NoCalcularIva
        {
            get { return _noCalcularIva; }
            set { _noCalcularIva = value; }
        }
        [DataMember]
        public String Addenda
        {
            get { return _addenda; }
            set { _addenda = value; }
        }
        /// <summary>
        /// The getter ignores _claveEmpresaR and returns Empresa.Clave, so it throws
        /// NullReferenceException whenever Empresa is null, for example after the Cliente(bool)
        /// constructor.
        /// </summary>
        public int ClaveEmpresaR
        {
            get { return this.Empresa.Clave; }
            set { _claveEmpresaR = value; }
        }
        [DataMember]
        public Boolean SuspenderCredito
        {
            get { return _suspenderCredito; }
            set { _suspenderCredito = value; }
        }
        [DataMember]
        public int DiasParaVencimientodePedidos
        {
            get { return _diasParaVencimientodePedidos; }
            set { _diasParaVencimientodePedidos = value; }
        }
        /// <summary>
        /// Like ClaveEmpresaR, the getter reads Sucursal.Clave and throws when Sucursal is null;
        /// assigned values are stored in _claveSucursalR and not returned.
        /// </summary>
        public int ClaveSucursalR
        {
            get { return this.Sucursal.Clave; }
            set { _claveSucursalR = value; }
        }

        #region "Disponibles"
        /// <summary>
        /// Disponible1 through Disponible9 are fed to FormatoDisponibles in index order by
        /// DetalleReporteCompleto. None is created by the constructor.
        /// </summary>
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
        #endregion

        /// <summary>
        /// Backing fields; those without an initializer start at null, 0 or false, and the
        /// constructor fills only some of them.
        /// </summary>
        private TipoCalculoIVA _tipoCalculoIva;
        private String _numeroCuenta;
        private String _numeroCuenta2;
        private String _numeroCuenta3;
        private Banco _banco;
        private Boolean _usarLayout;

        // campos de sellado
        private int _id;
        private SuperADMINISTRADOR.Core.EmpresaDTO _empresa;
        private SuperADMINISTRADOR.Core.SucursalDTO _sucursal;

        // campos añadidos
        private int _clave;
        private int _claveCliente;
        private TipoPersonaSAT _tiposPersonasSAT;

        private string _nombre;
        private string _nombreCorto;
        private bool _rfcValido;
        private bool _ivaIncluido;
        private string _rfc;
        private string _curp;
        
        private Direccion _direccion;
        private IList<Contacto> _contactos;
        private ClaseCliente _clase;
        private TipoCliente _tipo;
        private Grupo _grupo;
        private Region _region;
        private TotalReporte _totalReporte;
        private ClienteDTO _clienteCabecera;
        private decimal? _limiteCredito;
        private decimal? _limiteVenta;

        private Moneda _monedaNormalVenta;
        private ListaDePrecio _listaDePrecio;
        private ListaDePrecio _listaDePrecio2;

        private SuperADMINISTRADOR.Core.FormaPago _formaPago;
        private MetodoPago _metodoPago;
        private TipoEntregaCliente _tipoentrega;
        private ConductoEntrega _conductoEntrega;
        private UsuarioDTO _vendedorAsignado;
        private UsuarioDTO _vendedorAsignado2;
        private UsuarioDTO _trabajadoServicio;
        private String _observaciones;
        private String _codigoNomina;

        private IList<SuperADMINISTRADOR.Core.Presupuesto> _presupuestosVentas;
        private IList<SuperADMINISTRADOR.Core.EspecialCliente> _especiales;
        private InformacionGenerica _informacionGenerica;
        private bool _noCalcularIva;

        // clave de cliente en empresa receptora
        private int _claveEmpresaR;
        private int _claveSucursalR;
        private int _diasParaVencimientodePedidos;

        // propiedad que suspende el credito del cliente
        private bool _suspenderCredito;

        private String _codigoContable;
        

        #region "Disponibles"

        private Disponible _disponible1;
        private Disponible _disponible2;
        private Disponible _disponible3;
        private Disponible _disponible4;
        private Disponible _disponible5;
        private Disponible _disponible6;
        private Disponible _disponible7;
        private Disponible _disponible8;
        private Disponible _disponible9;
        #endregion

        private String _firmaAutorizacion1;
        private String _firmaAutorizacion2;
        private String _firmaAutorizacion3;
        private String _firmaAutorizacion4;
        private String _firmaAutorizacion5;
        private Boolean _aplicarDescuentoGlobal;

        private NivelSocioEconomico _nivelSocioEconomico;

        private String _codigoRutaVenta;
        private String _otrosComentarios;

        private UsuarioDTO _cobrador;

        /// <summary>
        /// These two string fields are the only ones initialized to "" rather than left null.
        /// </summary>
        private String _nombreTimbrar = "";

        private String _codigoExtra = "";

        // se esta utilizando para poder identificar
        // el cliente favoritp
        private Especial _idDisponibleFactura;

        private String _addenda;
        private Boolean _aplicaParaProntoPago;

        private String _descuento;

        private ConsignadoDTO _consignado;
        private bool _agregoConsignadoAutomatico;

        private Boolean _noImprimirObservacionesSerie;

        private String _registroFiscalPaisResidencia;
        private Boolean _costoListaParaVenta;
        private bool _noPermitirMovimientosDeAnticipo;

        private Boolean _lunesC;
        private Boolean _martesC;
        private Boolean _miercolesC;
        private Boolean _juevesC;
        private Boolean _viernesC;
        private Boolean _sabadoC;
        private Boolean _lunesR;
        private Boolean _martesR;
        private Boolean _miercolesR;
        private Boolean _juevesR;
        private Boolean _viernesR;
        private Boolean _sabadoR;

        private DireccionSAT _direccionSAT;

        // se agrega variable temporal para generar reporte de seguimiento
        private String _telefonosCRM;
        private String _correosCRM;
        private IList<ContactoCotizacion> _contactosCotizacion;
        private string _correoAvisoEntrega;
        private c_RegimenFiscal _regimenSAT;

        // mostrar contactosde facturacion en el reporte screen
        private string _datosContactoUno;

        // Filtro para las cuentas contables para la Venta
        private string _filtroCuentasVentas;
        private CuentaVenta _cuentaVenta;

        private string _referenciaBancaria;

        // 09/AGO/2013. Campos Contables
        private String _codigoContable2;
        private String _codigoContable3;
        private String _codigoContable4;
        private String _codigoContable5;
        private String _codigoContable6;
        private String _codigoContable7;
        private String _codigoContable8;
        private String _codigoContable9;
        private String _centroCosto;

        // campos agregados para forma de pago predefinida y metodo de pago
        private int _formaPagoPredefinida;
        private String _codigoTarjetaPuntos;

        private Hora _horaHastaCobranza;
        private Hora _horaHastaVisita;
        private Hora _horaDesdeVisita;
        private Hora _horaDesdeCobranza;

        private Moneda _moneda2;
        private MetodoPago _metodoPago2;

        /// <summary>
        /// Valor del CatalogoSAT del Uso de Comprobante del cliente.
        /// </summary>
        private c_UsoCFDI _usoCFDI;

        private DireccionSAT _direccionCartaPorte;
        private decimal _saldoDisponible;

        /// <summary>
        /// 22/OCT/2014. Se agrega este atributo para saber si solicitar información de Departamento de clientes, Default False
        /// </summary>
        private Boolean _solicitaDepartamento;
        /// <summary>
        /// 22/OCT/2014. Este atributo sirve almacenar la información del Departamento del cliente 
        /// </summary>
        private DepartamentoCliente _departamento;
        private Boolean _permiteNoPorDefinirENPPD;
        private String _numeroCuentaBanco;

        /// <summary>
        /// Builds the report HTML in a fixed order: Rfc/Curp, address, contacts, grouped attribute
        /// lines, observations, IVA flags, budgets, Disponible values, then InformacionGenerica,
        /// all inside one FONT element. Each group is collected in a separate sb2 buffer and
        /// appended with "&lt;br&gt;" only if the buffer is non-empty, so groups with no data add
        /// no blank line.
        /// </summary>
        public String DetalleReporteCompleto {
            get {
                System.Text.StringBuilder sb = new StringBuilder();
                // The opening FONT tag is matched by the closing tag appended last. Everything
                // between them is appended to the same builder.
                sb.Append("<FONT style=\"font-family:Arial;font-size:8pt\" >");
                // The RFC and CURP are encoded before joining, so the two-space separator and the
                // later &nbsp; entities are never themselves escaped. If both are null, the result
                // is "  ", which trims to empty and adds no line.
                string ladato = string.Format("{0}  {1}", CodificarHtml(Rfc), CodificarHtml(Curp));
                if (ladato.Trim() != "") {
                    // Spaces are turned into &nbsp; only after encoding, so the gaps survive HTML
                    // whitespace collapsing. For example, "ABC  XYZ" becomes "ABC&nbsp;&nbsp;XYZ".
                    // Doing the replacement before encoding would turn the ampersand into
                    // "&amp;nbsp;".
                    sb.Append(ladato.Replace(" ", "&nbsp;") + "<br>");
                }
                // The two Direccion strings are appended as they are, without CodificarHtml. A
                // blank address line is skipped, and the reference text gets no trailing "<br>".
                if (Direccion != null) {
                    if (Direccion.DireccionFormatoReporteSilverHTML.Trim() != "") {
                        sb.Append(Direccion.DireccionFormatoReporteSilverHTML + "<br>");
                    }
                    if (Direccion.ReferenciaFormatoReporte2HTML.Trim() != "") {
                        sb.Append(Direccion.ReferenciaFormatoReporte2HTML);
                    }
                }
                // Each contact adds its own line. An entry is skipped when its text is blank or
                // exactly equals the padded literal in the condition, so only differing text is
                // printed.
                if (Contactos != null) {
                    foreach (SuperADMINISTRADOR.Core.Contacto ct in Contactos) {
                        if (ct.ContactoFormatoReporteHTML.Trim() != "" && ct.ContactoFormatoReporteHTML != "      No              ") {
                            sb.Append(ct.ContactoFormatoReporteHTML + "<br>");
                        }
                    }
                }
                {
                    // A fresh sb2 per block keeps each group's emptiness test independent. For
                    // example, with Clase null but TotalReporte set, the line holds only the
                    // TotalReporte part and still ends with "<br>".
                    System.Text.StringBuilder sb2 = new StringBuilder();
                    if (Clase != null) {
                        // Clave is numeric and is written with ToString without encoding, while
                        // the Nombre text is encoded; a null Nombre formats as an empty string.
                        sb2.Append(string.Format("Clase: {0} {1} &nbsp;", Clase.Clave.ToString(), CodificarHtml(Clase.Nombre)));
                    }

                    if (TotalReporte != null) {
                        sb2.Append(string.Format("{0} {1} &nbsp;", TotalReporte.Clave.ToString(), CodificarHtml(TotalReporte.Nombre)));
                    }
                    if (sb2.ToString() != "") {
                        sb.Append(sb2.ToString() + "<br>");
                    }
                }
                {
                    System.Text.StringBuilder sb2 = new StringBuilder();
                    if (Tipo != null) {
                        sb2.Append(string.Format("Tipo Cliente: {0} {1} &nbsp;", Tipo.Clave.ToString(), CodificarHtml(Tipo.Nombre)));
                    }
                    if (ClienteCabecera != null) {
                        sb2.Append(string.Format("Cliente Cabecera: {0} {1} &nbsp;", ClienteCabecera.Clave.ToString(), CodificarHtml(ClienteCabecera.Nombre)));
                    }
                    if (sb2.ToString() != "") {
                        sb.Append(sb2.ToString() + "<br>");
                    }
                }

                {
                    System.Text.StringBuilder sb2 = new StringBuilder();

                    if (Grupo != null) {
                        sb2.Append(string.Format("Grupo: {0} {1} &nbsp;", Grupo.Clave.ToString(), CodificarHtml(Grupo.Nombre)));
                    }
                    // Both null and non-positive limits are omitted. For example, 0 prints
                    // nothing, while 5000 adds "Límite de Crédito: 5000 &nbsp;", with the number
                    // formatted by the current culture.
                    if (LimiteCredito != null && LimiteCredito > 0) {
                        sb2.Append(string.Format("Límite de Crédito: {0} &nbsp;", LimiteCredito.ToString()));
                    }
                    if (sb2.ToString() != "") {
                        sb.Append(sb2.ToString() + "<br>");
                    }
                }

                {
                    System.Text.StringBuilder sb2 = new StringBuilder();

                    if (MonedaNormalVenta != null) {
                        sb2.Append(string.Format("Moneda: {0} {1} &nbsp;", MonedaNormalVenta.Clave.ToString(), CodificarHtml(MonedaNormalVenta.Nombre)));
                    }
                    if (sb2.ToString() != "") {
                        sb.Append(sb2.ToString() + "<br>");
                    }
                }
                {
                    System.Text.StringBuilder sb2 = new StringBuilder();

                    if (FormaPago != null) {
                        sb2.Append(string.Format("Condición de Pago: {0} {1} &nbsp;", FormaPago.Clave.ToString(), CodificarHtml(FormaPago.Nombre)));
                    }
                    if (MetodoPago != null) {
                        sb2.Append(string.Format("Método de Pago: {0} {1} &nbsp;", MetodoPago.Clave.ToString(), CodificarHtml(MetodoPago.Nombre)));
                    }
                    // Unlike CodigoNomina and Addenda, this value is skipped when it is only
                    // whitespace as well as when it is null.
                    if (NumeroCuenta != null && NumeroCuenta.Trim() != "") {
                        sb2.Append(string.Format("Número de Cuenta: {0} &nbsp;", CodificarHtml(NumeroCuenta)));
                    }
                    if (sb2.ToString() != "") {
                        sb.Append(sb2.ToString() + "<br>");
                    }
                }
                {
                    System.Text.StringBuilder sb2 = new StringBuilder();

                    if (TipoEntrega != null) {
                        sb2.Append(string.Format("Tipo de Entrega: {0} {1} &nbsp;", TipoEntrega.Clave.ToString(), CodificarHtml(TipoEntrega.Nombre)));
                    }
                    if (ConductoEntrega != null) {
                        sb2.Append(string.Format("Conducto de Entrega: {0} {1} &nbsp;", ConductoEntrega.Clave.ToString(), CodificarHtml(ConductoEntrega.Nombre)));
                    }
                    if (sb2.ToString() != "") {
                        sb.Append(sb2.ToString() + "<br>");
                    }
                }
                // Observaciones is appended straight to sb rather than to a group buffer, so it
                // always forms its own line.
                if (Observaciones != null && Observaciones.Trim() != "") {
                    sb.Append(CodificarHtml(Observaciones) + "<br>");
                }
                {
                    System.Text.StringBuilder sb2 = new StringBuilder();

                    // For a string, ToString returns the same text, so the encoded value matches
                    // CodigoNomina exactly.
                    if (CodigoNomina != null) {
                        sb2.Append(string.Format("Código Nómina: {0} &nbsp;", CodificarHtml(CodigoNomina.ToString())));
                    }

                    if (VendedorAsignado != null) {
                        sb2.Append(string.Format("Vendedor: {0} {1} &nbsp;", VendedorAsignado.Clave.ToString(), CodificarHtml(VendedorAsignado.Nombre)));
                    }

                    if (sb2.ToString() != "") {
                        sb.Append(sb2.ToString() + "<br>");
                    }
                }
                {
                    System.Text.StringBuilder sb2 = new StringBuilder();

                    if (TrabajadorServicio != null) {
                        sb2.Append(string.Format("Trabajador: {0} {1} &nbsp;", TrabajadorServicio.Clave.ToString(), CodificarHtml(TrabajadorServicio.Nombre)));
                    }
                    // Only null is excluded, so an empty Addenda still prints the "Addenda:"
                    // label.
                    if (Addenda != null) {
                        sb2.Append(string.Format("Addenda: {0} &nbsp;", CodificarHtml(Addenda)));
                    }
                    if (sb2.ToString() != "") {
                        sb.Append(sb2.ToString() + "<br>");
                    }
                }

                {
                    System.Text.StringBuilder sb2 = new StringBuilder();
                    // This block always writes one IVA phrase and one calculation phrase, so its
                    // non-empty check always passes and the line always appears. The
                    // IvaIncluido=false phrase ends with two plain spaces rather than &nbsp;.
                    if (IvaIncluido) {
                        sb2.Append(string.Format("IVA Incluido &nbsp;"));
                    }
                    else {
                        sb2.Append(string.Format("NO IVA Incluido  "));
                    }
                    if (NoCalcularIva) {
                        sb2.Append(string.Format("No calcula IVA en factura &nbsp;"));
                    }
                    else {
                        sb2.Append(string.Format("Calcula IVA en factura &nbsp;"));
                    }
                    if (sb2.ToString() != "") {
                        sb.Append(sb2.ToString() + "<br>");
                    }
                }
                // generar cadena de texto para los presupuestos
                this.FormatoPresupuestos(sb, this.PresupuestosVentas, "Histórico de presupuesto anual de Ventas: ");

                {
                    System.Text.StringBuilder sb2 = new StringBuilder();
                    // The integer returned by each FormatoDisponibles call is the input to the
                    // next call. The nine calls must keep the order 1 to 9 because each one
                    // depends on the value left by the previous one.
                    int recorrido = 0;
                    recorrido = FormatoDisponibles(sb2, recorrido, Disponible1, 1);
                    recorrido = FormatoDisponibles(sb2, recorrido, Disponible2, 2);
                    recorrido = FormatoDisponibles(sb2, recorrido, Disponible3, 3);
                    recorrido = FormatoDisponibles(sb2, recorrido, Disponible4, 4);
                    recorrido = FormatoDisponibles(sb2, recorrido, Disponible5, 5);
                    recorrido = FormatoDisponibles(sb2, recorrido, Disponible6, 6);
                    recorrido = FormatoDisponibles(sb2, recorrido, Disponible7, 7);
                    recorrido = FormatoDisponibles(sb2, recorrido, Disponible8, 8);
                    recorrido = FormatoDisponibles(sb2, recorrido, Disponible9, 9);
                    if (sb2.ToString() != "") {
                        sb.Append(sb2.ToString() + "<br>");
                    }
                }
                // Appended with no null check, so this line throws when InformacionGenerica is
                // null. Its HTML text is added without encoding.
                sb.Append(this.InformacionGenerica.DetalleReporteCompletoHTML + "<br>");
                sb.Append("</FONT>");
                return sb.ToString();
            }
            // The setter discards any assigned value; the getter always rebuilds the text from the
            // current members.
            set {
            }
        }

        /// <summary>
        /// Null passes through as null, which string.Format then renders as empty. Any other text
        /// goes through WebUtility.HtmlEncode, so for example "A&amp;B &lt;x&gt;" becomes
        /// "A&amp;amp;B &amp;lt;x&amp;gt;".
        /// </summary>
        private static string CodificarHtml(string texto) {
            return texto == null ? null : WebUtility.HtmlEncode(texto);
        }

        /// <summary>
        /// Returns Empresa.Id as text and throws NullReferenceException when Empresa is null. The
        /// setter discards its value.
        /// </summary>
        public String idEmpresaReporteCompleto {
            get {
                return Empresa.Id.ToString();
            }
            set {
            }
        }

        /// <summary>
        /// Same rule as idEmpresaReporteCompleto, using Sucursal.Id.
        /// </summary>
        public String idSucursalReporteCompleto {
            get {
                return Sucursal.Id.ToString();
            }
            set {
            }
        }

        
        



        /// <summary>
        /// Stored as one unvalidated string and not printed by DetalleReporteCompleto.
        /// </summary>
        [DataMember]
        public string CorreoAutoFacturacion
        {
            get { return _correoAutoFacturacion; }
            set { _correoAutoFacturacion = value; }
        }
		private string _correoAutoFacturacion;

        /// <summary>
        /// Each default is applied only when the member is still null. These checks run before any
        /// other assignment, so on a plain Cliente each branch runs once. Reading through the
        /// virtual getters lets a subclass override decide whether a default is applied.
        /// </summary>
        public Cliente()
        {
            // de empresa
            if (this.Sucursal == null) {
                // Sucursal and Empresa must exist because ClaveEmpresaR, ClaveSucursalR and the id
                // report properties read them without null checks.
                this.Sucursal = new SucursalDTO();
            }
            if (this.Empresa == null) {
                this.Empresa = new EmpresaDTO();
            }
            // tipos de personas que seran validados por el SAT
            if (TiposPersonasSAT == null) {
                this._tiposPersonasSAT = new TipoPersonaSAT();
            }
            // clase de cliente
            if (Clase == null) {
                Clase = new ClaseCliente();
                Clase.Id = 1;
            }
            // tipo del cliente
            if (Tipo == null) {

                Tipo = new TipoCliente();
                Tipo.Id = 1;
            }

            // dirección del cliente
            if (this.Direccion == null) {
                this.Direccion = new Direccion();
                // Pais is set to 1 and PaisNombre to "Mexico" together; changing one here without
                // the other leaves the address with mismatched country data.
                this.Direccion.Pais = 1;
                this.Direccion.PaisNombre = "Mexico";
            }

            // contactos del cliente {INICIO}
            if (Contactos == null) {

                // An empty list, not null, so callers can add contacts and the report loop can
                // iterate without a null check.
                Contactos = new List<Contacto>();
                
            }
            // contactos del cliente {FIN}

            // crear los campos de Total Reporte
            if (TotalReporte == null) {

                TotalReporte = new TotalReporte();
                // TotalReporte gets Id 9, while Clase, Tipo, MonedaNormalVenta, TipoEntrega and
                // ConductoEntrega get Id 1 and FormaPago gets Id 2; only the Id is set, never
                // Clave or Nombre.
                TotalReporte.Id = 9;
            }

            // moneda normal de venta
            if (MonedaNormalVenta == null) {
                MonedaNormalVenta = new Moneda();
                MonedaNormalVenta.Id = 1;

            }

            // forma de Pago Predeterminada en el Cliente
            if (FormaPago == null) {
                this.FormaPago = new SuperADMINISTRADOR.Core.FormaPago();
                this.FormaPago.Id = 2;
            }

            if (MetodoPago == null) {
                // Created without an Id, unlike the neighbouring defaults.
                this.MetodoPago = new MetodoPago();
            }

            // tipo de Entrega
            if (TipoEntrega == null) {
                TipoEntrega = new TipoEntregaCliente();
                TipoEntrega.Id = 1;
            }

            // Conducto de Entrega

            if (ConductoEntrega == null) {
                ConductoEntrega = new ConductoEntrega();
                ConductoEntrega.Id = 1;
            }
        }
        /// <summary>
        /// Leaves every member at its language default, so Sucursal, Empresa, Direccion and
        /// Contactos are null. The argument value is never read; only choosing this overload
        /// matters. On such an instance ClaveEmpresaR, ClaveSucursalR, the id report properties and
        /// DetalleReporteCompleto's InformacionGenerica step throw until the needed objects are
        /// assigned.
        /// </summary>
        public Cliente(bool paraEliminar) { 
            
        }
        
        
    }
    #endregion


}
