/*
 * Represents one audited line of a physical inventory count. It carries the ArticuloServicio, its
 * CuentaInventario, a ConceptoEntradaSalida, the system stock, the counted quantity,
 * PendienteporSurtir, two differences, a CausadeDiferencia, cost, unit and conversion data, the
 * user, date and time, and optional lot, identified-article and customs lists. Numeric fields are
 * stored as given. The Render properties read the backing fields on each access and format them as
 * grouped strings for display. CausadeDiferenciaRender shows a cause name only when there is a
 * nonzero difference. ListaMovimientosInventarioFisicoDetalleAuditoria holds many lines in an
 * ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientosInventarioFisicoDetalleAuditoria : PropertyChange
    {

        #region Declaraciones

        private Int64 _id;
        /// <summary>
        /// MarcarRojo's setter stores the flag without calling RaisePropertyChange, so a later
        /// change is not announced from here.
        /// </summary>
        private bool _marcarRojo;
        private MovimientosInventarioFisicoAuditoriaDTO _movimientosInventarioFisico;
        private CuentaInventarioDTO _cuentaInventario;
        private ArticuloDTO _articuloServicio;
        private ConceptoEntradaSalida _conceptoEntradaSalida;
        /// <summary>
        /// Orden is stored as given; nothing in this class sorts a list by it or checks that it is
        /// unique.
        /// </summary>
        private Int32 _orden;
        /// <summary>
        /// ExistenciaSistema, ConteoFisico, DiferenciaParcial, PendienteporSurtir and Diferencia
        /// are independent fields. Setting a count does not recompute either difference, so whoever
        /// fills this object sets each one.
        /// </summary>
        private Decimal _existenciaSistema;
        /// <summary>
        /// Costo keeps full decimal precision; only CostoRender rounds it to two places.
        /// </summary>
        private Decimal _costo;
        private String _nombreUnidad;
        private Decimal _conteoFisico;
        private Decimal _diferenciaParcial;
        private Decimal _pendienteporSurtir;
        private Decimal _diferencia;
        /// <summary>
        /// Left null by the constructor; CausadeDiferenciaRender checks for that before reading it.
        /// </summary>
        private CausadeDiferencia _causadeDiferencia;
        /// <summary>
        /// FactorConversion is a decimal and Conversion a String, stored separately; neither is
        /// derived from the other here.
        /// </summary>
        private Decimal _factorConversion;
        /// <summary>
        /// The three lists below stay null until assigned, and their setters store the new list
        /// without calling RaisePropertyChange.
        /// </summary>
        private ListaLotesdeInventario _listaLotesdeInventario;
        private ListaArticuloIdentificado _listaArticulosIdentificados;
        private ListaInformacionAduanera _listaInformacionAduanera;

        private UsuarioDTO _usuario;
        /// <summary>
        /// Fecha and Hora are two separate DateTime values that both default to DateTime.MinValue;
        /// nothing here combines them or keeps them in step.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        private Boolean _actualizado;
        /// <summary>
        /// Null means no cancellation date; it starts null.
        /// </summary>
        private DateTime? _fechaCancelado;
        private String _conversion;

        #endregion


        #region Propiedades
        /// <summary>
        /// Builds empty CuentaInventario, ArticuloServicio, ConceptoEntradaSalida,
        /// MovimientosInventarioFisico and Usuario objects through their setters.
        /// RaisePropertyChange therefore runs for each during construction, and those five members
        /// can be read without null checks. CausadeDiferencia and the three lists are not created
        /// here.
        /// </summary>
        public MovimientosInventarioFisicoDetalleAuditoria()
        {
            if (this.CuentaInventario == null) this.CuentaInventario = new CuentaInventarioDTO();
            if (this.ArticuloServicio == null) this.ArticuloServicio = new ArticuloDTO();
            if (this.ConceptoEntradaSalida == null) this.ConceptoEntradaSalida = new ConceptoEntradaSalida();
            if (this.MovimientosInventarioFisico == null) this.MovimientosInventarioFisico = new MovimientosInventarioFisicoAuditoriaDTO();
            if (this.Usuario == null) this.Usuario = new UsuarioDTO();
            
        }



        /// <summary>
        /// Propiedad Id
        /// </summary>
        public Int64 Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public bool MarcarRojo
        {
            get { return _marcarRojo; }
            set { _marcarRojo = value; }
        }
        /// <summary>
        /// Propiedad MovimientosInventarioFisico
        /// </summary>
        public MovimientosInventarioFisicoAuditoriaDTO MovimientosInventarioFisico
        {
            get
            {
                return this._movimientosInventarioFisico;
            }
            set
            {
                this._movimientosInventarioFisico = value;
                RaisePropertyChange("MovimientosInventarioFisico");
            }
        }

        /// <summary>
        /// Propiedad CuentaInventario
        /// </summary>
        public CuentaInventarioDTO CuentaInventario
        {
            get
            {
                return this._cuentaInventario;
            }
            set
            {
                this._cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }

        /// <summary>
        /// Propiedad ArticuloServicio
        /// </summary>
        public ArticuloDTO ArticuloServicio
        {
            get
            {
                return this._articuloServicio;
            }
            set
            {
                this._articuloServicio = value;
                RaisePropertyChange("ArticuloServicio");
            }
        }

        /// <summary>
        /// Propiedad ConceptoEntradaSalida
        /// </summary>
        public ConceptoEntradaSalida ConceptoEntradaSalida
        {
            get
            {
                return this._conceptoEntradaSalida;
            }
            set
            {
                this._conceptoEntradaSalida = value;
                RaisePropertyChange("ConceptoEntradaSalida");
            }
        }

        /// <summary>
        /// Propiedad Orden
        /// </summary>
        public Int32 Orden
        {
            get
            {
                return this._orden;
            }
            set
            {
                this._orden = value;
                RaisePropertyChange("Orden");
            }
        }

        /// <summary>
        /// Propiedad ExistenciaSistema
        /// </summary>
        public Decimal ExistenciaSistema
        {
            get
            {
                return this._existenciaSistema;
            }
            set
            {
                this._existenciaSistema = value;
                RaisePropertyChange("ExistenciaSistema");
            }
        }

        /// <summary>
        /// Propiedad Costo
        /// </summary>
        public Decimal Costo
        {
            get
            {
                return this._costo;
            }
            set
            {
                this._costo = value;
                RaisePropertyChange("Costo");
            }
        }

        /// <summary>
        /// Propiedad NombreUnidad
        /// </summary>
        public String NombreUnidad
        {
            get
            {
                return this._nombreUnidad;
            }
            set
            {
                this._nombreUnidad = value;
                RaisePropertyChange("NombreUnidad");
            }
        }

        /// <summary>
        /// Propiedad ConteoFisico
        /// </summary>
        public Decimal ConteoFisico
        {
            get
            {
                return this._conteoFisico;
            }
            set
            {
                this._conteoFisico = value;
                RaisePropertyChange("ConteoFisico");
            }
        }

        /// <summary>
        /// Propiedad DiferenciaParcial
        /// </summary>
        public Decimal DiferenciaParcial
        {
            get
            {
                return this._diferenciaParcial;
            }
            set
            {
                this._diferenciaParcial = value;
                RaisePropertyChange("DiferenciaParcial");
            }
        }

        /// <summary>
        /// Propiedad PendienteporSurtir
        /// </summary>
        public Decimal PendienteporSurtir
        {
            get
            {
                return this._pendienteporSurtir;
            }
            set
            {
                this._pendienteporSurtir = value;
                RaisePropertyChange("PendienteporSurtir");
            }
        }

        /// <summary>
        /// Propiedad Diferencia
        /// </summary>
        public Decimal Diferencia
        {
            get
            {
                return this._diferencia;
            }
            set
            {
                this._diferencia = value;
                RaisePropertyChange("Diferencia");
            }
        }

        /// <summary>
        /// Propiedad CausadeDiferencia
        /// </summary>
        public CausadeDiferencia CausadeDiferencia
        {
            get
            {
                return this._causadeDiferencia;
            }
            set
            {
                this._causadeDiferencia = value;
                RaisePropertyChange("CausadeDiferencia");
            }
        }

        /// <summary>
        /// Propiedad FactorConversion
        /// </summary>
        public Decimal FactorConversion
        {
            get
            {
                return this._factorConversion;
            }
            set
            {
                this._factorConversion = value;
                RaisePropertyChange("FactorConversion");
            }
        }

        /// <summary>
        /// Propiedad ListaLotesdeInventario
        /// </summary>
        public ListaLotesdeInventario ListaLotesdeInventario
        {
            get
            {
                return this._listaLotesdeInventario;
            }
            set
            {
                this._listaLotesdeInventario = value;
            }
        }

        /// <summary>
        /// Propiedad ListaArticulosIdentificados
        /// </summary>
        public ListaArticuloIdentificado ListaArticulosIdentificados
        {
            get
            {
                return this._listaArticulosIdentificados;
            }
            set
            {
                this._listaArticulosIdentificados = value;
            }
        }

        /// <summary>
        /// Propiedad ListaInformacionAduanera
        /// </summary>
        public ListaInformacionAduanera ListaInformacionAduanera
        {
            get
            {
                return this._listaInformacionAduanera;
            }
            set
            {
                this._listaInformacionAduanera = value;
            }
        }

        /// <summary>
        /// Propiedad Usuario
        /// </summary>
        public UsuarioDTO Usuario
        {
            get
            {
                return this._usuario;
            }
            set
            {
                this._usuario = value;
                RaisePropertyChange("Usuario");
            }
        }

        /// <summary>
        /// Propiedad Fecha
        /// </summary>
        public DateTime Fecha
        {
            get
            {
                return this._fecha;
            }
            set
            {
                this._fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        /// <summary>
        /// Propiedad Hora
        /// </summary>
        public DateTime Hora
        {
            get
            {
                return this._hora;
            }
            set
            {
                this._hora = value;
                RaisePropertyChange("Hora");
            }
        }

        /// <summary>
        /// Propiedad Actualizado
        /// </summary>
        public Boolean Actualizado
        {
            get
            {
                return this._actualizado;
            }
            set
            {
                this._actualizado = value;
                RaisePropertyChange("Actualizado");
            }
        }

        /// <summary>
        /// Propiedad FechaCancelado
        /// </summary>
        public DateTime? FechaCancelado
        {
            get
            {
                return this._fechaCancelado;
            }
            set
            {
                this._fechaCancelado = value;
                RaisePropertyChange("FechaCancelado");
            }
        }

        /// <summary>
        /// Propiedad Conversion
        /// </summary>
        public String Conversion
        {
            get
            {
                return this._conversion;
            }
            set
            {
                this._conversion = value;
                RaisePropertyChange("Conversion");
            }
        }

        /// <summary>
        /// Formats with the current culture: group separators, at least one integer digit, two
        /// required and six optional decimals, and rounding beyond eight places. Under a culture
        /// with comma groups and a period decimal, 1234.5 becomes "1,234.50" and 0.123456789
        /// becomes "0.12345679". The ExistenciaSistema setter passes only "ExistenciaSistema" to
        /// RaisePropertyChange, not this property's name.
        /// </summary>
        public String ExistenciaSistemaRender
        {
            get
            {
                return _existenciaSistema.ToString("#,###,##0.00######");
            }
        }

        /// <summary>
        /// Always shows exactly two decimals, so 1234.567 becomes "1,234.57", and a negative cost
        /// gets a leading minus sign.
        /// </summary>
        public String CostoRender
        {
            get
            {
                return _costo.ToString("#,###,##0.00");
            }
        }

        /// <summary>
        /// Uses the same eight-decimal pattern as ExistenciaSistemaRender: a count of 12 shows as
        /// "12.00" and 0.5 as "0.50".
        /// </summary>
        public String ConteoFisicoRender
        {
            get
            {
                return _conteoFisico.ToString("#,###,##0.00######");
            }
        }

        /// <summary>
        /// Same pattern again; a zero amount shows as "0.00" because the last integer placeholder
        /// is a 0.
        /// </summary>
        public String PendientePorSurtirRender
        {
            get
            {
                return _pendienteporSurtir.ToString("#,###,##0.00######");
            }
        }

        /// <summary>
        /// Allows up to nine decimals, one more than the stock and count patterns, two of them
        /// always shown. For example, 0.0000000016 renders as "0.000000002" after rounding to nine
        /// places.
        /// </summary>
        public String DiferenciaParcialRender
        {
            get
            {
                return _diferenciaParcial.ToString("#,###,##0.00#######");
            }
        }

        /// <summary>
        /// Uses the nine-decimal pattern of DiferenciaParcialRender; a difference of -3 shows as
        /// "-3.00".
        /// </summary>
        public String DiferenciaRender
        {
            get
            {
                return _diferencia.ToString("#,###,##0.00#######");
            }
        }

        /// <summary>
        /// Returns the cause's Nombre only when a cause is set, its Id is not 0 and Diferencia is
        /// not 0; otherwise it returns an empty string. For example, a cause with Id 4 and
        /// Diferencia 0 gives "", while the same cause with Diferencia -2 gives its Nombre.
        /// </summary>
        public String CausadeDiferenciaRender
        {
            get
            {
                String _cadena = "";
                if (this.CausadeDiferencia != null && _causadeDiferencia.Id != 0 && _diferencia != 0)
                {
                    _cadena = _causadeDiferencia.Nombre;
                }

                return _cadena;
            }
        }
        
        
        

        #endregion


    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged when lines are added or removed, but not when
    /// a property of a line already in it changes.
    /// </summary>
    public class ListaMovimientosInventarioFisicoDetalleAuditoria : ObservableCollection<MovimientosInventarioFisicoDetalleAuditoria>
    {

        public ListaMovimientosInventarioFisicoDetalleAuditoria() : base() { }

    }
}
