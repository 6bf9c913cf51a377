/*
 * Holds the settings for one report run. These are a name, a date range, numeric codes for
 * Contenido, OrdenadoPor, Orden and Estado, and three Salto flags. Text filters cover company,
 * branch, payment type, chequera, folio, supplier, currency, article, subtotal and user. It only
 * stores values; it validates and interprets none of them.
 */
using System;
 
namespace SuperADMINISTRADOR.Core
{
	public class rptVerificadorEstadoCuentaConc
	{
		#region Atributos

			public string NombreReporte
			{
				get{ return this._nombreReporte; }
				set { this._nombreReporte = value; }
			}
			private string _nombreReporte;

			/// <summary>
			/// FechaInicio and FechaFin are not checked against each other, so an end before the
			/// start is kept; left unset, both read DateTime.MinValue.
			/// </summary>
			public DateTime FechaInicio
			{
				get{ return this._fechaInicio; }
				set { this._fechaInicio = value; }
			}
			private DateTime _fechaInicio;

			public DateTime FechaFin
			{
				get{ return this._fechaFin; }
				set { this._fechaFin = value; }
			}
			private DateTime _fechaFin;

			/// <summary>
			/// The class defines no allowed values for these codes; unset, each reads 0.
			/// </summary>
			public int Contenido
			{
				get{ return this._contenido; }
				set { this._contenido = value; }
			}
			private int _contenido;

			public int OrdenadoPor
			{
				get{ return this._ordenadoPor; }
				set { this._ordenadoPor = value; }
			}
			private int _ordenadoPor;

			public int Orden
			{
				get{ return this._orden; }
				set { this._orden = value; }
			}
			private int _orden;
			/// <summary>
			/// The Salto flags default to false and are independent, so all three can be true
			/// together.
			/// </summary>
			public bool SaltoEmpresa
			{
				get{ return this._saltoEmpresa; }
				set { this._saltoEmpresa = value; }
			}
			private bool _saltoEmpresa;

			public bool SaltoSucursal
			{
				get{ return this._saltoSucursal; }
				set { this._saltoSucursal = value; }
			}
			private bool _saltoSucursal;

			public bool SaltoComprobante
			{
				get{ return this._saltoComprobante; }
				set { this._saltoComprobante = value; }
			}
			private bool _saltoComprobante;

			public string Empresa
			{
				get{ return this._empresa; }
				set { this._empresa = value; }
			}
			private string _empresa;

			public string Sucursal
			{
				get{ return this._sucursal; }
				set { this._sucursal = value; }
			}
			private string _sucursal;

			public string TipoPago
			{
				get{ return this._tipoPago; }
				set { this._tipoPago = value; }
			}
			private string _tipoPago;

			public string Chequera
			{
				get{ return this._chequera; }
				set { this._chequera = value; }
			}
			private string _chequera;

			public string Folio
			{
				get{ return this._folio; }
				set { this._folio = value; }
			}
			private string _folio;

			/// <summary>
			/// Estado is an int while the neighboring filters are strings; it reads 0 when unset.
			/// </summary>
			public int Estado
			{
				get{ return this._estado; }
				set { this._estado = value; }
			}
			private int _estado;

			public string Proveedor
			{
				get{ return this._proveedor; }
				set { this._proveedor = value; }
			}
			private string _proveedor;

			public string Moneda
			{
				get{ return this._moneda; }
				set { this._moneda = value; }
			}
			private string _moneda;

			public string Articulo
			{
				get{ return this._articulo; }
				set { this._articulo = value; }
			}
			private string _articulo;

			/// <summary>
			/// Subtotal is text, not a number, so the class does no arithmetic or formatting on it.
			/// </summary>
			public string Subtotal
			{
				get{ return this._subtotal; }
				set { this._subtotal = value; }
			}
			private string _subtotal;

            public string UsuarioElabora
			{
				get{ return this._usuarioElabora; }
				set { this._usuarioElabora = value; }
			}
			private string _usuarioElabora;

        #endregion 
	}
}
