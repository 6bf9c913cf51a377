/*
 * Holds the options and filters for a report that checks series numbers and customs entries. It
 * covers the report name, an optional date range, a content code, three sort levels, grouping and
 * page-break flags, and text filters for company, branch, entry, account, line, subline, article,
 * concept, series, folio, quantities, costs and origin/destination. Each setter stores the value
 * and then calls RaisePropertyChange with the property's name, so a bound options form stays
 * current.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadordeSeriesyPedimentos : PropertyChange
    {
        private String _nombreReporte;
        /// <summary>
        /// Either end of the date range may be null, and no ordering between the two is enforced
        /// here.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        private int _contenido;
        /// <summary>
        /// The three sort levels are separate int codes. Nothing prevents two levels from holding
        /// the same code.
        /// </summary>
        private int _ordenado1;
        private int _ordenado2;
        private int _ordenado3;
        /// <summary>
        /// AgruparFecha, SaltoCuenta and SaltoEmpresaSucursal are independent flags, and any
        /// combination is accepted.
        /// </summary>
        private bool _agruparFecha;
        private bool _saltoCuenta;
        private bool _saltoEmpresaSucursal;
        private String _empresa;
        private String _sucursal;
        /// <summary>
        /// TipoPoliza and TipoMovimiento are numeric codes, while Poliza, Serie and Folio are text
        /// filters. None is validated here.
        /// </summary>
        private int _tipoPoliza;
        private string _poliza;
        private string _cuenta;
        private String _linea;
        private String _sublinea;
        private String _articulo;
        private String _concepto;
        private string _serie;
        private string _folio;
        private int _tipoMovimiento;
        /// <summary>
        /// Quantities, costs and amounts are held as strings, so callers must format or parse them.
        /// </summary>
        private String _cantidad;
        private String _costoUnitario;
        private String _importeCosto;
        private String _segundaCantidad;
        /// <summary>
        /// OrigenDestino is a free-text filter with no fixed set of values in this class.
        /// </summary>
        private String _origenDestino;

        

        public String NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value;
            RaisePropertyChange("NombreReporte");
            }

        }

        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value;
            RaisePropertyChange("FechaInicio");
            }

        }

        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; 
            RaisePropertyChange("FechaFin");
            }
        }

        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value;
            RaisePropertyChange("Contenido");
            }
        }

        public int Ordenado1
        {
            get { return _ordenado1; }
            set { _ordenado1 = value;
            RaisePropertyChange("Ordenado1");
            }
        }

        public int Ordenado2
        {
            get { return _ordenado2; }
            set { _ordenado2 = value;
            RaisePropertyChange("Ordenado2");
             }
        }

        public int Ordenado3
        {
            get { return _ordenado3; }
            set { _ordenado3 = value;
            RaisePropertyChange("Ordenado3");
            }
        }

        public bool AgruparFecha
        {
            get { return _agruparFecha; }
            set { _agruparFecha = value; 
            RaisePropertyChange("AgruparFecha");
            }
        }

        public bool SaltoCuenta
        {
            get { return _saltoCuenta; }
            set { _saltoCuenta = value;
            RaisePropertyChange("SaltoCuenta");
            }
        }

        public bool SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set { _saltoEmpresaSucursal = value;
            RaisePropertyChange("SaltoEmpresaSucursal");
            }
        }

        public String Empresa
        {
            get { return _empresa; }
            set { _empresa = value;
            RaisePropertyChange("Empresa");
            }
        }

        public String Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value;
            RaisePropertyChange("Sucursal");
            }
        }

        public int TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; 
            RaisePropertyChange("TipoPoliza"); }
        }

        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; 
            RaisePropertyChange("Poliza"); }
        }

        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value;
            RaisePropertyChange("Cuenta");
            }
        }

        public String Linea
        {
            get { return _linea; }
            set { _linea = value;
            RaisePropertyChange("Linea");
            }
        }

        public String Sublinea
        {
            get { return _sublinea; }
            set { _sublinea = value;
            RaisePropertyChange("Sublinea");
            }
        }

        public String Articulo
        {
            get { return _articulo; }
            set { _articulo = value;
            RaisePropertyChange("Articulo");
            }
        }

        public String Concepto
        {
            get { return _concepto; }
            set { _concepto = value;
            RaisePropertyChange("Concepto");
            }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value;
            RaisePropertyChange("Serie");
            }
        }

        public string Folio
        {
            get { return _folio; }
            set { _folio = value;
            RaisePropertyChange("Folio");
            }
        }

        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value;
            RaisePropertyChange("TipoMovimiento");
            }
        }

        public String Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value;
            RaisePropertyChange("Cantidad");
            }
        }

        public String CostoUnitario
        {
            get { return _costoUnitario; }
            set { _costoUnitario = value;
            RaisePropertyChange("CostoUnitario");
            }
        }

        public String ImporteCosto
        {
            get { return _importeCosto; }
            set { _importeCosto = value;
            RaisePropertyChange("ImporteCosto");
            }
        }

        public String SegundaCantidad
        {
            get { return _segundaCantidad; }
            set { _segundaCantidad = value;
            RaisePropertyChange("SegundaCantidad");
            }
        }

        public String OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value;
            RaisePropertyChange("OrigenDestino");
            }
        }
    }

    /// <summary>
    /// Bindable list of report option rows.
    /// </summary>
    public class ListarptVerificadordeSeriesyPedimentos : ObservableCollection<rptVerificadordeSeriesyPedimentos>
    {
        public ListarptVerificadordeSeriesyPedimentos()
        {
        }
    }
}
