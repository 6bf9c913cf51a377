/*
 * Holds per-article totals as plain mutable properties, each backed by a private field that its
 * getter returns and its setter overwrites without checks.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    public class TotalesArticuloPoliza
    {
        #region Declaracion de Variables de Propiedades

        /// <summary>
        /// Decimal, long and int fields start at zero and string fields at null, since the
        /// constructor assigns nothing.
        /// </summary>
        private decimal _iSRRetenido;
        private long _idComprobante;
        private decimal _subtotal;
        private decimal _total;
        private string _claveArticulo;
        private decimal _cantidad;
        private decimal _iVA;
        private string _codigoContable;
        private string _codigoContableTipoArticulo;
        private int _tipoArticulo;

        #endregion

        #region Declaracion de Propiedades

        public decimal ISRRetenido
        {
            get { return _iSRRetenido; }
            set { _iSRRetenido = value; }
        }

        public long IdComprobante
        {
            get { return _idComprobante; }
            set { _idComprobante = value; }
        }

        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        /// <summary>
        /// Total is stored as given, not derived from Subtotal, IVA or ISRRetenido, so keeping them
        /// consistent is up to whoever fills the object.
        /// </summary>
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }

        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        public decimal IVA
        {
            get { return _iVA; }
            set { _iVA = value; }
        }

        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }

        public string CodigoContableTipoArticulo
        {
            get { return _codigoContableTipoArticulo; }
            set { _codigoContableTipoArticulo = value; }
        }

        /// <summary>
        /// No range check applies, so any int is accepted, and zero remains when unset.
        /// </summary>
        public int TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; }
        }

        #endregion

        #region Declaracion de Constructores

        /// <summary>
        /// Only chains to object, so instances start empty and are filled property by property.
        /// </summary>
        public TotalesArticuloPoliza()
            : base()
        {

        }

        #endregion

    }
}
