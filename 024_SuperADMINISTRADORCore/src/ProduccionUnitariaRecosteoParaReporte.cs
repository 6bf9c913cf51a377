/*
 * Carries one flat report row: company, branch, period, cost figures, process data and one product
 * with its quantity, unit cost and amount, all in a single object. Most values are strings, so
 * dates, costs, kilos and the difference are formatted before they are set, and no arithmetic can
 * be done on them here. The three detail amounts are decimals, and nothing in the class derives
 * one from another.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ProduccionUnitariaRecosteoParaReporte
    {
        #region Atributos
        private string _empresaClaveNombre;
        private string _sucursalClaveNombre;
        /// <summary>
        /// Dates are kept as text, so no range check, ordering or time-zone handling applies;
        /// FechaDesde may be set later than FechaHasta without error.
        /// </summary>
        private string _fechaDesde;
        private string _fechaHasta;
        private string _mesNumeroNombre;
        /// <summary>
        /// The cost, count and kilo values down to Diferencia are strings. Diferencia is not
        /// computed here from CostoenContabilidad and CostoenProduccion, so a caller that changes
        /// one must update it too.
        /// </summary>
        private string _costoUnitario;
        private string _articulosProcesados;
        private string _kilosProducidos;
        private string _costoenContabilidad;
        private string _costoenProduccion;
        private string _acciondelRecosteo;
        private string _diferencia;
        private string _observaciones;
        private string _usuarioProcesa;
        private string _fechaHoraProceso;
        private string _claveProducto;
        private string _nombreProducto;
        /// <summary>
        /// Detail amounts are decimals, and TotalImporte is stored as given rather than
        /// recalculated: with Cantidad 3 and CostoUnitarioDetalle 2.50 it stays whatever the caller
        /// set instead of becoming 7.50.
        /// </summary>
        private decimal _cantidad;
        private decimal _costoUnitarioDetalle;
        private decimal _totalImporte;
        /// <summary>
        /// Filter text stored alongside the row data; the class never parses it.
        /// </summary>
        private string _cuentasInventariofiltro;
        #endregion

        /// <summary>
        /// Explicit empty constructor: every string starts null and every decimal 0, so report code
        /// reading an unfilled row sees those defaults.
        /// </summary>
        public ProduccionUnitariaRecosteoParaReporte() { }
        #region Propiedades


        public string EmpresaClaveNombre
        {
            get { return _empresaClaveNombre; }
            set { _empresaClaveNombre = value; }
        }
          public string SucursalClaveNombre
        {
            get { return _sucursalClaveNombre; }
            set { _sucursalClaveNombre = value; }
        }
        public string FechaDesde
        {
            get { return _fechaDesde; }
            set { _fechaDesde = value; }
        }
        public string FechaHasta
        {
            get { return _fechaHasta; }
            set { _fechaHasta = value; }
        }
        public string MesNumeroNombre
        {
            get { return _mesNumeroNombre; }
            set { _mesNumeroNombre = value; }
        }
        public string CostoUnitario
        {
            get { return _costoUnitario; }
            set { _costoUnitario = value; }
        }
        public string ArticulosProcesados
        {
            get { return _articulosProcesados; }
            set { _articulosProcesados = value; }
        }
        public string KilosProducidos
        {
            get { return _kilosProducidos; }
            set { _kilosProducidos = value; }
        }
        public string CostoenContabilidad
        {
            get { return _costoenContabilidad; }
            set { _costoenContabilidad = value; }
        }
        public string CostoenProduccion
        {
            get { return _costoenProduccion; }
            set { _costoenProduccion = value; }
        }
        public string AcciondelRecosteo
        {
            get { return _acciondelRecosteo; }
            set { _acciondelRecosteo = value; }
        }
        public string Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        public string UsuarioProcesa
        {
            get { return _usuarioProcesa; }
            set { _usuarioProcesa = value; }
        }
        public string FechaHoraProceso
        {
            get { return _fechaHoraProceso; }
            set { _fechaHoraProceso = value; }
        }
        public string ClaveProducto
        {
            get { return _claveProducto; }
            set { _claveProducto = value; }
        }
        public string NombreProducto
        {
            get { return _nombreProducto; }
            set { _nombreProducto = value; }
        }
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        public decimal CostoUnitarioDetalle
        {
            get { return _costoUnitarioDetalle; }
            set { _costoUnitarioDetalle = value; }
        }
        public decimal TotalImporte
        {
            get { return _totalImporte; }
            set { _totalImporte = value; }
        }
        public string CuentasInventariofiltro
        {
            get { return _cuentasInventariofiltro; }
            set { _cuentasInventariofiltro = value; }
        }
        

        #endregion
    }
}
