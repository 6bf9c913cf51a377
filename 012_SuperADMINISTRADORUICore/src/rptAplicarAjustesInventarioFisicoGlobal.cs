/*
 * Holds the parameters for a global physical-inventory adjustment report: report name, month, date
 * range, content and ordering choices, page-break flags, flags for including cancelled items and
 * for monthly accumulation, and text filters for company, branch and inventory account. Mes is a
 * notifying month entry with Id, Clave and Nombre, and ListaMes is an observable collection of
 * such entries. All setters in both classes pass their own name to the inherited
 * RaisePropertyChange.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptAplicarAjustesInventarioFisicoGlobal : PropertyChange
    {
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

        /// <summary>
        /// This is an int month value, not the Mes class declared below. Nothing checks that it
        /// falls between 1 and 12 or links it to FechaInicio and FechaFin.
        /// </summary>
        private int _mes;
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; RaisePropertyChange("Mes"); }
        }

        /// <summary>
        /// No rule keeps FechaInicio at or before FechaFin.
        /// </summary>
        private DateTime _fechaInicio;
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }

        private DateTime _fechaFin;
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        /// <summary>
        /// Contenido, Orden, OrdenadoPor1 and OrdenadoPor2 are stored as raw integers with no range
        /// checks.
        /// </summary>
        private int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }

        private int _orden;
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        private int _ordenadoPor1;
        public int OrdenadoPor1
        {
            get { return _ordenadoPor1; }
            set { _ordenadoPor1 = value; RaisePropertyChange("OrdenadoPor1"); }
        }

        private int _ordenadoPor2;
        public int OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set { _ordenadoPor2 = value; RaisePropertyChange("OrdenadoPor2"); }
        }

        private bool _saltoEmpresa;
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); }
        }

        private bool _saltoSucursal;
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); }
        }

        private bool _incluirCancelados;
        public bool IncluirCancelados
        {
            get { return _incluirCancelados; }
            set { _incluirCancelados = value; RaisePropertyChange("IncluirCancelados"); }
        }

        private bool _acumuladoMensual;
        public bool AcumuladoMensual
        {
            get { return _acumuladoMensual; }
            set { _acumuladoMensual = value; RaisePropertyChange("AcumuladoMensual"); }
        }

        /// <summary>
        /// Empresa and Sucursal are strings here, not the DTO types that other classes use.
        /// </summary>
        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private string _cuentaInventario;
        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }
    }

    public class Mes : PropertyChange
    {
        private int _id;
        public int Id 
        { 
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        /// <summary>
        /// Sets Id through its setter; Clave and Nombre stay 0 and null.
        /// </summary>
        public Mes(int id) 
        {
            this.Id = id;
        }

        public Mes()
        { }
    }

    /// <summary>
    /// Observable list of months: adding or removing an item raises CollectionChanged.
    /// </summary>
    public class ListaMes : System.Collections.ObjectModel.ObservableCollection<Mes>
    {
        public ListaMes()
            : base()
        { }
    }
}
