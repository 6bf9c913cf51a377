/*
 * Settings row for automatic credit notes, linking a company, branch, voucher type and series to a
 * receivables account id. It has no DataContract attribute, and all six values are plain get/set
 * pairs that start at zero or null.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionNotaCreditoAutomatica
    {
        private int _id;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoComprobante;
        private string _serie;
        private int _idCuentaCXC;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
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

        public int IdTipoComprobante
        {
            get { return _idTipoComprobante; }
            set { _idTipoComprobante = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public int IdCuentaCXC
        {
            get { return _idCuentaCXC; }
            set { _idCuentaCXC = value; }
        }
    }
}
