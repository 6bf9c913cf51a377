/*
 * Holds one year of balance figures for one combination of company, branch, accounting account and
 * cost center. The figures are fourteen numbered D values, D00 through D13, and fourteen numbered
 * H values, H00 through H13, all decimals that start at zero. Every setter stores the new value
 * and then calls RaisePropertyChange from the PropertyChange base with the property's own name, so
 * views bound to any field refresh as soon as it is assigned. The class holds no totals or checks:
 * no figure is derived from another, and any decimal, including a negative one, is accepted.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Notification fires on every assignment, even when the new value equals the old one, so
    /// repeated writes of an unchanged figure still trigger bound refreshes.
    /// </summary>
    public class SaldoMensualCapturaPoliza : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            // The string passed to RaisePropertyChange must match the property name exactly; if a
            // property is renamed without its literal, listeners watching that name stop being
            // told of changes. The same holds for every setter below.
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        /// <summary>
        /// Reference-typed context fields such as this one can be set to null; the setter still
        /// raises the notification and nothing here rejects the value.
        /// </summary>
        private CuentaContable _cuentaContable;
        public CuentaContable CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; RaisePropertyChange("CuentaContable"); }
        }

        private CentroCosto _centroCosto;
        public CentroCosto CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; RaisePropertyChange("CentroCosto"); }
        }

        /// <summary>
        /// A plain int with no range check; it stays 0 until assigned.
        /// </summary>
        private int _anio;
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; RaisePropertyChange("Anio"); }
        }

        /// <summary>
        /// D00 opens the D series; each Dnn has a matching Hnn with the same two-digit number, and
        /// each value in a pair is stored independently of the other.
        /// </summary>
        private decimal _d00;
        public decimal D00
        {
            get { return _d00; }
            set { _d00 = value; RaisePropertyChange("D00"); }
        }

        private decimal _d01;
        public decimal D01
        {
            get { return _d01; }
            set { _d01 = value; RaisePropertyChange("D01"); }
        }

        private decimal _d02;
        public decimal D02
        {
            get { return _d02; }
            set { _d02 = value; RaisePropertyChange("D02"); }
        }

        private decimal _d03;
        public decimal D03
        {
            get { return _d03; }
            set { _d03 = value; RaisePropertyChange("D03"); }
        }

        private decimal _d04;
        public decimal D04
        {
            get { return _d04; }
            set { _d04 = value; RaisePropertyChange("D04"); }
        }

        private decimal _d05;
        public decimal D05
        {
            get { return _d05; }
            set { _d05 = value; RaisePropertyChange("D05"); }
        }

        private decimal _d06;
        public decimal D06
        {
            get { return _d06; }
            set { _d06 = value; RaisePropertyChange("D06"); }
        }

        private decimal _d07;
        public decimal D07
        {
            get { return _d07; }
            set { _d07 = value; RaisePropertyChange("D07"); }
        }

        private decimal _d08;
        public decimal D08
        {
            get { return _d08; }
            set { _d08 = value; RaisePropertyChange("D08"); }
        }

        private decimal _d09;
        public decimal D09
        {
            get { return _d09; }
            set { _d09 = value; RaisePropertyChange("D09"); }
        }

        private decimal _d10;
        public decimal D10
        {
            get { return _d10; }
            set { _d10 = value; RaisePropertyChange("D10"); }
        }

        private decimal _d11;
        public decimal D11
        {
            get { return _d11; }
            set { _d11 = value; RaisePropertyChange("D11"); }
        }

        private decimal _d12;
        public decimal D12
        {
            get { return _d12; }
            set { _d12 = value; RaisePropertyChange("D12"); }
        }

        /// <summary>
        /// D13 is the highest index in the D series; there is no D14, so any code that addresses
        /// these figures by number must stop at 13.
        /// </summary>
        private decimal _d13;
        public decimal D13
        {
            get { return _d13; }
            set { _d13 = value; RaisePropertyChange("D13") ; }
        }

        /// <summary>
        /// H00 opens the H series; H values raise notifications under their own names,
        /// independently of the D with the same number, so a view refreshing both must listen to
        /// each.
        /// </summary>
        private decimal _h00;
        public decimal H00
        {
            get { return _h00; }
            set { _h00 = value; RaisePropertyChange("H00"); }
        }

        private decimal _h01;
        public decimal H01
        {
            get { return _h01; }
            set { _h01 = value; RaisePropertyChange("H01"); }
        }

        private decimal _h02;
        public decimal H02
        {
            get { return _h02; }
            set { _h02 = value; RaisePropertyChange("H02"); }
        }

        private decimal _h03;
        public decimal H03
        {
            get { return _h03; }
            set { _h03 = value; RaisePropertyChange("H03"); }
        }

        private decimal _h04;
        public decimal H04
        {
            get { return _h04; }
            set { _h04 = value; RaisePropertyChange("H04"); }
        }

        private decimal _h05;
        public decimal H05
        {
            get { return _h05; }
            set { _h05 = value; RaisePropertyChange("H05"); }
        }

        private decimal _h06;
        public decimal H06
        {
            get { return _h06; }
            set { _h06 = value; RaisePropertyChange("H06"); }
        }

        private decimal _h07;
        public decimal H07
        {
            get { return _h07; }
            set { _h07 = value; RaisePropertyChange("H07"); }
        }

        private decimal _h08;
        public decimal H08
        {
            get { return _h08; }
            set { _h08 = value; RaisePropertyChange("H08"); }
        }

        private decimal _h09;
        public decimal H09
        {
            get { return _h09; }
            set { _h09 = value; RaisePropertyChange("H09"); }
        }

        private decimal _h10;
        public decimal H10
        {
            get { return _h10; }
            set { _h10 = value; RaisePropertyChange("H10"); }
        }

        private decimal _h11;
        public decimal H11
        {
            get { return _h11; }
            set { _h11 = value;  RaisePropertyChange("H11"); }
        }

        private decimal _h12;
        public decimal H12
        {
            get { return _h12; }
            set { _h12 = value; RaisePropertyChange("H12"); }
        }

        /// <summary>
        /// H13 is the last H value, mirroring D13; the class has twenty-eight numbered figures in
        /// all.
        /// </summary>
        private decimal _h13;
        public decimal H13
        {
            get { return _h13; }
            set { _h13 = value; RaisePropertyChange("H13"); }
        }
    }
}
