/*
 * Row of a yearly sales report per seller, identified by company, branch, seller and category,
 * with one decimal per month from Enero to Diciembre. General and the accumulated properties have
 * no setter and are computed on every read from the monthly values. TotalVendedor and
 * TotalSucursal are stored separately and are not checked against those sums. The company and
 * branch keys are strings here, unlike the int keys used by other classes in this namespace.
 */
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class VentaVendedorAnual
    {
        #region Atributos
        private int _id;

        /// <summary>
        /// Plain int stored as given, and this class neither sorts by it nor checks it for
        /// duplicates.
        /// </summary>
        private int _orden;

        private string _empresaClave;

        /// <summary>
        /// Like TotalVendedor, this is a stored total that is never derived from the monthly
        /// fields. It can differ from General unless the caller keeps them aligned.
        /// </summary>
        private decimal _totalSucursal;

        private string _sucursalClave;

        private string _empresaNombre;

        private string _sucursalNombre;
        private string _claveVendedor;
        private string _nombreVendedor;
        private string _nombreCategoria;
        private decimal _totalVendedor;
        
        /// <summary>
        /// The twelve monthly amounts default to 0, so any month never assigned counts as zero in
        /// General and in every accumulated total.
        /// </summary>
        private decimal _enero;
        private decimal  _febrero;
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

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        public string EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public decimal TotalSucursal
        {
            get { return _totalSucursal; }
            set { _totalSucursal = value; }
        }

        public string SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public string ClaveVendedor
        {
            get { return _claveVendedor; }
            set { _claveVendedor = value; }
        }

        public string NombreVendedor
        {
            get { return _nombreVendedor; }
            set { _nombreVendedor = value; }
        }

        public string NombreCategoria
        {
            get { return _nombreCategoria; }
            set { _nombreCategoria = value; }
        }

        public decimal TotalVendedor
        {
            get { return _totalVendedor; }
            set { _totalVendedor = value; }
        }

        public decimal Enero
        {
            get { return _enero; }
            set { _enero = value; }
        }

        public decimal Febrero
        {
            get { return _febrero; }
            set { _febrero = value; }
        }

        public decimal Marzo
        {
            get { return _marzo; }
            set { _marzo = value; }
        }

        public decimal Abril
        {
            get { return _abril; }
            set { _abril = value; }
        }

        public decimal Mayo
        {
            get { return _mayo; }
            set { _mayo = value; }
        }

        public decimal Junio
        {
            get { return _junio; }
            set { _junio = value; }
        }

        public decimal Julio
        {
            get { return _julio; }
            set { _julio = value; }
        }

        public decimal Agosto
        {
            get { return _agosto; }
            set { _agosto = value; }
        }

        public decimal Septiembre
        {
            get { return _septiembre; }
            set { _septiembre = value; }
        }

        public decimal Octubre
        {
            get { return _octubre; }
            set { _octubre = value; }
        }

        public decimal Noviembre
        {
            get { return _noviembre; }
            set { _noviembre = value; }
        }

        public decimal Diciembre
        {
            get { return _diciembre; }
            set { _diciembre = value; }
        }


        /// <summary>
        /// Sum of all twelve months, recomputed on each read. With Enero 100, Febrero 50 and every
        /// other month 0, it returns 150. It equals ANoviembre + Diciembre, and the chain below
        /// defines no December property.
        /// </summary>
        public decimal General
        {
            get { return Enero + Febrero + Marzo + Abril + Mayo + Junio + Julio + Agosto + Septiembre + Octubre + Noviembre + Diciembre; }
        }
        //Acumulados
        public decimal AFebrero { get { return Enero + Febrero; } }
        /// <summary>
        /// Each running total builds on the previous one, starting from AFebrero = Enero + Febrero.
        /// With Enero 100, Febrero 50 and Marzo 25, AFebrero is 150 and AMarzo is 175. Nothing is
        /// cached, so every read walks the chain back to January, and ANoviembre evaluates all the
        /// earlier accumulated getters.
        /// </summary>
        public decimal AMarzo { get { return AFebrero + Marzo; } }
        public decimal AAbril { get { return AMarzo + Abril; } }
        public decimal AMayo { get { return AAbril + Mayo; } }
        public decimal AJunio { get { return AMayo + Junio; } }
        public decimal AJulio { get { return AJunio + Julio; } }
        public decimal AAgosto { get { return AJulio + Agosto; } }
        public decimal ASeptiembre { get { return AAgosto + Septiembre; } }
        public decimal AOctubre { get { return ASeptiembre + Octubre; } }
        public decimal ANoviembre { get { return AOctubre + Noviembre; } }
        #endregion
    }
}
