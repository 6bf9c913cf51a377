/*
 * Holds rptProgramacionCheque filter values: EmpresaDTO, SucursalDTO and TipoPago references plus
 * four strings. Each setter stores the value and calls RaisePropertyChange with its name. No
 * constructor is declared, so every field starts null.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptProgramacionCheque: PropertyChange   
    {
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoPago _tipoPago;
        private string _cuenta;
        private string _serie;
        private string _ducuNumero;
        private string _facturaProveedor;

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value;  RaisePropertyChange("Empresa"); }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value;  RaisePropertyChange("Sucursal"); }
        }
        public TipoPago TipoPago
        {
            get { return _tipoPago; }
            set { _tipoPago = value;  RaisePropertyChange("TipoPago"); }
        }
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value;  RaisePropertyChange("Cuenta"); }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value;  RaisePropertyChange("Serie"); }
        }
        /// <summary>
        /// DucuNumero and FacturaProveedor are strings, so their text is kept exactly as assigned,
        /// with no numeric parsing.
        /// </summary>
        public string DucuNumero
        {
            get { return _ducuNumero; }
            set { _ducuNumero = value;  RaisePropertyChange("DucuNumero"); }
        }
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value;  RaisePropertyChange("FacturaProveedor"); }
        }
    }
}
