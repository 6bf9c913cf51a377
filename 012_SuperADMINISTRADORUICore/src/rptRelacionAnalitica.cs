/*
 * Carries the options of an analytic listing report. These are a name, first and later sort
 * choices, content, the Consolidacion, Diot and Anualizado flags, company and branch, and
 * page-break settings. It also holds a month range and year, text filters for account, concept,
 * customer, customer group, supplier invoice and seller, a raw StrWhere text, and a credit-limit
 * amount with three comparison flags. The class derives from PropertyChange, but only Mes2 raises
 * a notification; every other setter only stores. Nothing here validates, combines or interprets
 * the values.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptRelacionAnalitica : PropertyChange
    {
        /// <summary>
        /// Starts as an empty string instead of null, so reading it before assignment never yields
        /// null; assigning null is still allowed.
        /// </summary>
        private string _nombreReporte = "";
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        /// <summary>
        /// OrdenadoPrimero, Orden and OrdenadoDespuesPor are separate integer codes starting at 0;
        /// nothing here keeps them distinct.
        /// </summary>
        private int _ordenadoPrimero;
        public int OrdenadoPrimero
        {
            get { return _ordenadoPrimero; }
            set { _ordenadoPrimero = value; }
        }

        private int _orden;
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        private int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        private int _ordenadoDespuesPor;
        public int OrdenadoDespuesPor
        {
            get { return _ordenadoDespuesPor; }
            set { _ordenadoDespuesPor = value; }
        }

        private bool _consolidacion;
        public bool Consolidacion
        {
            get { return _consolidacion; }
            set { _consolidacion = value; }
        }

        private bool _diot;
        public bool Diot
        {
            get { return _diot; }
            set { _diot = value; }
        }

        private bool _anualizado;
        public bool Anualizado
        {
            get { return _anualizado; }
            set { _anualizado = value; }
        }

        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        
        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private bool _saltoGrupoClientes;
        public bool SaltoGrupoClientes
        {
            get { return _saltoGrupoClientes; }
            set { _saltoGrupoClientes = value; }
        }

        /// <summary>
        /// SaltoEmpresaSucursal is a string while SaltoEmpSuc below is a bool; the two are stored
        /// independently and never synchronized here.
        /// </summary>
        private string _saltoEmpresaSucursal;
        public string SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set { _saltoEmpresaSucursal = value; }
        }

        private bool _saltoEmpSuc;
        public bool SaltoEmpSuc
        {
            get { return _saltoEmpSuc; }
            set { _saltoEmpSuc = value; }
        }

        /// <summary>
        /// Mes, Mes2 and AlMes are independent ints with no 1 to 12 check or ordering; only Mes2
        /// notifies when set.
        /// </summary>
        private int _mes;
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        private int _mes2;
        public int Mes2
        {
            get { return _mes2; }
            set { _mes2 = value; RaisePropertyChange("Mes2"); }
        }

        private int _alMes;
        public int AlMes
        {
            get { return _alMes; }
            set { _alMes = value; }
        }

        /// <summary>
        /// Anio is a string here, unlike the int Anio of SaldoMensualCapturaPoliza and
        /// rptControlGlobal, so it is neither range-checked nor parsed.
        /// </summary>
        private string _anio;
        public string Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        private string _cuenta;
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        private string _concepto;
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        private string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        private string _grupoCliente;
        public string GrupoCliente
        {
            get { return _grupoCliente; }
            set { _grupoCliente = value; }
        }

        private string _facturaProveedor;
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        private bool _noMostrarEmpleados;
        public bool NoMostrarEmpleados
        {
            get { return _noMostrarEmpleados; }
            set { _noMostrarEmpleados = value; }
        }

        /// <summary>
        /// NotasCreditoNegativo defaults to false, like every bool in this class.
        /// </summary>
        private bool _notasCreditoNegativo;
        public bool NotasCreditoNegativo
        {
            get { return _notasCreditoNegativo; }
            set { _notasCreditoNegativo = value; }
        }

        private string _vendedor;
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }

        /// <summary>
        /// Free text stored and returned unchanged; this class does not build or inspect it.
        /// </summary>
        private string _strWhere;
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        /// <summary>
        /// LimiteCredito sits with three flags, Menor, Igual and Mayor, which are independent
        /// bools; nothing here prevents setting several of them or none.
        /// </summary>
        private decimal _limiteCredito;
        public decimal LimiteCredito
        {
            get { return _limiteCredito; }
            set { _limiteCredito = value; }
        }

        private bool _menor;
        public bool Menor
        {
            get { return _menor; }
            set { _menor = value; }
        }

        private bool _igual;
        public bool Igual
        {
            get { return _igual; }
            set { _igual = value; }
        }

        private bool _mayor;
        public bool Mayor
        {
            get { return _mayor; }
            set { _mayor = value; }
        }
    }
}
