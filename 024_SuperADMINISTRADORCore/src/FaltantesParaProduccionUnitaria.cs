/*
 * Holds one result row about missing items for unitary production. It carries Emp, Suc and Cui
 * values, each as an integer key and a name, and ArtPruc values as a string key, a name and a long
 * id. A set of decimal quantities and an Accion string complete the row. Every member is a plain
 * get-and-set holder with no DataContract attributes and no calculation, so whatever fills the row
 * supplies every quantity.
 */
namespace SuperADMINISTRADOR.Core
{
    public class FaltantesParaProduccionUnitaria
    {
        #region Propiedades

        private int _empClave;
        public int EmpClave
        {
            get { return _empClave; }
            set { _empClave = value; }
        }

        private string _empNombre;
        public string EmpNombre
        {
            get { return _empNombre; }
            set { _empNombre = value; }
        }

        private int _sucClave;
        public int SucClave
        {
            get { return _sucClave; }
            set { _sucClave = value; }
        }

        private string _sucNombre;
        public string SucNombre
        {
            get { return _sucNombre; }
            set { _sucNombre = value; }
        }


        private int _cuiClave;
        public int CuiClave
        {
            get { return _cuiClave; }
            set { _cuiClave = value; }
        }

        private string _cuiNombre;
        public string CuiNombre
        {
            get { return _cuiNombre; }
            set { _cuiNombre = value; }
        }

        private string _artPrucClave;
        public string ArtPrucClave
        {
            get { return _artPrucClave; }
            set { _artPrucClave = value; }
        }

        private string _artPrucNombre;
        public string ArtPrucNombre
        {
            get { return _artPrucNombre; }
            set { _artPrucNombre = value; }
        }

        /// <summary>
        /// ArtPrucId is a long while ArtPrucClave is a string; they are separate identifiers, and
        /// neither is filled from the other.
        /// </summary>
        private long _artPrucId;
        public long ArtPrucId
        {
            get { return _artPrucId; }
            set { _artPrucId = value; }
        }

        /// <summary>
        /// The decimal quantities are independent of each other. FaltanSobranProdProceso is not
        /// derived from PorProducir, Requerido and Existencia, and FaltanSobranGlobal is not
        /// derived from ExistenciaTotal. A row with Requerido 10 and Existencia 4 reports 0 for
        /// both until the caller sets them, and decimal keeps fractions such as 2.5 exact.
        /// </summary>
        private decimal _porProducir;
        public decimal PorProducir
        {
            get { return _porProducir; }
            set { _porProducir = value; }
        }

        private decimal _requerido;
        public decimal Requerido
        {
            get { return _requerido; }
            set { _requerido = value; }
        }

        private decimal _existencia;
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }

        private decimal _faltanSobranProdProceso;
        public decimal FaltanSobranProdProceso
        {
            get { return _faltanSobranProdProceso; }
            set { _faltanSobranProdProceso = value; }
        }

        private decimal _existenciaTotal;
        public decimal ExistenciaTotal
        {
            get { return _existenciaTotal; }
            set { _existenciaTotal = value; }
        }

        private decimal _faltanSobranGlobal;
        public decimal FaltanSobranGlobal
        {
            get { return _faltanSobranGlobal; }
            set { _faltanSobranGlobal = value; }
        }

        /// <summary>
        /// Free text; no set of allowed values is enforced here.
        /// </summary>
        private string _accion;
        public string Accion
        {
            get { return _accion; }
            set { _accion = value; }
        }

        #endregion
    }
}
