/*
 * Summarizes inventory movements for one concept: company, branch, inventory account, entry/exit
 * concept and article, with a movement type and with quantities and amounts split into entries and
 * exits. The stored members are data members. The read-only helpers after them derive key text and
 * a net quantity on each read; they are not data members, so they are never serialized. Each key
 * helper returns an empty string when its referenced object is null, so readers get text rather
 * than a null reference exception.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class KardexPorConcepto
    {
        #region Atributos

        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Uses the full CuentaInventario type, while the article is held as an ArticuloDTO.
        /// </summary>
        private CuentaInventario _cuentaInventario;
        private ConceptoEntradaSalida _conceptoES;
        private ArticuloDTO _articuloServicio;
        private string _tipoMovimiento;
        /// <summary>
        /// Cantidad and Importe are stored apart from their entry and exit splits. Nothing here
        /// sums CantidadEntrada and CantidadSalida into Cantidad, or the importe splits into
        /// Importe.
        /// </summary>
        private decimal _cantidad;
        private decimal _cantidadEntrada;
        private decimal _cantidadSalida;
        private decimal _importe;
        private decimal _importeEntrada;
        /// <summary>
        /// Despite the double underscore, this is the field behind ImporteSalida.
        /// </summary>
        private decimal __importeSalida;
        
        #endregion

        #region Constructores

        public KardexPorConcepto()
        { 
        
        }

        #endregion

        #region Propiedades

        [DataMember()]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember()]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember()]
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        [DataMember()]
        public ConceptoEntradaSalida ConceptoES
        {
            get { return _conceptoES; }
            set { _conceptoES = value; }
        }

        [DataMember()]
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }

        [DataMember()]
        public string TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; }
        }

        [DataMember()]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        [DataMember()]
        public decimal CantidadEntrada
        {
            get { return _cantidadEntrada; }
            set { _cantidadEntrada = value; }
        }

        [DataMember()]
        public decimal CantidadSalida
        {
            get { return _cantidadSalida; }
            set { _cantidadSalida = value; }
        }

        [DataMember()]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember()]
        public decimal ImporteEntrada
        {
            get { return _importeEntrada; }
            set { _importeEntrada = value; }
        }

        [DataMember()]
        public decimal ImporteSalida
        {
            get { return __importeSalida; }
            set { __importeSalida = value; }
        }

        /// <summary>
        /// Returns the company key as text, or an empty string when Empresa is null. For a company
        /// whose Clave is 5, it yields "5".
        /// </summary>
        public string EmpresaClave
        {
            get
            {
                string c = "";
                if (this.Empresa != null)
                {
                    c = this.Empresa.Clave.ToString();
                }
                return c;
            }
        }

        public string SucursalClave
        {
            get
            {
                string c = "";
                if (this.Sucursal != null)
                {
                    c = this.Sucursal.Clave.ToString();
                }
                return c;
            }
        }

        public string CuentaClave
        {
            get
            {
                string c = "";
                if (this.CuentaInventario != null)
                {
                    c = this.CuentaInventario.Clave.ToString();
                }
                return c;
            }
        }

        /// <summary>
        /// Follows the same pattern without the this qualifier. It still reads the property, so a
        /// null concept gives an empty string.
        /// </summary>
        public string ConceptoESClave
        {
            get
            {
                string c = "";
                if (ConceptoES != null)
                {
                    c = ConceptoES.Clave.ToString();
                }
                return c;
            }
        }

        /// <summary>
        /// Computes the net quantity from the entry and exit splits, not from Cantidad. With 10 in
        /// and 4 out it returns 6. It goes negative when exits exceed entries, so 3 in and 5 out
        /// gives -2.
        /// </summary>
        public decimal EntradasMenosSalidas
        {
            get
            {
                return _cantidadEntrada - _cantidadSalida;
            }
        }

        /// <summary>
        /// Returns an empty string when no article is set. Otherwise it returns the article's Clave
        /// converted with ToString.
        /// </summary>
        public string ArticuloClave
        {
            get
            {
                string c = "";
                if (this.ArticuloServicio != null)
                {
                    c = this.ArticuloServicio.Clave.ToString();
                }
                return c;
            }
        }

        #endregion
    }
}
