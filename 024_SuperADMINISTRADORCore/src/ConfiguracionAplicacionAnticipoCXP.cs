/*
 * Stores six integer identifiers for applying anticipos in CXP: invoice and advance account ids,
 * the abono and cargo concept ids, and a TipoPoliza id. It holds ids rather than objects and has
 * no logic, so the referenced records have to be loaded elsewhere.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionAplicacionAnticipoCXP
    {
        /// <summary>
        /// Each int starts at 0, which the class does not distinguish from a real identifier.
        /// </summary>
        private int _id;
        private int _idCuentaFactura;
        private int _idCuentaAnticipo;
        private int _idConceptoAbonoAnticipo;
        private int _idConceptoCargoFactura;
        private int _idTipoPoliza;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        public int IdCuentaFactura
        {
            get { return _idCuentaFactura; }
            set { _idCuentaFactura = value; }
        }

        public int IdCuentaAnticipo
        {
            get { return _idCuentaAnticipo; }
            set { _idCuentaAnticipo = value; }
        }

        public int IdConceptoAbonoAnticipo
        {
            get { return _idConceptoAbonoAnticipo; }
            set { _idConceptoAbonoAnticipo = value; }
        }

        public int IdConceptoCargoFactura
        {
            get { return _idConceptoCargoFactura; }
            set { _idConceptoCargoFactura = value; }
        }

        public int IdTipoPoliza
        {
            get { return _idTipoPoliza; }
            set { _idTipoPoliza = value; }
        }
    }
}
