/*
 * Holds the filter and layout options for a payments report: a title, an optional date range,
 * content and sort choices, a page-break flag, and text filters by company, branch, account,
 * supplier, concept, voucher series and folio, payment folio, amount, checkbook, method, user and
 * seller. Most setters store the value and then call the inherited RaisePropertyChange with the
 * property's name, so a bound filter form reflects changes.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// All filter values, including amounts and folios, are kept as strings. This class does not
    /// parse or validate them.
    /// </summary>
    public class rptMovimientoPagoCXP: PropertyChange
    {
        private String titulo;
        /// <summary>
        /// The date range is nullable, and nothing here requires FechaInicio to be before FechaFin
        /// or both to be set.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        /// <summary>
        /// Contenido and Ordenado are numeric option codes whose meanings are set by the code that
        /// reads them.
        /// </summary>
        private int _contenido;
        private int _ordenado;
        private bool _saltoEmpresaSucursal;
        private String _empresa;
        private String _sucursal;
        private String _cuenta;
        private String _proveedor;
        private String _concepto;
        private String _serieComp;
        private String _folioComp;
        private String _folioPago;
        private String _importe;
        private String _chequera;
        private String _metodo;
        private String _usuario;
        private String _vendedor;

        public String Titulo
        {
            get { return titulo; }
            set { titulo = value; RaisePropertyChange("Titulo"); }
        }


        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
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

        public int Ordenado
        {
            get { return _ordenado; }
            set { _ordenado = value;
            RaisePropertyChange("Ordenado");
            }
        }

        /// <summary>
        /// This setter raises no change notice, so a binding is not told when SaltoEmpresaSucursal
        /// changes.
        /// </summary>
        public bool SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set { _saltoEmpresaSucursal = value;}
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

        public String Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value;
            RaisePropertyChange("Cuenta");
            }
        }

        public String Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value;
            RaisePropertyChange("Proveedor");
            }
        }

        public String Concepto
        {
            get { return _concepto; }
            set { _concepto = value;
            RaisePropertyChange("Concepto");
            }
        }

        public String SerieComp
        {
            get { return _serieComp; }
            set { _serieComp = value;
            RaisePropertyChange("SerieComp");
            }
        }

        public String FolioComp
        {
            get { return _folioComp; }
            set { _folioComp = value;
            RaisePropertyChange("FolioComp");
            }
        }

        public String FolioPago
        {
            get { return _folioPago; }
            set { _folioPago = value;
            RaisePropertyChange("FolioPago");
            }
        }

        /// <summary>
        /// Importe is a text filter, not a number, so it is compared or parsed wherever the report
        /// is run.
        /// </summary>
        public String Importe
        {
            get { return _importe; }
            set { _importe = value;
            RaisePropertyChange("Importe");
            }
        }

        public String Chequera
        {
            get { return _chequera; }
            set { _chequera = value;
            RaisePropertyChange("Chequera");
            }
        }

        public String Metodo
        {
            get { return _metodo; }
            set { _metodo = value;
            RaisePropertyChange("Metodo");
            }
        }

        public String Usuario
        {
            get { return _usuario; }
            set { _usuario = value;
            RaisePropertyChange("Usuario");
            }
        }

        public String Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value;
            RaisePropertyChange("Vendedor");
            }
        }


    }
}
