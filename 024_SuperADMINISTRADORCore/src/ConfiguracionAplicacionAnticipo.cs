/*
 * Holds the identifiers used to apply an advance against an invoice: the invoice and advance
 * accounts, the charge and credit concepts, and the policy type, each as a bare int id rather than
 * an object reference.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionAplicacionAnticipo
    {
        private int _id;
        /// <summary>
        /// Every id defaults to 0 when unassigned, and nothing here distinguishes 0 from a real id.
        /// </summary>
        private int _idCuentaFactura;
        private int _idCuentaAnticipo;
        private int _idConceptoCargoAnticipo;
        private int _idConceptoAbonoFactura;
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

        public int IdConceptoCargoAnticipo
        {
            get { return _idConceptoCargoAnticipo; }
            set { _idConceptoCargoAnticipo = value; }
        }

        public int IdConceptoAbonoFactura
        {
            get { return _idConceptoAbonoFactura; }
            set { _idConceptoAbonoFactura = value; }
        }

        public int IdTipoPoliza
        {
            get { return _idTipoPoliza; }
            set { _idTipoPoliza = value; }
        }
    }
}
