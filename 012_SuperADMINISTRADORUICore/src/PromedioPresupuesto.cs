/*
 * Holds one flat row that pairs a company, a branch and an accounting account with a monthly and
 * an annual average. Each of the company, branch and account has its id, key and name stored as
 * separate values rather than in nested objects. Every setter writes its field and then calls
 * RaisePropertyChange with the property's own name, so views bound to any column learn of changes.
 * No property is derived from another.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class PromedioPresupuesto : PropertyChange
    {
        /// <summary>
        /// Company columns come as id, key and name. The id and key are both int, and the name
        /// stays null until assigned.
        /// </summary>
        private int _empresaId;
        public int EmpresaId
        {
            get
            {
                return _empresaId;
            }
            set
            {
                _empresaId = value;
                RaisePropertyChange("EmpresaId");
            }
        }

        private int _empresaClave;
        public int EmpresaClave
        {
            get
            {
                return _empresaClave;
            }
            set
            {
                _empresaClave = value;
                RaisePropertyChange("EmpresaClave");
            }
        }

        private string _empresaNombre;
        public string EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }
            set
            {
                _empresaNombre = value;
                RaisePropertyChange("EmpresaNombre");
            }
        }

        /// <summary>
        /// Branch columns follow the same id, key and name layout as the company columns.
        /// </summary>
        private int _sucursalId;
        public int SucursalId
        {
            get
            {
                return _sucursalId;
            }
            set
            {
                _sucursalId = value;
                RaisePropertyChange("SucursalId");
            }
        }

        private int _sucursalClave;
        public int SucursalClave
        {
            get
            {
                return _sucursalClave;
            }
            set
            {
                _sucursalClave = value;
                RaisePropertyChange("SucursalClave");
            }
        }

        private string _sucursalNombre;
        public string SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }
            set
            {
                _sucursalNombre = value;
                RaisePropertyChange("SucursalNombre");
            }
        }

        private int _cuentaContableId;
        public int CuentaContableId
        {
            get
            {
                return _cuentaContableId;
            }
            set
            {
                _cuentaContableId = value;
                RaisePropertyChange("CuentaContableId");
            }
        }

        /// <summary>
        /// Unlike the company and branch keys, the account key is a string, so it compares as text
        /// rather than as a number.
        /// </summary>
        private string _cuentaContableClave;
        public string CuentaContableClave
        {
            get
            {
                return _cuentaContableClave;
            }
            set
            {
                _cuentaContableClave = value;
                RaisePropertyChange("CuentaContableClave");
            }
        }

        private string _cuentaContableNombre;
        public string CuentaContableNombre
        {
            get
            {
                return _cuentaContableNombre;
            }
            set
            {
                _cuentaContableNombre = value;
                RaisePropertyChange("CuentaContableNombre");
            }
        }

        /// <summary>
        /// Level of the account as an int, 0 when unassigned. Nothing in this class relates it to
        /// the key.
        /// </summary>
        private int _cuentaContableNivel;
        public int CuentaContableNivel
        {
            get
            {
                return _cuentaContableNivel;
            }
            set
            {
                _cuentaContableNivel = value;
                RaisePropertyChange("CuentaContableNivel");
            }
        }
        /// <summary>
        /// PromedioMensual and PromedioAnual are set independently. Neither is computed from the
        /// other, so a caller that changes one must set the other itself.
        /// </summary>
        private decimal _promedioMensual;
        public decimal PromedioMensual
        {
            get
            {
                return _promedioMensual;
            }
            set
            {
                _promedioMensual = value;
                RaisePropertyChange("PromedioMensual");
            }
        }

        private decimal _promedioAnual;
        public decimal PromedioAnual
        {
            get
            {
                return _promedioAnual;
            }
            set
            {
                _promedioAnual = value;
                RaisePropertyChange("PromedioAnual");
            }
        }

    }
}
