/*
 * Holds the settings for one report run: a report name, an optional date range, filter lines,
 * several int selectors, boolean flags and a series of text fields from Empresa to OrigenDestino.
 * Every property pairs with a private field declared just above it, and its setter stores the
 * value and then calls the inherited RaisePropertyChange with the property's exact name. No
 * property derives from another and no setter validates, so consistency between values is left to
 * whoever fills the object.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorMovimientosTarjetaDetalle : PropertyChange
    {
        /// <summary>
        /// Replacing the list raises "LineasFiltro", but List&lt;String&gt; raises nothing itself,
        /// so adding or removing lines on the existing list goes unannounced; it is null until
        /// assigned.
        /// </summary>
        private List<String> _lineasFiltro;
        public List<String> LineasFiltro
        {
            get { return _lineasFiltro; } set { _lineasFiltro = value; RaisePropertyChange("LineasFiltro"); }
        }

        private String _nombreReporte;
        public String NombreReporte
        {
            get { return _nombreReporte; } set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }


        /// <summary>
        /// Both ends are nullable and start null; nothing checks that FechaInicio comes before
        /// FechaFin or that both are set together.
        /// </summary>
        private DateTime? _fechaInicio;
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; } set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }
        private DateTime? _fechaFin;
        public DateTime? FechaFin
        {
            get { return _fechaFin; } set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        /// <summary>
        /// Contenido and Orden are plain ints starting at 0; no set of allowed values is defined
        /// here, so any int is stored.
        /// </summary>
        private int _contenido;
        public int Contenido
        {
            get { return _contenido; } set { _contenido = value; RaisePropertyChange("Contenido"); }
        }
        private int _orden;
        public int Orden
        {
            get { return _orden; } set { _orden = value; RaisePropertyChange("Orden"); }
        }

        /// <summary>
        /// OrdenadoPor1 and OrdenadoPor2 are independent; nothing stops both from holding the same
        /// value.
        /// </summary>
        private Int32 _ordenadoPor1;
        public Int32 OrdenadoPor1
        {
            get { return _ordenadoPor1; } set { _ordenadoPor1 = value; RaisePropertyChange("OrdenadoPor1"); }
        }
        private Int32 _ordenadoPor2;
        public Int32 OrdenadoPor2
        {
            get { return _ordenadoPor2; } set { _ordenadoPor2 = value; RaisePropertyChange("OrdenadoPor2"); }
        }

        /// <summary>
        /// All Boolean options start false and are independent; no setter changes another flag.
        /// </summary>
        private Boolean _senalarSalidasComoNegativos;
        public Boolean SenalarSalidasComoNegativos
        {
            get { return _senalarSalidasComoNegativos; } set { _senalarSalidasComoNegativos = value; RaisePropertyChange("SenalarSalidasComoNegativos"); }
        }

        private Boolean _saltoEmpresa;
        public Boolean SaltoEmpresa
        {
            get { return _saltoEmpresa; } set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); }
        }

        /// <summary>
        /// The raised string matches the property's spelling "RenerarKardexProveedor" character for
        /// character, so renaming the property means changing the string as well.
        /// </summary>
        private Boolean _renerarKardexProveedor;
        public Boolean RenerarKardexProveedor
        {
            get { return _renerarKardexProveedor; } set { _renerarKardexProveedor = value; RaisePropertyChange("RenerarKardexProveedor"); }
        }

        private Boolean _saltoSucursal;
        public Boolean SaltoSucursal
        {
            get { return _saltoSucursal; } set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); }
        }

        private Boolean _saltoCuentaInventarios;
        public Boolean SaltoCuentaInventarios
        {
            get { return _saltoCuentaInventarios; } set { _saltoCuentaInventarios = value; RaisePropertyChange("SaltoCuentaInventarios"); }
        }
        
        private Boolean _saltoLineaSubLinea;
        public Boolean SaltoLineaSubLinea
        {
            get { return _saltoLineaSubLinea; } set { _saltoLineaSubLinea = value; RaisePropertyChange("SaltoLineaSubLinea"); }
        }

        private Boolean _incluirCancelados;
        public Boolean IncluirCancelados
        {
            get { return _incluirCancelados; } set { _incluirCancelados = value; RaisePropertyChange("IncluirCancelados"); }
        }

        /// <summary>
        /// As elsewhere, the raised name mirrors this exact spelling, "InlcuirInformaciondeVenta".
        /// </summary>
        private Boolean _inlcuirInformaciondeVenta;
        public Boolean InlcuirInformaciondeVenta
        {
            get { return _inlcuirInformaciondeVenta; } set { _inlcuirInformaciondeVenta = value; RaisePropertyChange("InlcuirInformaciondeVenta"); }
        }

        /// <summary>
        /// From here on every field is free text starting null; Empresa and Sucursal are plain
        /// strings, unlike the EmpresaDTO and SucursalDTO objects OrdenDeTrabajo holds.
        /// </summary>
        private String _empresa;
        public String Empresa
        {
            get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        private String _sucursal;
        public String Sucursal
        {
            get { return _sucursal; } set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private String _tipoComprobante;
        public String TipoComprobante
        {
            get { return _tipoComprobante; } set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); }
        }

        private String _serie;
        public String Serie
        {
            get { return _serie; } set { _serie = value; RaisePropertyChange("Serie"); }
        }

        private String _folio;
        public String Folio
        {
            get { return _folio; } set { _folio = value; RaisePropertyChange("Folio"); }
        }

        private String _estadoSAT;
        public String EstadoSAT
        {
            get { return _estadoSAT; } set { _estadoSAT = value; RaisePropertyChange("EstadoSAT"); }
        }

        private String _cliente;
        public String Cliente
        {
            get { return _cliente; } set { _cliente = value; RaisePropertyChange("Cliente"); }
        }

        private String _moneda;
        public String Moneda
        {
            get { return _moneda; } set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        private String _vendedor;
        public String Vendedor
        {
            get { return _vendedor; } set { _vendedor = value; RaisePropertyChange("Vendedor"); }
        }

        private String _trabajador;
        public String Trabajador
        {
            get { return _trabajador; } set { _trabajador = value; RaisePropertyChange("Trabajador"); }
        }

        private String _articulo;
        public String Articulo
        {
            get { return _articulo; } set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        /// <summary>
        /// Subtotal and CostoUnitario are strings, so no numeric parsing or formatting happens
        /// here: "1,234.50" and "abc" are stored alike.
        /// </summary>
        private String _subtotal;
        public String Subtotal
        {
            get { return _subtotal; } set { _subtotal = value; RaisePropertyChange("Subtotal"); }
        }

        private String _cuentaInventario;
        public String CuentaInventario
        {
            get { return _cuentaInventario; } set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }

        private String _costoUnitario;
        public String CostoUnitario
        {
            get { return _costoUnitario; } set { _costoUnitario = value; RaisePropertyChange("CostoUnitario"); }
        }

        private String _origenDestino;
        public String OrigenDestino
        {
            get { return _origenDestino; } set { _origenDestino = value; RaisePropertyChange("OrigenDestino"); }
        }
    }
}
