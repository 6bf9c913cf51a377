/*
 * Holds the parameters of a report, one property per parameter. Each setter stores the value and
 * then calls RaisePropertyChange from PropertyChange with the property's own name, even when the
 * value is unchanged. The class only carries values: it builds no query, checks no range and
 * derives no property from another.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    #region rptMovimientosSucursalUI

    public class rptMovimientosSucursalUI : PropertyChange
   {
        #region Variables Miembro Privadas
        private string _nombreReporte;
        /// <summary>
        /// FechaInicio and FechaFin are not nullable, so an unset range reads as default(DateTime).
        /// Nothing checks that FechaInicio comes before FechaFin.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido and EstadoSAT are plain ints; their meaning belongs to the code that reads
        /// them. Both start at zero, and any value, including a negative one, is stored as given.
        /// </summary>
        private int _contenido;
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobanteFacturacion;
        private string _cuentaVentaFacturacion;
        /// <summary>
        /// Serie and Folio are strings here, so Folio can hold empty or non-numeric text. Nothing
        /// converts it to a number.
        /// </summary>
        private string _serie;
        private string _folio;
        private int _estadoSAT;
        private string _cliente;
        private string _moneda;
        private string _vendedor;
        private string _conceptoAbono;
        private string _conceptoAbonoDiverso;
        private string _usuarioElabora;
        /// <summary>
        /// StrWhere holds whatever text the caller puts in. This class neither builds nor inspects
        /// it.
        /// </summary>
        private string _strWhere;
        /// <summary>
        /// RangoFechas is stored on its own and is not computed from FechaInicio and FechaFin.
        /// Changing the dates leaves it as it was, so the two can disagree unless the caller sets
        /// both.
        /// </summary>
        private string _rangoFechas;
        #endregion
 
        #region Constructor
        /// <summary>Constructor
        /// </summary>
        public rptMovimientosSucursalUI()
        {
        }
        #endregion
       
        #region Propiedades Publicas

      
        public string NombreReporte { get { return _nombreReporte; } set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); } }
        public DateTime FechaInicio { get { return _fechaInicio; } set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); } }
        public DateTime FechaFin { get { return _fechaFin; } set { _fechaFin = value; RaisePropertyChange("FechaFin"); } }
        public int Contenido { get { return _contenido; } set { _contenido = value; RaisePropertyChange("Contenido"); } }
        public string Empresa { get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); } }
        public string Sucursal { get { return _sucursal; } set { _sucursal = value; RaisePropertyChange("Sucursal"); } }
        public string TipoComprobanteFacturacion { get { return _tipoComprobanteFacturacion; } set { _tipoComprobanteFacturacion = value; RaisePropertyChange("TipoComprobanteFacturacion"); } }
        public string CuentaVentaFacturacion { get { return _cuentaVentaFacturacion; } set { _cuentaVentaFacturacion = value; RaisePropertyChange("CuentaVentaFacturacion"); } }
        public string Serie { get { return _serie; } set { _serie = value; RaisePropertyChange("Serie"); } }
        public string Folio { get { return _folio; } set { _folio = value; RaisePropertyChange("Folio"); } }
        public int EstadoSAT { get { return _estadoSAT; } set { _estadoSAT = value; RaisePropertyChange("EstadoSAT"); } }
        public string Cliente { get { return _cliente; } set { _cliente = value; RaisePropertyChange("Cliente"); } }
        public string Moneda { get { return _moneda; } set { _moneda = value; RaisePropertyChange("Moneda"); } }
        public string Vendedor { get { return _vendedor; } set { _vendedor = value; RaisePropertyChange("Vendedor"); } }
        public string ConceptoAbono { get { return _conceptoAbono; } set { _conceptoAbono = value; RaisePropertyChange("ConceptoAbono"); } }
        public string ConceptoAbonoDiverso { get { return _conceptoAbonoDiverso; } set { _conceptoAbonoDiverso = value; RaisePropertyChange("ConceptoAbonoDiverso"); } }
        public string UsuarioElabora { get { return _usuarioElabora; } set { _usuarioElabora = value; RaisePropertyChange("UsuarioElabora"); } }
        public string StrWhere { get { return _strWhere; } set { _strWhere = value; RaisePropertyChange("StrWhere"); } }
        public string RangoFechas { get { return _rangoFechas; } set { _rangoFechas = value; RaisePropertyChange("RangoFechas"); } }
		#endregion
	}
	#endregion
}
