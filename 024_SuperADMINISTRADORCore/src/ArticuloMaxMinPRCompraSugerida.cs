/*
 * Carries, for one article in one company and branch, the figures of a minimum and maximum
 * inventory calculation over a period. These are sales totals and statistics, purchase
 * delivery-day statistics, stock statistics, then safety stock, minimum, maximum, reorder point,
 * current stock and a quantity to buy. The class has no logic of its own: each property only reads
 * or writes its private field, and every value comes from the code that fills the object. Members
 * marked DataMember cross DataContractSerializer boundaries. The category, supplier, print-line
 * and article id, key, name and unit properties stay local to the instance.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Opt-in contract: properties without DataMember are neither written nor read by
    /// DataContractSerializer. After a round trip they therefore hold their default value, 0 or
    /// null.
    /// </summary>
    [DataContract]
    public class ArticuloMaxMinPRCompraSugerida
    {
        /// <summary>
        /// Id is a 64-bit integer, while the company, branch and article ids are 32-bit.
        /// </summary>
        private Int64 _id;
        /// <summary>
        /// Ids and DTO references are stored separately. Setting Empresa does not update IdEmpresa,
        /// or the reverse, so callers must keep each pair consistent; the same holds for Sucursal
        /// and IdSucursal.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventarioDTO _cuentaInventario;
        private int _categoriaClave;
        private string _categoriaNombre;
        private int _ProveedorClave;
        private string _ProveedorNombre;
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        /// <summary>
        /// Articulo and _idArticulo are independent. Only the reference is serialized, so a
        /// receiver that reads IdArticulo gets 0 unless it copies the value from Articulo.
        /// </summary>
        private ArticuloDTO _articulo;
        private int _idArticulo;
        private string _articuloClave;
        private string _articuloNombre;
        private string _unidadMedida1;
        private int _tipoCalculo;
        private int _periodo;
        private int _diasPeriodo;
        /// <summary>
        /// Non-nullable DateTime: an unset calculation date reads as DateTime.MinValue and is
        /// serialized as such.
        /// </summary>
        private DateTime _fechadeCalculo;
        private decimal _ventaTotalCantidadPeriodo;
        private decimal _ventaTotalCostoPeriodo;
        private decimal _ventaPromedioPeriodo;
        private decimal _ventaMaximaPeriodo;
        private decimal _ventaMinimaPeriodo;
        private decimal _ventaDesviacionEstandarPeriodo;
        private decimal _compraDiasdeEntregaPromedioPeriodo;
        /// <summary>
        /// Some fields lack the underscore prefix. Each still backs exactly one property, and the
        /// contract name comes from the property, so renaming a field does not change the
        /// serialized shape.
        /// </summary>
        private decimal compraDiasdeEntregaMaximaPeriodo;
        private decimal _compraDiasdeEntregaMinimaPeriodo;
        private decimal _compraDiasdeEntregaDesvEstandarPeriodo;
        private int compraDiasdeEntregaDentrodelRango;
        private decimal _compraPorcentajedeConfiabilidad;
        private decimal compraFactorNsc;
        private decimal _existenciaPromedioCantidadPeriodo;
        private decimal _existenciaPromedioCostoPeriodo;
        private decimal _existenciaInicialCostoPeriodo;
        private decimal _existenciaFinalCostoPeriodo;
        private decimal _existenciaPromedioIniFinCostoPeriodo;
        private decimal _existenciaMaximaPeriodo;
        private decimal _existenciaMinimaPeriodo;
        private decimal _existenciaDesvEstandarPeriodo;
        private decimal _minimodeSeguridad;
        private decimal _minimodeInventarios;
        private decimal _maximodeInventarios;
        private decimal _puntodeReOrden;
        private decimal _existencia;
        private decimal cantidadAComprar;

        #region Propiedades
        [DataMember]
        public Int64 Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [DataMember]
        public int IdEmpresa
        {
            get { return this._idEmpresa; }
            set { this._idEmpresa = value; }
        }

        [DataMember]
        public int IdSucursal
        {
            get { return this._idSucursal; }
            set { this._idSucursal = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return this._empresa; }
            set { this._empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return this._sucursal; }
            set { this._sucursal = value; }
        }

        [DataMember]
        public CuentaInventarioDTO CuentaInventario
        {
            get { return this._cuentaInventario; }
            set { this._cuentaInventario = value; }
        }




        /// <summary>
        /// No DataMember from here through UnidadMedida1: these keys and texts are filled and read
        /// locally and are not part of the data contract.
        /// </summary>
        public int CategoriaClave
        {
            get { return this._categoriaClave; }
            set { this._categoriaClave = value; }
        }

        public string CategoriaNombre
        {
            get { return this._categoriaNombre; }
            set { this._categoriaNombre = value; }
        }

        public int ProveedorClave
        {
            get { return this._ProveedorClave; }
            set { this._ProveedorClave = value; }
        }

        public string ProveedorNombre
        {
            get { return this._ProveedorNombre; }
            set { this._ProveedorNombre = value; }
        }

        public string LineaImpresion
        {
            get { return this._lineaImpresion; }
            set { this._lineaImpresion = value; }
        }

        public string LineaImpresionNombre
        {
            get { return this._lineaImpresionNombre; }
            set { this._lineaImpresionNombre = value; }
        }

        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return this._articulo; }
            set { this._articulo = value; }
        }

        /// <summary>
        /// Holds the article id separately from Articulo; nothing here copies one into the other.
        /// </summary>
        public int IdArticulo
        {
            get { return this._idArticulo; }
            set { this._idArticulo = value; }
        }

        public string ArticuloClave
        {
            get { return this._articuloClave; }
            set { this._articuloClave = value; }
        }

        public string ArticuloNombre
        {
            get { return this._articuloNombre; }
            set { this._articuloNombre = value; }
        }

        public string UnidadMedida1
        {
            get { return this._unidadMedida1; }
            set { this._unidadMedida1 = value; }
        }



        /// <summary>
        /// TipoCalculo, Periodo and DiasPeriodo are stored as given. No range, and no relation
        /// between period and day count, is checked here.
        /// </summary>
        [DataMember]
        public int TipoCalculo
        {
            get { return this._tipoCalculo; }
            set { this._tipoCalculo = value; }
        }

        [DataMember]
        public int Periodo
        {
            get { return this._periodo; }
            set { this._periodo = value; }
        }

        [DataMember]
        public int DiasPeriodo
        {
            get { return this._diasPeriodo; }
            set { this._diasPeriodo = value; }
        }
        
        [DataMember]
        public DateTime FechadeCalculo
        {
            get { return this._fechadeCalculo; }
            set { this._fechadeCalculo = value; }
        }
        
        /// <summary>
        /// Sales figures for the period: total quantity, total cost, mean, maximum, minimum and
        /// standard deviation. All are stored values and none is recomputed from the others, so
        /// changing one leaves the rest as they were.
        /// </summary>
        [DataMember]
        public decimal VentaTotalCantidadPeriodo
        {
            get { return this._ventaTotalCantidadPeriodo; }
            set { this._ventaTotalCantidadPeriodo = value; }
        }
        
        [DataMember]
        public decimal VentaTotalCostoPeriodo
        {
            get { return this._ventaTotalCostoPeriodo; }
            set { this._ventaTotalCostoPeriodo = value; }
        }
        
        [DataMember]
        public decimal VentaPromedioPeriodo
        {
            get { return this._ventaPromedioPeriodo; }
            set { this._ventaPromedioPeriodo = value; }
        }
        
        [DataMember]
        public decimal VentaMaximaPeriodo
        {
            get { return this._ventaMaximaPeriodo; }
            set { this._ventaMaximaPeriodo = value; }
        }
        
        [DataMember]
        public decimal VentaMinimaPeriodo
        {
            get { return this._ventaMinimaPeriodo; }
            set { this._ventaMinimaPeriodo = value; }
        }
        
        /// <summary>
        /// The contract name is VentaDesvEstandarPeriodo, taken from the property and not from the
        /// field _ventaDesviacionEstandarPeriodo.
        /// </summary>
        [DataMember]
        public decimal VentaDesvEstandarPeriodo
        {
            get { return this._ventaDesviacionEstandarPeriodo; }
            set { this._ventaDesviacionEstandarPeriodo = value; }
        }
        
        /// <summary>
        /// Delivery-day statistics for purchases in the period, stored like the sales figures: each
        /// value stands alone and is not derived here.
        /// </summary>
        [DataMember]
        public decimal CompraDiasdeEntregaPromedioPeriodo
        {
            get { return this._compraDiasdeEntregaPromedioPeriodo; }
            set { this._compraDiasdeEntregaPromedioPeriodo = value; }
        }
        
        [DataMember]
        public decimal CompraDiasdeEntregaMaximaPeriodo
        {
            get { return this.compraDiasdeEntregaMaximaPeriodo; }
            set { this.compraDiasdeEntregaMaximaPeriodo = value; }
        }
        
        [DataMember]
        public decimal CompraDiasdeEntregaMinimaPeriodo
        {
            get { return this._compraDiasdeEntregaMinimaPeriodo; }
            set { this._compraDiasdeEntregaMinimaPeriodo = value; }
        }
        
        [DataMember]
        public decimal CompraDiasdeEntregaDesvEstandarPeriodo
        {
            get { return this._compraDiasdeEntregaDesvEstandarPeriodo; }
            set { this._compraDiasdeEntregaDesvEstandarPeriodo = value; }
        }
        
        /// <summary>
        /// The only int among the purchase figures; the neighbouring delivery and reliability
        /// values are decimal.
        /// </summary>
        [DataMember]
        public int CompraDiasdeEntregaDentrodelRango
        {
            get { return this.compraDiasdeEntregaDentrodelRango; }
            set { this.compraDiasdeEntregaDentrodelRango = value; }
        }
        
        [DataMember]
        public decimal CompraPorcentajedeConfiabilidad
        {
            get { return this._compraPorcentajedeConfiabilidad; }
            set { this._compraPorcentajedeConfiabilidad = value; }
        }
        
        [DataMember]
        public decimal CompraFactorNsc
        {
            get { return this.compraFactorNsc; }
            set { this.compraFactorNsc = value; }
        }
        
        /// <summary>
        /// Stock statistics for the period, in quantity and in cost. Each is set independently by
        /// the caller.
        /// </summary>
        [DataMember]
        public decimal ExistenciaPromedioCantidadPeriodo
        {
            get { return this._existenciaPromedioCantidadPeriodo; }
            set { this._existenciaPromedioCantidadPeriodo = value; }
        }
        
        [DataMember]
        public decimal ExistenciaPromedioCostoPeriodo
        {
            get { return this._existenciaPromedioCostoPeriodo; }
            set { this._existenciaPromedioCostoPeriodo = value; }
        }
        
        [DataMember]
        public decimal ExistenciaInicialCostoPeriodo
        {
            get { return this._existenciaInicialCostoPeriodo; }
            set { this._existenciaInicialCostoPeriodo = value; }
        }
        
        [DataMember]
        public decimal ExistenciaFinalCostoPeriodo
        {
            get { return this._existenciaFinalCostoPeriodo; }
            set { this._existenciaFinalCostoPeriodo = value; }
        }
        
        /// <summary>
        /// Stored on its own and not computed here from ExistenciaInicialCostoPeriodo and
        /// ExistenciaFinalCostoPeriodo, so it can disagree with them if only those are changed.
        /// </summary>
        [DataMember]
        public decimal ExistenciaPromedioIniFinCostoPeriodo
        {
            get { return this._existenciaPromedioIniFinCostoPeriodo; }
            set { this._existenciaPromedioIniFinCostoPeriodo = value; }
        }
        
        [DataMember]
        public decimal ExistenciaMaximaPeriodo
        {
            get { return this._existenciaMaximaPeriodo; }
            set { this._existenciaMaximaPeriodo = value; }
        }
        
        [DataMember]
        public decimal ExistenciaMinimaPeriodo
        {
            get { return this._existenciaMinimaPeriodo; }
            set { this._existenciaMinimaPeriodo = value; }
        }
        
        [DataMember]
        public decimal ExistenciaDesvEstandarPeriodo
        {
            get { return this._existenciaDesvEstandarPeriodo; }
            set { this._existenciaDesvEstandarPeriodo = value; }
        }
        
        /// <summary>
        /// Results of the calculation, kept as plain decimals. This class enforces no order between
        /// them, such as minimum not exceeding reorder point or maximum.
        /// </summary>
        [DataMember]
        public decimal MinimodeSeguridad
        {
            get { return this._minimodeSeguridad; }
            set { this._minimodeSeguridad = value; }
        }
        
        [DataMember]
        public decimal MinimodeInventarios
        {
            get { return this._minimodeInventarios; }
            set { this._minimodeInventarios = value; }
        }
        
        [DataMember]
        public decimal MaximodeInventarios
        {
            get { return this._maximodeInventarios; }
            set { this._maximodeInventarios = value; }
        }
        
        [DataMember]
        public decimal PuntodeReOrden
        {
            get { return this._puntodeReOrden; }
            set { this._puntodeReOrden = value; }
        }
        
        /// <summary>
        /// Existencia and CantidadAComprar are stored as supplied. CantidadAComprar is not derived
        /// from Existencia or the limits inside this class.
        /// </summary>
        [DataMember]
        public decimal Existencia
        {
            get { return this._existencia; }
            set { this._existencia = value; }
        }
        
        [DataMember]
        public decimal CantidadAComprar
        {
            get { return this.cantidadAComprar; }
            set { this.cantidadAComprar = value; }
        }
        #endregion

    }
}
