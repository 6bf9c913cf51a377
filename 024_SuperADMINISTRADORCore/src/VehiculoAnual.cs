

/*
 * Holds one vehicle's monthly amounts for a year within a company and branch, along with stored
 * vehicle and branch totals and an order value. Besides the twelve stored months, it exposes a
 * yearly sum and running year-to-date sums that are recomputed from the month properties on every
 * read. Changing a month therefore changes every later cumulative value at once.
 */
namespace SuperADMINISTRADOR.Core
{
    public class VehiculoAnual
    {
        #region Miembros
        private int _id;
        /// <summary>
        /// Orden is a plain int kept for the caller; nothing in this class sorts by it.
        /// </summary>
        private int _orden;
        private string _empresaClave;
        /// <summary>
        /// TotalSucursal and TotalVehiculo are stored as assigned and neither is computed from the
        /// months, so they can differ from General.
        /// </summary>
        private decimal _totalSucursal;
        private string _sucursalClave;
        private string _empresaNombre;
        private string _sucursalNombre;
        private string _claveVehiculo;
        private string _nombreVehiculo;
        private string _tipoDetalle;
        private decimal _totalVehiculo;
        private decimal _enero;
        private decimal _febrero;
        private decimal _marzo;
        private decimal _abril;
        private decimal _mayo;
        private decimal _junio;
        private decimal _julio;
        private decimal _agosto;
        private decimal _septiembre;
        private decimal _octubre;
        private decimal _noviembre;
        private decimal _diciembre;
        #endregion


        #region Propiedades
        public int Id { get { return _id; } set { _id = value; } }
        public int Orden { get { return _orden; } set { _orden = value; } }
        public string EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        public decimal TotalSucursal { get { return _totalSucursal; } set { _totalSucursal = value; } }
        public string SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }
        public string SucursalNombre { get { return _sucursalNombre; } set { _sucursalNombre = value; } }
        public string ClaveVehiculo { get { return _claveVehiculo; } set { _claveVehiculo = value; } }
        public string NombreVehiculo { get { return _nombreVehiculo; } set { _nombreVehiculo = value; } }
        public string TipoDetalle { get { return _tipoDetalle; } set { _tipoDetalle = value; } }
        public decimal TotalVehiculo { get { return _totalVehiculo; } set { _totalVehiculo = value; } }
        public decimal Enero { get { return _enero; } set { _enero = value; } }
        public decimal Febrero { get { return _febrero; } set { _febrero = value; } }
        public decimal Marzo { get { return _marzo; } set { _marzo = value; } }
        public decimal Abril { get { return _abril; } set { _abril = value; } }
        public decimal Mayo { get { return _mayo; } set { _mayo = value; } }
        public decimal Junio { get { return _junio; } set { _junio = value; } }
        public decimal Julio { get { return _julio; } set { _julio = value; } }
        public decimal Agosto { get { return _agosto; } set { _agosto = value; } }
        public decimal Septiembre { get { return _septiembre; } set { _septiembre = value; } }
        public decimal Octubre { get { return _octubre; } set { _octubre = value; } }
        public decimal Noviembre { get { return _noviembre; } set { _noviembre = value; } }
        public decimal Diciembre { get { return _diciembre; } set { _diciembre = value; } }
        /// <summary>
        /// Sums all twelve months each time it is read, and unset months count as zero.
        /// </summary>
        public decimal General { get { return Enero + Febrero + Marzo + Abril + Mayo + Junio + Julio + Agosto + Septiembre + Octubre + Noviembre + Diciembre; } }
        /// <summary>
        /// Running totals: each A-property adds its month to the previous one. With Enero 100,
        /// Febrero 50 and Marzo 25, AFebrero is 150 and AMarzo is 175. There is no AEnero, because
        /// Enero alone already covers January.
        /// </summary>
        public decimal AFebrero { get { return Enero + Febrero; } }
        public decimal AMarzo { get { return AFebrero + Marzo; } }
        public decimal AAbril { get { return AMarzo + Abril; } }
        public decimal AMayo { get { return AAbril + Mayo; } }
        public decimal AJunio { get { return AMayo + Junio; } }
        public decimal AJulio { get { return AJunio + Julio; } }
        public decimal AAgosto { get { return AJulio + Agosto; } }
        public decimal ASeptiembre { get { return AAgosto + Septiembre; } }
        public decimal AOctubre { get { return ASeptiembre + Octubre; } }
        public decimal ANoviembre { get { return AOctubre + Noviembre; } }
        /// <summary>
        /// Reading ADiciembre walks the whole chain of getters back to AFebrero, and the result
        /// always equals General.
        /// </summary>
        public decimal ADiciembre { get { return ANoviembre + Diciembre; } }
         #endregion
    }
}
