/*
 * Holds one supplier advance record as plain get/set storage with no logic: an identifier, a
 * selection flag, company, cheque and egreso references, three amounts, and a serie/folio pair.
 * Nothing links the fields to each other, so callers fill and read each one directly.
 */
namespace SuperADMINISTRADOR.Core
{
    public class AnticipoDisponibleProveedor
    {
        private int _id;
        /// <summary>
        /// Starts false, and nothing in this class sets it, so any selection state comes from the
        /// caller.
        /// </summary>
        private bool _seleccionado;
        private string _claveEmpresa;
        private string _cheque;
        private string _egreso;
        /// <summary>
        /// The three amounts are stored independently: setting AnticipoUsado does not recompute
        /// AnticipoDisponible, so keeping them consistent is up to the code that fills the object.
        /// </summary>
        private decimal _anticipoOriginal;
        private decimal _anticipoUsado;
        private decimal _anticipoDisponible;

        private string _serie;
        private long _folio;
        #region Propiedades

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }
        public string ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }
        public string Cheque
        {
            get { return _cheque; }
            set { _cheque = value; }
        }
        public string Egreso
        {
            get { return _egreso; }
            set { _egreso = value; }
        }
        public decimal AnticipoOriginal
        {
            get { return _anticipoOriginal; }
            set { _anticipoOriginal = value; }
        }
        public decimal AnticipoUsado
        {
            get { return _anticipoUsado; }
            set { _anticipoUsado = value; }
        }
        public decimal AnticipoDisponible
        {
            get { return _anticipoDisponible; }
            set { _anticipoDisponible = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        #endregion
    }
}
