/*
 * Holds one fuel load control record. It covers company, branch, movement date, load type, tank or
 * vehicle, the preparing user, the purchase entry and supplier, quantities, meter readings, price
 * per liter, a closed flag and a list of consumption details. Every property is a [DataMember], so
 * the whole record, including Detalle, goes through DataContractSerializer. No balances are
 * computed here; SaldoAnterior, Acumulado, Suministrado and Existencia are all set by callers.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;

    [DataContract]
    public class ControldeCargasCombustibleDetalle
    {
        private Int64 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private DateTime _fechaMovto;
        private TipoCargaCombustible _tipodeCarga;
        private Vehiculo _tanqueDepositoVehiculo;
        private UsuarioDTO _usuarioElabora;
        private Int64 _idDocumentosComprasEmitidos;
        private Int64 _idDocumentosComprasEmitidosDetalle;
        private string _serieEntradaCompra;
        /// <summary>
        /// The folio is kept as Decimal, unlike the Int64 ids.
        /// </summary>
        private Decimal _folioEntradaCompra;
        private Proveedor _proveedor;
        private Decimal _cantidadCarga;
        private Decimal _saldoAnterior;
        /// <summary>
        /// This field backs the Acumulado property. DataContractSerializer uses the property name,
        /// so the field name never appears in serialized data.
        /// </summary>
        private Decimal _acumuladol;
        private Decimal _suministrado;
        private Decimal _existencia;
        private DateTime _fechaInicial;
        /// <summary>
        /// This is the only nullable date here, so null lets a record have no end date.
        /// FechaInicial always holds a value, which is MinValue when unset.
        /// </summary>
        private DateTime? _fechaFinal;
        private Decimal _marcadorInicial;
        private Decimal _marcadorFinal;
        /// <summary>
        /// Day, month and year are stored as separate longs next to FechaMovto, and nothing keeps
        /// them consistent with it.
        /// </summary>
        private long _dia;
        private long _mes;
        private long _anio;
        private Decimal _precioPorLitro;
        private bool _cerrada;

        /// <summary>
        /// The list is null until assigned. The constructor does not create it, so reading
        /// Detalle.Count on a new instance throws NullReferenceException.
        /// </summary>
        private IList<ConsumosCombustiblesDetalle> _detalle;

        /// <summary>
        /// DataContractSerializer does not run this constructor when deserializing, so any setup
        /// added here would not apply to received instances.
        /// </summary>
        public ControldeCargasCombustibleDetalle()
        {
        }
        
        [DataMember]
        public Int64 Id { get { return _id; } set { _id = value; } }

        [DataMember]
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }

        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }

        [DataMember]
        public DateTime FechaMovto { get { return _fechaMovto; } set { _fechaMovto = value; } }

        [DataMember]
        public TipoCargaCombustible TipodeCarga
        {
            get { return _tipodeCarga; }
            set { _tipodeCarga = value; }
        }

        [DataMember]
        public Vehiculo TanqueDepositoVehiculo { get { return _tanqueDepositoVehiculo; } set { _tanqueDepositoVehiculo = value; } }

        [DataMember]
        public UsuarioDTO UsuarioElabora { get { return _usuarioElabora; } set { _usuarioElabora = value; } }

        [DataMember]
        public Int64 IdDocumentosComprasEmitidos { get { return _idDocumentosComprasEmitidos; } set { _idDocumentosComprasEmitidos = value; } }

        [DataMember]
        public Int64 IdDocumentosComprasEmitidosDetalle { get { return _idDocumentosComprasEmitidosDetalle; } set { _idDocumentosComprasEmitidosDetalle = value; } }

        [DataMember]
        public string SerieEntradaCompra { get { return _serieEntradaCompra; } set { _serieEntradaCompra = value; } }

        [DataMember]
        public Decimal FolioEntradaCompra { get { return _folioEntradaCompra; } set { _folioEntradaCompra = value; } }

        [DataMember]
        public Proveedor Proveedor { get { return _proveedor; } set { _proveedor = value; } }

        [DataMember]
        public Decimal CantidadCarga { get { return _cantidadCarga; } set { _cantidadCarga = value; } }

        [DataMember]
        public Decimal SaldoAnterior { get { return _saldoAnterior; } set { _saldoAnterior = value; } }

        [DataMember]
        public Decimal Acumulado { get { return _acumuladol; } set { _acumuladol = value; } }

        [DataMember]
        public Decimal Suministrado { get { return _suministrado; } set { _suministrado = value; } }

        [DataMember]
        public Decimal Existencia { get { return _existencia; } set { _existencia = value; } }

        [DataMember]
        public DateTime FechaInicial { get { return _fechaInicial; } set { _fechaInicial = value; } }

        [DataMember]
        public DateTime? FechaFinal { get { return _fechaFinal; } set { _fechaFinal = value; } }

        [DataMember]
        public Decimal MarcadorInicial { get { return _marcadorInicial; } set { _marcadorInicial = value; } }

        [DataMember]
        public Decimal MarcadorFinal { get { return _marcadorFinal; } set { _marcadorFinal = value; } }

        [DataMember]
        public long Dia { get { return _dia; } set { _dia = value; } }

        [DataMember]
        public long Mes { get { return _mes; } set { _mes = value; } }

        [DataMember]
        public long Anio { get { return _anio; } set { _anio = value; } }

        [DataMember]
        public Decimal PrecioPorLitro { get { return _precioPorLitro; } set { _precioPorLitro = value; } }

        [DataMember]
        public bool Cerrada { get { return _cerrada; } set { _cerrada = value; } }

        [DataMember]
        public IList<ConsumosCombustiblesDetalle> Detalle { get { return _detalle; } set { _detalle = value; } }
    }

    /// <summary>
    /// ObservableCollection raises change events, so bound lists update when records are added or
    /// removed.
    /// </summary>
    public class ListaControldeCargasCombustibleDetalle : ObservableCollection<ControldeCargasCombustibleDetalle>
    {
    }
}
