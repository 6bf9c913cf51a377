/*
 * Carries the options for the rptBalanceComparativoUI report as bindable properties. These cover
 * two balance selectors and their years, Contenido and Orden, three Salto flags, text filters such
 * as Empresa, Sucursal, TipoPoliza and NumeroPoliza, TipoMovimiento, Estado, UsuarioElabora,
 * StrWhere, RangoFechas and EsBalance. Each setter assigns its field and then calls
 * RaisePropertyChange with the property name, even when the value is unchanged. Nothing here
 * validates or combines the values.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptBalanceComparativoUI : PropertyChange
    {
        #region Privados
        private string _nombreReporte;
        /// <summary>
        /// Balance1 and Balance2 are plain ints that start at 0; the class does not check that they
        /// differ.
        /// </summary>
        private int _balance1;
        private int _balance2;
        /// <summary>
        /// The year fields are also unvalidated ints, so 0 stays 0 until a caller sets a year.
        /// </summary>
        private int _balance1Anio;
        private int _balance2Anio;
        private int _contenido;
        /// <summary>
        /// Boolean and bool name the same System.Boolean type, so the mixed spelling makes no
        /// difference.
        /// </summary>
        private Boolean _saltoCuentaMayor;
        private int _orden;
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;
        private string _empresa;
        private string _sucursal;
        private string _tipoPoliza;
        private string _numeroPoliza;
        private int _tipoMovimiento;
        private int _estado;
        private string _usuarioElabora;
        /// <summary>
        /// StrWhere is kept exactly as given; the class does not parse or check it.
        /// </summary>
        private string _strWhere;
        /// <summary>
        /// RangoFechas is text, not a pair of dates, so its format is up to whoever sets it.
        /// </summary>
        private string _rangoFechas;
        private bool _esBalance;
        #endregion

        /// <summary>
        /// Leaves every field at its default: null strings, 0 ints and false flags.
        /// </summary>
        public rptBalanceComparativoUI()
        { }

        #region Definición de Propiedades Públicas
        /// <summary>
        /// The string passed to RaisePropertyChange is a literal, so a renamed property needs the
        /// matching string changed by hand.
        /// </summary>
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        public int Balance1
        {
            get { return _balance1; }
            set
            {
                _balance1 = value;
                RaisePropertyChange("Balance1");
            }
        }

        public int Balance2
        {
            get { return _balance2; }
            set
            {
                _balance2 = value;
                RaisePropertyChange("Balance2");
            }
        }

        public int Balance1Anio
        {
            get { return _balance1Anio; }
            set
            {
                _balance1Anio = value;
                RaisePropertyChange("Balance1Anio");
            }
        }

        public int Balance2Anio
        {
            get { return _balance2Anio; }
            set
            {
                _balance2Anio = value;
                RaisePropertyChange("Balance2Anio");
            }
        }

        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }

        /// <summary>
        /// SaltoCuentaMayor, SaltoEmpresa and SaltoSucursal are independent flags; setting one does
        /// not change the others.
        /// </summary>
        public Boolean SaltoCuentaMayor
        {
            get { return _saltoCuentaMayor; }
            set
            {
                _saltoCuentaMayor = value;
                RaisePropertyChange("SaltoCuentaMayor");
            }
        }

        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        public Boolean SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }

        public Boolean SaltoSucursal
        {
            get { return _saltoSucursal; }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }

        /// <summary>
        /// Empresa and Sucursal are stored as strings rather than ids, and start null.
        /// </summary>
        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set
            {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }

        public string NumeroPoliza
        {
            get { return _numeroPoliza; }
            set
            {
                _numeroPoliza = value;
                RaisePropertyChange("NumeroPoliza");
            }
        }

        /// <summary>
        /// TipoMovimiento and Estado are ints with no enum or range attached here.
        /// </summary>
        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set
            {
                _tipoMovimiento = value;
                RaisePropertyChange("TipoMovimiento");
            }
        }

        public int Estado
        {
            get { return _estado; }
            set
            {
                _estado = value;
                RaisePropertyChange("Estado");
            }
        }

        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set
            {
                _usuarioElabora = value;
                RaisePropertyChange("UsuarioElabora");
            }
        }

        public string StrWhere
        {
            get { return _strWhere; }
            set
            {
                _strWhere = value;
                RaisePropertyChange("StrWhere");
            }
        }

        public string RangoFechas
        {
            get { return _rangoFechas; }
            set
            {
                _rangoFechas = value;
                RaisePropertyChange("RangoFechas");
            }
        }

        /// <summary>
        /// EsBalance uses the same assign-then-notify setter and starts false.
        /// </summary>
        public bool EsBalance
        {
            get { return _esBalance; }
            set
            {
                _esBalance = value;
                RaisePropertyChange("EsBalance");
            }
        }

        #endregion
    }
}
