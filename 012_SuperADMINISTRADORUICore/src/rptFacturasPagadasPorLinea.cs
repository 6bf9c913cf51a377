/*
 * Carries the options for one report run: a name, an optional period, Contenido, two ordering
 * selectors and a FacturasContado flag. It also holds text filters for Empresa, Sucursal, Cuenta,
 * Cliente, Vendedor, Trabajador, Cobrador and Articulo, and a cboLineaSublinea selector. Although
 * the class derives from PropertyChange, none of its setters raises a notification, so changes are
 * never announced by this object.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptFacturasPagadasPorLinea : PropertyChange
    {
        private string _nombreReporte;
        /// <summary>
        /// Nullable&lt;DateTime&gt; is the same type as DateTime?, and null means no date is set.
        /// Nothing checks that PeriodoInicio precedes PeriodoFin.
        /// </summary>
        private Nullable<DateTime> _periodoInicio;
        private Nullable<DateTime> _periodoFin;
        private int _contenido;
        private int _ordenado1;
        private int _ordenado2;
        private bool _facturasContado;
        /// <summary>
        /// The filters are plain strings, null until set. This class applies no trimming or
        /// formatting.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _cuenta;
        private string _cliente;
        private string _vendedor;
        private string _trabajador;
        private string _cobrador;
        private string _articulo;
        private int _cboLineaSublinea;
        
        public rptFacturasPagadasPorLinea() { }
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }
        public Nullable<DateTime> PeriodoInicio
        {
            get { return _periodoInicio; }
            set { _periodoInicio = value; }
        }
        public Nullable<DateTime> PeriodoFin
        {
            get { return _periodoFin; }
            set { _periodoFin = value; }
        }
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }
        public int Ordenado1
        {
            get { return _ordenado1; }
            set { _ordenado1 = value; }
        }
        public int Ordenado2
        {
            get { return _ordenado2; }
            set { _ordenado2 = value; }
        }
        public bool FacturasContado
        {
            get { return _facturasContado; }
            set { _facturasContado = value; }
        }
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }
        public string Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; }
        }
        public string Cobrador
        {
            get { return _cobrador; }
            set { _cobrador = value; }
        }
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        /// <summary>
        /// The name starts lowercase, unlike the rest, so any binding path must use
        /// cboLineaSublinea exactly.
        /// </summary>
        public int cboLineaSublinea
        {
            get { return _cboLineaSublinea; }
            set { _cboLineaSublinea = value; }
        }
    }

}
