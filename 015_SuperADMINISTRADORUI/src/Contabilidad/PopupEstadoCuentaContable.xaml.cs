/*
 * Shows a ledger account's monthly statement for one year. On its first load it fetches the
 * account's monthly debit and credit figures for the given company and branch and stores them as
 * the data context. It then builds twelve month rows, each with an opening balance, debits,
 * credits and a closing balance, by summing reflected D and H properties. The sign of each balance
 * follows the account's NaturalezaDelSaldo. F9 in the closing-balance box raises
 * ImportarSaldoActual with that balance and closes the popup, and ObtenerSaldoActual gives the
 * same December balance to a callback without using the popup's controls.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
	public partial class PopupEstadoCuentaContable : VelleLio.Silverlight.Controls.Popup
	{
		/// <summary>
		/// Constructor arguments kept for the fetch in the Loaded handler and in
		/// ObtenerSaldoActual.
		/// </summary>
		CuentaContable _cuenta;
		int _anio = 0;
		int _idEmpresa = 0;
		int _idSucursal = 0;

		public PopupEstadoCuentaContable(CuentaContable cuenta, int anio, int idEmpresa, int idSucursal)
		{
			InitializeComponent();

			_cuenta = cuenta;
			_anio = anio;
			_idEmpresa = idEmpresa;
			_idSucursal = idSucursal;

			this.Loaded += new RoutedEventHandler(PopupEstadoCuentaContable_Loaded);

			this.grdAcumulados.TipoEntidadCaptura = typeof(AcumuladoMensualCuentaContable);
			this.grdAcumulados.TipoEntidadCapturaLista = typeof(ListaAcumuladoMensualCuentaContable);

			this.lblTotalSAldoActual.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(lblTotalSAldoActual_CajaTexto_KeyDown);
		}

		/// <summary>
		/// Keeps a repeated Loaded event from fetching the data and rebuilding the grid again.
		/// </summary>
		private bool _loaded = false;

		void PopupEstadoCuentaContable_Loaded(object sender, RoutedEventArgs e)
		{
			if (!_loaded)
			{
				this.fieldEstadoCuenta.Etiqueta = string.Format("Estado Cuenta del {0}: {1} {2}",
					_anio,
					_cuenta.LineaImpresion,
					_cuenta.Nombre.ToUpper());

				ServiciosCuentaContable.ObtenerSaldoMensualCuentaContable(_idEmpresa,
					_idSucursal,
					_anio,
					_cuenta.Id,
					new EventHandler((s, a) =>
				{
					// The service passes its result as the sender.
					this.SaldoMensualActual = (SaldoMensualCapturaPoliza)s;
					AsignarAcumulados();
				}));

				_loaded = true;
			}
		}

		/// <summary>
		/// Stored as the DataContext of LayoutRoot_Fuente; ObtenerAcumuladosMensuales reads the
		/// month figures through this property.
		/// </summary>
		public SaldoMensualCapturaPoliza SaldoMensualActual
		{
			get { return (SaldoMensualCapturaPoliza)LayoutRoot_Fuente.DataContext; }
			set { LayoutRoot_Fuente.DataContext = value; }
		}

		private void AsignarAcumulados(bool enBlanco = false)
		{
			ListaAcumuladoMensualCuentaContable list = ObtenerAcumuladosMensuales(enBlanco);
			this.grdAcumulados.FuenteDatos = list;
			

			// The list holds twelve rows, January to December, so the first row gives the year's
			// opening balance, the last row gives its closing balance, and the debit and credit
			// totals add up all twelve months.
			this.lblTotalSaldoAnterior.Text = list[0].SaldoAnteriorRender;
			this.lblTotalCargosAcumulados.Text = list.Sum(f => f.Cargos).ToString("#,##0.00");
			this.lblTotalAbonosAcumulados.Text = list.Sum(f => f.Abonos).ToString("#,##0.00");
			this.lblTotalSAldoActual.Text = list[list.Count - 1].SaldoActualRender;

            // Focus goes to the box whose KeyDown handler reacts to F9 and Escape.
            this.lblTotalSAldoActual.Foco(100);
		}

		/// <summary>
		/// A non-null _list replaces SaldoMensualActual before the rows are built.
		/// </summary>
		public ListaAcumuladoMensualCuentaContable ObtenerAcumuladosMensuales(bool enBlanco = false, SaldoMensualCapturaPoliza _list = null)
		{
			ListaAcumuladoMensualCuentaContable listAMCC = new ListaAcumuladoMensualCuentaContable();
			if (_list != null)
				this.SaldoMensualActual = _list;

			for (int c = 1; c < 13; c++)
			{
				decimal cu1 = 0;
				decimal h1 = 0;
				decimal d = 0;
				decimal h = 0;

				if (!enBlanco)
				{
					// Earlier movements include index 00; for March (c = 3) this sums D00, D01 and
					// D02, and the "0#" format turns 3 into "03".
					for (int i = 0; i < c; i++)
					{
						cu1 += Convert.ToDecimal(SaldoMensualActual.GetType().GetProperty("D" + i.ToString("0#")).GetValue(SaldoMensualActual, null));
						h1 += Convert.ToDecimal(SaldoMensualActual.GetType().GetProperty("H" + i.ToString("0#")).GetValue(SaldoMensualActual, null));
					}
				}


				if (!enBlanco)
				{
					d += Convert.ToDecimal(SaldoMensualActual.GetType().GetProperty("D" + c.ToString("0#")).GetValue(SaldoMensualActual, null));
					h += Convert.ToDecimal(SaldoMensualActual.GetType().GetProperty("H" + c.ToString("0#")).GetValue(SaldoMensualActual, null));
				}

				// With NaturalezaDelSaldo 1, a balance is debits minus credits, otherwise credits
				// minus debits. With cu1=500, h1=200, d=100 and h=50, nature 1 gives an opening
				// balance of 300 and a closing balance of 350, and any other nature gives -300 and
				// -350. When enBlanco is true, every amount is zero.
				listAMCC.Add(new AcumuladoMensualCuentaContable()
				{
					Mes = c,
					NombreMes = Tools.ObtenerMesNombre(c, false),
					SaldoAnterior = (!enBlanco ? SaldoMensualActual.CuentaContable.NaturalezaDelSaldo == 1 ? cu1 - h1 : h1 - cu1 : 0),
					Cargos = d,
					Abonos = h,
					SaldoActual = (!enBlanco ? SaldoMensualActual.CuentaContable.NaturalezaDelSaldo == 1 ? (cu1 + d) - (h1 + h) : (h1 + h) - (cu1 + d) : 0)
				});
			}

			return listAMCC;
		}

		/// <summary>
		/// Raised with the closing balance, a boxed decimal, as the sender.
		/// </summary>
		public event EventHandler ImportarSaldoActual;

		private void lblTotalSAldoActual_CajaTexto_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.F9:
					// Thousands separators are removed before parsing, so "1,234.50" becomes
					// 1234.50.
					decimal saldoActual = Convert.ToDecimal(this.lblTotalSAldoActual.Text.Replace(",", ""));
					if (ImportarSaldoActual != null)
					{
						ImportarSaldoActual.Invoke(saldoActual, new EventArgs());
					}
					Close();
					break;

				case Key.Escape:
					Close();
					break;
			}
		}

		/// <summary>
		/// Fetches the figures again, replaces SaldoMensualActual and passes December's SaldoActual
		/// to the callback as the sender.
		/// </summary>
		public void ObtenerSaldoActual(EventHandler callback)
		{
			ServiciosCuentaContable.ObtenerSaldoMensualCuentaContable(_idEmpresa,
				_idSucursal,
				_anio,
				_cuenta.Id,
				new EventHandler((s, a) =>
				{
					this.SaldoMensualActual = (SaldoMensualCapturaPoliza)s;
					ListaAcumuladoMensualCuentaContable list = ObtenerAcumuladosMensuales();
					callback.Invoke(list[list.Count - 1].SaldoActual, new EventArgs());
				}));
		}
	}
}
