/*
 * Carries the parameters of an aging-of-balances accounting report. These are the report name, a
 * cut-off date, separate year, month and day values, content and order choices, SaltoEmpresa and
 * SaltoSucursal flags, company, branch, supplier and account filters, a filter string and a
 * supplier-totals flag. Every setter stores its value and then passes the property's name to the
 * inherited RaisePropertyChange, and no property carries DataMember.
 * ListarptContabilidadAntiguedadSaldosUI keeps several of these parameter sets in an
 * ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptContabilidadAntiguedadSaldosUI : PropertyChange
    {
        private string _nombreReporte;
        private DateTime? _fechaAl;
        private int _fechaAnio;
        private int _fechaMes;
        private int _fechaDia;
        private int _contenido;
        private int _orden;
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        private string _empresa;
        private string _sucursal;
        private string _proveedor;
        private string _strWhere;
        private string _noProveedor;
        private string _cuenta;
        private bool _totalesProveedor;


        //Constructor
        public rptContabilidadAntiguedadSaldosUI()
        {

        }
        #region Propiedades
        public string NombreReporte
        {

            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }
        /// <summary>
        /// FechaAl is nullable and stays null on a new object until a date is set.
        /// </summary>
        public DateTime? FechaAl
        {
            get { return _fechaAl; }
            set
            {
                _fechaAl = value;
                RaisePropertyChange("FechaAl");
            }
        }
        /// <summary>
        /// FechaAnio, FechaMes and FechaDia are stored apart from FechaAl and are not derived from
        /// it or kept in step with it. Setting FechaAl to 31 March leaves all three at 0 until each
        /// is set. No range is checked, so a month of 13 is stored as given.
        /// </summary>
        public int FechaAnio
        {
            get { return _fechaAnio; }
            set
            {
                _fechaAnio = value;
                RaisePropertyChange("FechaAnio");
            }
        }
        public int FechaMes
        {
            get { return _fechaMes; }
            set
            {
                _fechaMes = value;
                RaisePropertyChange("FechaMes");
            }
        }
        public int FechaDia
        {
            get { return _fechaDia; }
            set
            {
                _fechaDia = value;
                RaisePropertyChange("FechaDia");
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

        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }

        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }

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
        public string Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        /// <summary>
        /// StrWhere holds a filter condition as text that is stored as given; it is neither built
        /// nor checked here.
        /// </summary>
        public string StrWhere
        {
            get { return _strWhere; }
            set
            {
                _strWhere = value;
                RaisePropertyChange("StrWhere");
            }
        }

        /// <summary>
        /// NoProveedor is a separate text value from Proveedor. Each is set and notified on its
        /// own, and neither is filled from the other.
        /// </summary>
        public string NoProveedor
        {
            get { return _noProveedor; }
            set
            {
                _noProveedor = value;
                RaisePropertyChange("NoProveedor");
            }
        }

        public string Cuenta
        {
            get { return _cuenta; }
            set
            {
                _cuenta = value;
                RaisePropertyChange("Cuenta");
            }
        }

        /// <summary>
        /// TotalesProveedor starts false, as do SaltoEmpresa and SaltoSucursal, because the empty
        /// constructor sets nothing.
        /// </summary>
        public bool TotalesProveedor
        {
            get { return _totalesProveedor; }
            set
            {
                _totalesProveedor = value;
                RaisePropertyChange("TotalesProveedor");
            }
        }
    }

        /// <summary>
        /// Clase para una lista de rptContabilidadAntiguedadSaldosUI
        /// </summary>
    public class ListarptContabilidadAntiguedadSaldosUI : ObservableCollection<rptContabilidadAntiguedadSaldosUI>
    {
    }
        #endregion
}
