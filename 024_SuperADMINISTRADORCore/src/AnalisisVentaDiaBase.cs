/*
 * Holds one row of a daily sales analysis as a flat set of properties: keys and display names for
 * empresa, sucursal, moneda, grupo, linea and vendedor, then decimal amounts, percentages,
 * averages, a forecast and budget figures. Every property is a plain get/set over its own private
 * field, with no validation, no derived values and no defaults beyond the type's zero or null, so
 * each figure is exactly what the code filling the row stores. As a data contract, only members
 * marked DataMember travel through DataContractSerializer; the grupo-tipo and vendedor members
 * carry no such mark and exist only on the local object.
 */
namespace SuperADMINISTRADOR.Core {
    [System.Runtime.Serialization.DataContractAttribute]
    public class AnalisisVentaDiaBase {
        /// <summary>
        /// Serialized like the other int members; it reads 0 when never set, so 0 cannot be told
        /// apart from an unassigned value here.
        /// </summary>
        private int _pagoA;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PagoA {
            get { return _pagoA; }
            set { _pagoA = value; }
        }

        /// <summary>
        /// Each entity is described by three values kept side by side, an Id, a Clave and a Nombre;
        /// nothing here keeps them consistent, so code that changes one must set the others itself.
        /// </summary>
        private int _empresaId;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EmpresaId {
            get { return _empresaId; }
            set { _empresaId = value; }
        }
        private int _empresaClave;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EmpresaClave {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        private string _empresaNombre;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmpresaNombre {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        
        /// <summary>
        /// Same Id/Clave/Nombre pattern as the empresa members, and all three are serialized.
        /// </summary>
        private int _sucursalId;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SucursalId {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }
        private int _sucursalClave;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SucursalClave {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        private string _sucursalNombre;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SucursalNombre {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        /// <summary>
        /// The moneda group adds MonedaTipo to the usual triplet; the string members start as null
        /// rather than empty, so code reading them must cope with null.
        /// </summary>
        private int _monedaId;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MonedaId {
            get { return _monedaId; }
            set { _monedaId = value; }
        }
        private int _monedaClave;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MonedaClave {
            get { return _monedaClave; }
            set { _monedaClave = value; }
        }
        private string _monedaNombre;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MonedaNombre {
            get { return _monedaNombre; }
            set { _monedaNombre = value; }
        }
        private string _monedaTipo;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MonedaTipo {
            get { return _monedaTipo; }
            set { _monedaTipo = value; }
        }

        /// <summary>
        /// Grupo members come in two halves: GrupoId, GrupoClave and GrupoNombre are serialized,
        /// but the group-type members below are not.
        /// </summary>
        private int _grupoId;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GrupoId {
            get { return _grupoId; }
            set { _grupoId = value; }
        }
        private int _grupoClave;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GrupoClave {
            get { return _grupoClave; }
            set { _grupoClave = value; }
        }
        private string _grupoNombre;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GrupoNombre {
            get {
                return _grupoNombre; 
            }
            set { _grupoNombre = value; }
        }
        /// <summary>
        /// No DataMember here or on the next four properties, so GrupoTipoId, GrupoTipoClave,
        /// GrupoTipoNombre, GrupoMostrarDetalle and GrupoTipoOrden come back as 0, null or false on
        /// any copy rebuilt by DataContractSerializer; they hold values only on the object that was
        /// filled locally.
        /// </summary>
        private int _grupoTipoId;
        public int GrupoTipoId {
            get { return _grupoTipoId; }
            set { _grupoTipoId = value; }
        }
        private int _grupoTipoClave;
        public int GrupoTipoClave {
            get { return _grupoTipoClave; }
            set { _grupoTipoClave = value; }
        }
        private string _grupoTipoNombre;
        public string GrupoTipoNombre {
            get { return _grupoTipoNombre; }
            set { _grupoTipoNombre = value; }
        }
        /// <summary>
        /// Starts as false, which is also the value every deserialized copy gets, since this flag
        /// is not part of the contract.
        /// </summary>
        private bool _grupoMostrarDetalle;
        public bool GrupoMostrarDetalle {
            get {
                return _grupoMostrarDetalle; 
            }
            set { _grupoMostrarDetalle = value; }
        }
        /// <summary>
        /// An int sort key; nothing in this class sorts, so ordering by it is left to the caller.
        /// </summary>
        private int _grupoTipoOrden;
        public int GrupoTipoOrden {
            get { return _grupoTipoOrden; }
            set { _grupoTipoOrden = value; }
        }

        /// <summary>
        /// Linea identification, serialized, following the same Id/Clave/Nombre triplet.
        /// </summary>
        private int _lineaId;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LineaId {
            get { return _lineaId; }
            set { _lineaId = value; }
        }
        private int _lineaClave;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LineaClave {
            get { return _lineaClave; }
            set { _lineaClave = value; }
        }
        private string _lineaNombre;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LineaNombre  {
            get { return _lineaNombre; }
            set { _lineaNombre = value; }
        }

        /// <summary>
        /// The amount fields from here on are decimal, so sums and percentages stored in them keep
        /// exact base-10 values; none is computed from another inside this class.
        /// </summary>
        private decimal _saldoAnterior;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SaldoAnterior {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }
        private decimal _ventas;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Ventas {
            get { return _ventas; }
            set { _ventas = value; }
        }
        private decimal _devoluciones;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Devoluciones {
            get { return _devoluciones; }
            set { _devoluciones = value; }
        }
        /// <summary>
        /// VentaNeta is stored, not derived: setting Ventas or Devoluciones later leaves it
        /// unchanged, so callers that edit those must rewrite it too.
        /// </summary>
        private decimal _ventaNeta;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal VentaNeta {
            get { return _ventaNeta; }
            set { _ventaNeta = value; }
        }
        private decimal _saldoFinal;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SaldoFinal {
            get { return _saldoFinal; }
            set { _saldoFinal = value; }
        }
        /// <summary>
        /// Stored as given; the class does not fix whether a percentage is a fraction or on a 0 to
        /// 100 scale, so readers must follow whatever the filling code uses.
        /// </summary>
        private decimal _porcentajeVenta;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PorcentajeVenta {
            get { return _porcentajeVenta; }
            set { _porcentajeVenta = value; }
        }

        /// <summary>
        /// The vendedor members, like the grupo-tipo ones, have no DataMember and are dropped when
        /// the row is serialized.
        /// </summary>
        private int _vendedorId;
        public int VendedorId {
            get { return _vendedorId; }
            set { _vendedorId = value; }
        }
        private int _vendedorClave;
        public int VendedorClave {
            get { return _vendedorClave; }
            set { _vendedorClave = value; }
        }
        private string _vendedorNombre;
        public string VendedorNombre {
            get { 
                return _vendedorNombre; 
            }
            set { _vendedorNombre = value; }
        }

        /// <summary>
        /// Serialized alongside PorcentajeVenta; the two are independent stored values with no link
        /// enforced between them.
        /// </summary>
        private decimal _porcentajeGlobal;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PorcentajeGlobal {
            get { return _porcentajeGlobal; }
            set { _porcentajeGlobal = value; }
        }
        
        /// <summary>
        /// PromedioVentaDiaria and PromedioVentaDiariaSI are separate fields; neither is recomputed
        /// when the other changes.
        /// </summary>
        private decimal _promedioVentaDiaria;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PromedioVentaDiaria {
            get { return _promedioVentaDiaria; }
            set { _promedioVentaDiaria = value; }
        }
        private decimal _promedioVentaDiariaSI;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PromedioVentaDiariaSI {
            get { return _promedioVentaDiariaSI; }
            set { _promedioVentaDiariaSI = value; }
        }
        /// <summary>
        /// Only a holder for the forecast figure; no projection logic lives here.
        /// </summary>
        private decimal _pronosticoMes;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PronosticoMes {
            get { return _pronosticoMes; }
            set { _pronosticoMes = value; }
        }

        /// <summary>
        /// The SI-suffixed members from here form their own group of daily, accumulated and
        /// percentage figures, each stored independently.
        /// </summary>
        private decimal _ventaDiariaSI;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal VentaDiariaSI {
            get { return _ventaDiariaSI; }
            set { _ventaDiariaSI = value; }
        }
        private decimal _porcentajeVentaDiariaSI;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PorcentajeVentaDiariaSI {
            get { return _porcentajeVentaDiariaSI; }
            set { _porcentajeVentaDiariaSI = value; }
        }
        private decimal _ventaAcumuladaSI;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal VentaAcumuladaSI {
            get { return _ventaAcumuladaSI; }
            set { _ventaAcumuladaSI = value; }
        }
        private decimal _porcentajeVentaSI;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PorcentajeVentaSI {
            get { return _porcentajeVentaSI; }
            set { _porcentajeVentaSI = value; }
        }
        private decimal _porcentajeVentaAcumuladaSI;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PorcentajeVentaAcumuladaSI {
            get { return _porcentajeVentaAcumuladaSI; }
            set { _porcentajeVentaAcumuladaSI = value; }
        }

        /// <summary>
        /// Presupuesto, Diferencia, PresupuestoAlDia and DiferenciaVsPresupuesto are four separate
        /// stored values; Diferencia is not recalculated when Presupuesto or the sales amounts
        /// change.
        /// </summary>
        private decimal _presupuesto;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Presupuesto {
            get { return _presupuesto; }
            set { _presupuesto = value; }
        }
        private decimal _diferencia;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Diferencia {
            get { return _diferencia; }
            set { _diferencia = value; }
        }
        private decimal _presupuestoAlDia;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PresupuestoAlDia {
            get { return _presupuestoAlDia; }
            set { _presupuestoAlDia = value; }
        }
        /// <summary>
        /// Last member of the contract; any new serialized figure needs its own DataMember
        /// attribute to be sent.
        /// </summary>
        private decimal _diferenciaVsPresupuesto;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DiferenciaVsPresupuesto {
            get { return _diferenciaVsPresupuesto; }
            set { _diferenciaVsPresupuesto = value; }
        }
    }
}
