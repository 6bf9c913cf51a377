/*
 * Holds one row of a daily bank report. Company, branch, treasury account, currency and
 * income/expense concept each appear as a numeric key plus a name, alongside a print line, a level
 * number and the income, expense and payable amounts. Every setter stores its value and calls
 * RaisePropertyChange with the property's name. No constructor is declared, so a new row starts
 * with zero keys, null names and zero amounts.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptInformeDiariodeBancosEnt : PropertyChange
    {
        /// <summary>
        /// Each key field pairs with the name field that follows it. The two are set separately,
        /// and nothing here keeps them in step.
        /// </summary>
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _cuentaTesoreriaClave;
        private string _cuentaTesoreriaNombre;
        /// <summary>
        /// Holds ready-made text for the printed line, separate from the key and name fields;
        /// nothing here builds it from them.
        /// </summary>
        private string _lineaImpresion;
        /// <summary>
        /// A plain integer that starts at 0, with no range check.
        /// </summary>
        private int _numeroNivel;
        private int _monedaClave;
        private string _monedaNombre;
        private int _conceptoIEClave;
        private string _conceptoIENombre;
        /// <summary>
        /// The three amounts are independent decimals. ImportePagar is not derived here from
        /// ImporteIngreso or ImporteEgreso, so whoever fills the row must set each amount.
        /// </summary>
        private decimal _importeIngreso;
        private decimal _importeEgreso;
        private decimal _importePagar;

        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value;
            RaisePropertyChange("EmpresaClave");
            }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value;
            RaisePropertyChange("EmpresaNombre");
            }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; 
            RaisePropertyChange("SucursalClave");
            }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value;
            RaisePropertyChange("SucursalNombre");
            }
        }

        public int CuentaTesoreriaClave
        {
            get { return _cuentaTesoreriaClave; }
            set { _cuentaTesoreriaClave = value;
            RaisePropertyChange("CuentaTesoreriaClave");
            }
        }

        public string CuentaTesoreriaNombre
        {
            get { return _cuentaTesoreriaNombre; }
            set { _cuentaTesoreriaNombre = value;
            RaisePropertyChange("CuentaTesoreriaNombre");
            }
        }

        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value;
            RaisePropertyChange("LineaImpresion");
            }
        }

        public int NumeroNivel
        {
            get { return _numeroNivel; }
            set { _numeroNivel = value;
            RaisePropertyChange("NumeroNivel");
            }
        }

        public int MonedaClave
        {
            get { return _monedaClave; }
            set { _monedaClave = value;
            RaisePropertyChange("MonedaClave");
            }
        }

        public string MonedaNombre
        {
            get { return _monedaNombre; }
            set { _monedaNombre = value;
            RaisePropertyChange("MonedaNombre");
            }
        }

        public int ConceptoIEClave
        {
            get { return _conceptoIEClave; }
            set { _conceptoIEClave = value;
            RaisePropertyChange("ConceptoIEClave");
            }
        }

        public string ConceptoIENombre
        {
            get { return _conceptoIENombre; }
            set { _conceptoIENombre = value;
            RaisePropertyChange("ConceptoIENombre");
            }
        }

        public decimal ImporteIngreso
        {
            get { return _importeIngreso; }
            set { _importeIngreso = value;
            RaisePropertyChange("ImporteIngreso");
            }
        }

        public decimal ImporteEgreso
        {
            get { return _importeEgreso; }
            set { _importeEgreso = value;
            RaisePropertyChange("ImporteEgreso");
            }
        }

        public decimal ImportePagar
        {
            get { return _importePagar; }
            set { _importePagar = value;
            RaisePropertyChange("ImportePagar");
            }
        }
    }
}
