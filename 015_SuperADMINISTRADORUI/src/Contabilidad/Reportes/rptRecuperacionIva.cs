/*
 * Holds two plain data classes with no logic: every property only stores a value.
 * `rptRecuperacionIva` is the report page's DataContext and is round-tripped as JSON through
 * isolated storage between sessions. `objParametrosRecuperacionIva` is what the page posts to the
 * server. It repeats the filters and adds the yyyyMMdd date strings and the where fragment.
 */
using System;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad.Reportes
{
    /// <summary>
    /// Its ints default to 0; the page replaces a 0 `Ordenado` or `CargosAbonos` with 1 after
    /// reading it from storage.
    /// </summary>
    public class rptRecuperacionIva
    {
        private int _ordenado;
        private int _cargosAbonos;

        public DateTime FechaInicio { get; set; }
        public DateTime FechaFin { get; set; }
        public String NombreReporte { get; set; }
        public String Empresa { get; set; }
        public String Chequera { get; set; }
        public string Proveedor { get; set; }
        public string Factura { get; set; }
        public Boolean AbonosMismaFactura { get; set; }
        /// <summary>
        /// Holds the id of the chosen ordering, 1 to 4 in the page's combo.
        /// </summary>
        public int Ordenado
        {
            get
            {
                return _ordenado;
            }
            set
            {
                _ordenado = value;
            }
        }
        /// <summary>
        /// Holds 1, 2 or 99, matching the Cargos, Abonos and Ambos combo items.
        /// </summary>
        public int CargosAbonos
        {
            get
            {
                return _cargosAbonos;
            }
            set
            {
                _cargosAbonos = value;
            }
        }
    }
    /// <summary>
    /// Built fresh for each print request and serialized to JSON under `strObj`.
    /// </summary>
    public class objParametrosRecuperacionIva
    {
        /// <summary>
        /// Filled with the same dates as `FechaInicio` and `FechaFin`, formatted as yyyyMMdd text.
        /// </summary>
        private String _fechaInicioRender;
        private String _fechaFinRender;
        /// <summary>
        /// The page never sends 0 here, because it refuses to print until an ordering is chosen.
        /// </summary>
        private int _ordenado = 0;
        private string _empresa;
        private string _chequera;
        private string _proveedor;
        private string _factura;
        /// <summary>
        /// The page sends 1 whenever the combo's selection is 0.
        /// </summary>
        private int _cargosAbonos;
        public String FechaInicioRender
        {
            get
            {
                return _fechaInicioRender;
            }
            set
            {
                _fechaInicioRender = value;
            }
        }
        public String FechaFinRender
        {
            get
            {
                return _fechaFinRender;
            }
            set
            {
                _fechaFinRender = value;
            }
        }
        public DateTime FechaInicio { get; set; }
        public DateTime FechaFin { get; set; }
        /// <summary>
        /// Starts with "and" instead of "where" and has no parentheses, ready to append to another
        /// condition.
        /// </summary>
        public String Where { get; set; }
        public String NombreReporte { get; set; }
        public Boolean AbonosMismaFactura { get; set; }
        public int Ordenado
        {
            get
            {
                return _ordenado;
            }
            set
            {
                _ordenado = value;
            }
        }
        public String Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
            }
        }
        public string Chequera
        {
            get
            {
                return _chequera;
            }
            set
            {
                _chequera = value;
            }
        }
        public string Proveedor
        {
            get
            {
                return _proveedor;
            }
            set
            {
                _proveedor = value;
            }
        }
        public string Factura
        {
            get
            {
                return _factura;
            }
            set
            {
                _factura = value;
            }
        }
        public int CargosAbonos
        {
            get
            {
                return _cargosAbonos;
            }
            set
            {
                _cargosAbonos = value;
            }
        }
    }
}
