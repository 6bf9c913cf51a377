/*
 * Carries work-order settings: print format names, a copies value, day and month counts, a
 * company, branch, receipt type and series, an article name, and a second company, branch, receipt
 * type and series under the names ending in 2. The two groups are independent fields with no link
 * between them, and no member has serialization attributes. Each property simply reads or writes
 * its field.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionOrdenTrabajo
    {
        private int _id;
        private string _nombreFormato;
        private string _nombreFormatoVerificador;
        /// <summary>
        /// NumeroDias and Meses are int counts that default to zero; no range is enforced.
        /// </summary>
        private int _numeroDias;
        /// <summary>
        /// Copias is stored as text rather than a number, so its content is kept exactly as
        /// supplied.
        /// </summary>
        private string _copias;
        private int _meses;
        private int _idEmpresa;
        private int _idSucursal;
        private int _tipoComprobante;
        private string _serie;
        private string _nombreArticulo;
        /// <summary>
        /// Starts the second group, which mirrors IdEmpresa, IdSucursal, TipoComprobante and Serie
        /// field for field; setting one group leaves the other unchanged.
        /// </summary>
        private int _idEmpresa2;
        private int _idSucursal2;
        private int _tipoComprobante2;
        private string _serie2;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string NombreFormato
        {
            get { return _nombreFormato; }
            set { _nombreFormato = value; }
        }
        public string NombreFormatoVerificador
        {
            get { return _nombreFormatoVerificador; }
            set { _nombreFormatoVerificador = value; }
        }
        public int NumeroDias
        {
            get { return _numeroDias; }
            set { _numeroDias = value; }
        }
        public string Copias
        {
            get { return _copias; }
            set { _copias = value; }
        }
        public int Meses
        {
            get { return _meses; }
            set { _meses = value; }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public int TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }

        public int IdEmpresa2
        {
            get { return _idEmpresa2; }
            set { _idEmpresa2 = value; }
        }

        public int IdSucursal2
        {
            get { return _idSucursal2; }
            set { _idSucursal2 = value; }
        }

        public int TipoComprobante2
        {
            get { return _tipoComprobante2; }
            set { _tipoComprobante2 = value; }
        }

        public string Serie2
        {
            get { return _serie2; }
            set { _serie2 = value; }
        }
    }
}
