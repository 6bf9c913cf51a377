/*
 * rptSaldosCxC gathers the filter, sort, grouping and layout choices for a balance report as
 * bindable properties. Each setter stores its value and raises a change notification under the
 * property's own name, with no checks and no links between properties. ResumenVencimiento is a
 * plain holder, without notifications, for counts, amounts and whole-number percentages, plus two
 * read-only strings that format the amounts. ListaResumenVencimiento lists them observably.
 * Nothing in these types reads, validates or queries data; consumers read the values and decide
 * what they mean.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SuperADMINISTRADOR.UI.Core
{

    /// <summary>
    /// All fields start at their defaults: null strings, false flags, 0 for numbers and
    /// DateTime.MinValue for both dates. A consumer sees those values until something sets them.
    /// </summary>
    public class rptSaldosCxC : PropertyChange
    {
        /// <summary>
        /// _fecha and _fechaAl are the only DateTime fields. FechaFin and RangoFechas are strings,
        /// and nothing here converts between the two forms.
        /// </summary>
        private DateTime _fecha;
        private bool _renglonDireccionColonia;
        private bool _renglonTelefonosCorreo;
        private string _nombreReporte;
        /// <summary>
        /// _contenido, _orden, _ordenadoPor1, _ordenadoPor2 and _vencimientos are ints with no
        /// range check, so any int, negative included, is stored as given.
        /// </summary>
        private int _contenido;
        private int _orden;
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        private bool _saltoGrupoClientes;
        private bool _saltoHoja;
        private bool _saltoEmpresaSucursal;
        private bool _usarFechaActual;
        private string _empresa;
        private string _sucursal;
        private string _cuenta;
        private string _cliente;
        private string _grupoCliente;
        private string _vendedorCliente;
        /// <summary>
        /// Day counts are kept as strings, not numbers, and nothing here parses them. An empty or
        /// non-numeric value passes through unchanged.
        /// </summary>
        private string _diasVencidos;
        private string _diasPorVencer;
        private bool _agregarResumenVencimientos;
        private bool _mostrarHistorico;
        private bool _mostrarFacturasPagadas;
        private string _clienteCabecera;
        private bool _noMostrarConsignado;
        private bool _imprimirUnaColumna;
        private string _vendedorFactura;
        private string _clienteCobrador;
        /// <summary>
        /// _menor, _igual and _mayor are independent flags. No code here makes them exclusive, so
        /// all three may be true, or all false, at once.
        /// </summary>
        private bool _menor;
        private bool _igual;
        private bool _mayor;
        private string _clienteRfc;
        private string _region;
        private string _grupo;
        private DateTime _fechaAl;
        private bool _noMostrarEmpleados;
        private bool _soloNegativos;
        private string _consignado;
        private int _vencimientos;
        private decimal _tCCierre;
        private bool _mostrarIVA;
        private bool _mostrarCondicionesCredito;
        private bool _considerarTodosAbonos;
        private bool _soloComprobantesConSaldo;
        private string _rangoFechas;
        /// <summary>
        /// _strWhere is stored and handed on exactly as set. This class neither builds nor inspects
        /// it.
        /// </summary>
        private string _strWhere;
        private string _fechaFin;
        private string _serie;
        private string _folio;


        /// <summary>
        /// Grupo, Region and the other string filters keep null and empty as distinct values.
        /// Nothing here turns one into the other.
        /// </summary>
        public string Grupo
        {
            get { return _grupo; }
            // Raises on every assignment, even when the new value equals the old one, because
            // nothing compares them before the call.
            set
            {
                _grupo = value;
                // The literal must match the property name exactly, since bindings listen for that
                // text. Renaming the property without changing the literal leaves the view stale.
                RaisePropertyChange("Grupo");
            }
        }

        public string Region
        {
            get { return _region; }
            set
            {
                _region = value;
                RaisePropertyChange("Region");
            }
        }
        /// <summary>
        /// Changing one of Menor, Igual or Mayor sends a notification only for itself, never for
        /// the other two.
        /// </summary>
        public bool Menor
        {
            get { return _menor; }
            set
            {
                _menor = value;
                RaisePropertyChange("Menor");
            }
        }

        public bool Igual
        {
            get { return _igual; }
            set
            {
                _igual = value;
                RaisePropertyChange("Igual");
            }
        }

        public bool Mayor
        {
            get { return _mayor; }
            set
            {
                _mayor = value;
                RaisePropertyChange("Mayor");
            }
        }


        public string ClienteCobrador
        {
            get { return _clienteCobrador; }
            set
            {
                _clienteCobrador = value;
                RaisePropertyChange("ClienteCobrador");
            }
        }


        public string VendedorFactura
        {
            get { return _vendedorFactura; }
            set
            {
                _vendedorFactura = value;
                RaisePropertyChange("VendedorFactura");
            }
        }

        public bool ImprimirUnaColumna
        {
            get { return _imprimirUnaColumna; }
            set
            {
                _imprimirUnaColumna = value;
                RaisePropertyChange("ImprimirUnaColumna");
            }
        }

        /// <summary>
        /// Stored apart from Consignado. Setting this flag neither clears nor notifies Consignado.
        /// </summary>
        public bool NoMostrarConsignado
        {
            get { return _noMostrarConsignado; }
            set
            {
                _noMostrarConsignado = value;
                RaisePropertyChange("NoMostrarConsignado");
            }
        }

        /// <summary>
        /// Nothing ties this to Vencimientos or to AgregarResumenVencimientos; each is set on its
        /// own.
        /// </summary>
        public string DiasPorVencer
        {
            get { return _diasPorVencer; }
            set
            {
                _diasPorVencer = value;
                RaisePropertyChange("DiasPorVencer");
            }
        }
        public string DiasVencidos
        {
            get { return _diasVencidos; }
            set
            {
                _diasVencidos = value;
                RaisePropertyChange("DiasVencidos");
            }
        }
        public string VendedorCliente
        {
            get { return _vendedorCliente; }
            set
            {
                _vendedorCliente = value;
                RaisePropertyChange("VendedorCliente");
            }
        }
        public string GrupoCliente
        {
            get { return _grupoCliente; }
            set
            {
                _grupoCliente = value;
                RaisePropertyChange("GrupoCliente");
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
        /// This class never substitutes the current date into Fecha, whatever UsarFechaActual
        /// holds.
        /// </summary>
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }
        /// <summary>
        /// Set independently of Fecha. Nothing here requires FechaAl to fall on or after Fecha.
        /// </summary>
        public DateTime FechaAl
        {
            get { return _fechaAl; }
            set
            {
                _fechaAl = value;
                RaisePropertyChange("FechaAl");
            }
        }

        public bool RenglonDireccionColonia
        {
            get { return _renglonDireccionColonia; }
            set
            {
                _renglonDireccionColonia = value;
                RaisePropertyChange("RenglonDireccionColonia");
            }
        }

        public bool RenglonTelefonosCorreo
        {
            get { return _renglonTelefonosCorreo; }
            set
            {
                _renglonTelefonosCorreo = value;
                RaisePropertyChange("RenglonTelefonosCorreo");
            }
        }

        /// <summary>
        /// Stored as given. Nothing here selects a report from this value.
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

        /// <summary>
        /// OrdenadoPor1 and OrdenadoPor2 may hold the same value, since no check keeps the two sort
        /// keys different.
        /// </summary>
        public int OrdenadoPor1
        {
            get { return _ordenadoPor1; }
            set
            {
                _ordenadoPor1 = value;
                RaisePropertyChange("OrdenadoPor1");
            }
        }

        public int OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set
            {
                _ordenadoPor2 = value;
                RaisePropertyChange("OrdenadoPor2");
            }
        }


        /// <summary>
        /// SaltoGrupoClientes, SaltoHoja and SaltoEmpresaSucursal are separate flags that may all
        /// be true at once. Nothing here ranks them.
        /// </summary>
        public bool SaltoGrupoClientes
        {
            get { return _saltoGrupoClientes; }
            set
            {
                _saltoGrupoClientes = value;
                RaisePropertyChange("SaltoGrupoClientes");
            }
        }

        public bool SaltoHoja
        {
            get { return _saltoHoja; }
            set
            {
                _saltoHoja = value;
                RaisePropertyChange("SaltoHoja");
            }
        }

        public bool SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set
            {
                _saltoEmpresaSucursal = value;
                RaisePropertyChange("SaltoEmpresaSucursal");
            }
        }
        /// <summary>
        /// Changing this flag raises only "UsarFechaActual". Fecha keeps its value and gets no
        /// notification.
        /// </summary>
        public bool UsarFechaActual
        {
            get { return _usarFechaActual; }
            set
            {
                _usarFechaActual = value;
                RaisePropertyChange("UsarFechaActual");
            }
        }
        /// <summary>
        /// A string here, while ArticuloProveedor holds Empresa and Sucursal as EmpresaDTO and
        /// SucursalDTO objects.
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
        public string Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }
        /// <summary>
        /// Kept apart from the ResumenVencimiento rows below. This flag neither creates nor fills
        /// them.
        /// </summary>
        public bool AgregarResumenVencimientos
        {
            get { return _agregarResumenVencimientos; }
            set
            {
                _agregarResumenVencimientos = value;
                RaisePropertyChange("AgregarResumenVencimientos");
            }
        }

        public bool MostrarHistorico
        {
            get { return _mostrarHistorico; }
            set
            {
                _mostrarHistorico = value;
                RaisePropertyChange("MostrarHistorico");
            }
        }

        public bool MostrarFacturasPagadas
        {
            get { return _mostrarFacturasPagadas; }
            set
            {
                _mostrarFacturasPagadas = value;
                RaisePropertyChange("MostrarFacturasPagadas");
            }
        }
        public string ClienteCabecera
        {
            get { return _clienteCabecera; }
            set
            {
                _clienteCabecera = value;
                RaisePropertyChange("ClienteCabecera");
            }
        }


        /// <summary>
        /// Stored as given, with no length or format check.
        /// </summary>
        public string ClienteRfc
        {
            get { return _clienteRfc; }
            set
            {
                _clienteRfc = value;
                RaisePropertyChange("ClienteRfc");
            }
        }
        public bool NoMostrarEmpleados
        {
            get { return _noMostrarEmpleados; }
            set
            {
                _noMostrarEmpleados = value;
                RaisePropertyChange("NoMostrarEmpleados");
            }
        }


        public bool SoloNegativos
        {
            get { return _soloNegativos; }
            set
            {
                _soloNegativos = value;
                RaisePropertyChange("SoloNegativos");
            }
        }

        public string Consignado
        {
            get { return _consignado; }
            set
            {
                _consignado = value;
                RaisePropertyChange("Consignado");
            }
        }

        /// <summary>
        /// Filled only by its setter. No property here derives it from DiasVencidos or
        /// DiasPorVencer.
        /// </summary>
        public int Vencimientos
        {
            get { return _vencimientos; }
            set
            {
                _vencimientos = value;
                RaisePropertyChange("Vencimientos");
            }
        }


        /// <summary>
        /// A decimal, so a value like 17.2345 is stored exactly, without binary rounding.
        /// </summary>
        public decimal TCCierre
        {
            get { return _tCCierre; }
            set
            {
                _tCCierre = value;
                RaisePropertyChange("TCCierre");
            }
        }

        public bool MostrarIVA
        {
            get { return _mostrarIVA; }
            set
            {
                _mostrarIVA = value;
                RaisePropertyChange("MostrarIVA");
            }
        }

        public bool MostrarCondicionesCredito
        {
            get { return _mostrarCondicionesCredito; }
            set
            {
                _mostrarCondicionesCredito = value;
                RaisePropertyChange("MostrarCondicionesCredito");
            }
        }

        public bool ConsiderarTodosAbonos
        {
            get { return _considerarTodosAbonos; }
            set
            {
                _considerarTodosAbonos = value;
                RaisePropertyChange("ConsiderarTodosAbonos");
            }
        }

        public bool SoloComprobantesConSaldo
        {
            get { return _soloComprobantesConSaldo; }
            set
            {
                _soloComprobantesConSaldo = value;
                RaisePropertyChange("SoloComprobantesConSaldo");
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

        public string StrWhere
        {
            get { return _strWhere; }
            set
            {
                _strWhere = value;
                RaisePropertyChange("StrWhere");
            }
        }

        public string FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }
        /// <summary>
        /// Serie and Folio are independent strings. Setting one neither clears nor checks the
        /// other.
        /// </summary>
        public string Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }
        public string Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }
    }
    /// <summary>
    /// Assigning a property raises nothing, so a bound view is not told when a value changes after
    /// it was first read.
    /// </summary>
    public class ResumenVencimiento 
    {
        private int _documentosPorVencer;
        private int _documentosVencidos;
        private decimal _importePorVencer;
        private decimal _importeVencido;
        /// <summary>
        /// Percentages are ints, so they hold whole numbers only. Nothing checks a 0 to 100 range,
        /// or that PorcentajePorVencer and PorcentajeVencido add up to 100.
        /// </summary>
        private int _porcentajePorVencer;
        private int _porcentajeVencido;
        /// <summary>
        /// A text label, separate from rptSaldosCxC.Vencimientos, which is an int.
        /// </summary>
        private string _Vencimiento;
        
        /// <summary>
        /// Counts are plain ints with no check against negatives. The matching importe and
        /// porcentaje values are not derived from them.
        /// </summary>
        public int DocumentosPorVencer
	    {
            get { return _documentosPorVencer; }
            set { _documentosPorVencer = value; }
	    }


        public int DocumentosVencidos
        {
            get { return _documentosVencidos; }
            set { _documentosVencidos = value; }
        }


        public decimal ImportePorVencer
        {
            get { return _importePorVencer; }
            set { _importePorVencer = value; }
        }

    
        public decimal ImporteVencido
        {
            get { return _importeVencido; }
            set { _importeVencido = value; }
        }


        public int PorcentajePorVencer
        {
            get { return _porcentajePorVencer; }
            set { _porcentajePorVencer = value; }
        }


        public int PorcentajeVencido
        {
            get { return _porcentajeVencido; }
            set { _porcentajeVencido = value; }
        } 

        
        public string Vencimiento
        {
            get { return _Vencimiento; }
            set { _Vencimiento = value; }
        }

        /// <summary>
        /// Formats on each read with the current culture and keeps the sign, unlike the Render
        /// properties of AnalisisProyectoCalculo. For example, -1500 gives "-1,500.00" and 0 gives
        /// "0.00".
        /// </summary>
        public string ImporteVencidoRender { get { return ImporteVencido.ToString("#,##0.00"); } }
        /// <summary>
        /// Uses the same format. The property is getter-only, so bindings can read it but never
        /// write it.
        /// </summary>
        public string ImportePorVencerRender { get { return ImportePorVencer.ToString("#,##0.00"); }}
    }

    /// <summary>
    /// The base type is fully qualified because this file does not import
    /// System.Collections.ObjectModel. The class adds no members.
    /// </summary>
    public class ListaResumenVencimiento : System.Collections.ObjectModel.ObservableCollection<ResumenVencimiento>
    {
    }
}
