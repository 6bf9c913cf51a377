/*
 * Configures and lays out a purchases journal report. The constructor reads grouping, page-break
 * and content options from a positional string array and stores them in fields. DataInitialize
 * uses those fields to choose which group sections are active and which field each one breaks on.
 * While the report renders, the format and before-print handlers hide footers that repeat another
 * footer's totals and collapse tax columns whose totals are not positive. Those handlers read the
 * data source as a List of rptDiariodeCompra rows and sum each tax over the whole list.
 */
using System;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioComprasSQLPoliza : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Kept as raw strings and parsed with bool.Parse only inside the footer Format handlers,
		/// so a value other than "true" or "false" (any case) fails while rendering, not here.
		/// </summary>
		private string saltoEmpresa = "";
		private string saltoSucursal = "";
		private int IdEmpresa = 0;
		/// <summary>
		/// Counts FetchData calls; it starts at zero and is never reset.
		/// </summary>
		private int y = 0;
		private string agrupados = "";
		private string agrupadosEmpSuc = "";
		private bool _mostrarTotalKilos = false;
		/// <summary>
		/// Content mode; 3 or 5 hides the detail section in DataInitialize.
		/// </summary>
		private int contenido = 0;
		
		/// <summary>
		/// ParametrosExtras needs at least eight entries, because indices 2 to 7 are read and
		/// indices 0 and 1 are not used here. Indices 6 and 7 are parsed at once, so a malformed
		/// flag or number throws during construction.
		/// </summary>
		public rptDiarioComprasSQLPoliza(string[] ParametrosExtras, SuperADMINISTRADOR.Core.EstructuraNivel estructura, NHibernate.ISession db, int IdEmpresa)
		{
			this.db = db;
			InitializeComponent();
			this.saltoEmpresa = ParametrosExtras[2];
			this.saltoSucursal = ParametrosExtras[3];

			agrupados = ParametrosExtras[4].Trim();
			agrupadosEmpSuc = ParametrosExtras[5].Trim();
			_mostrarTotalKilos = bool.Parse(ParametrosExtras[6].Trim());

            contenido = int.Parse(ParametrosExtras[7].Trim());
            this.IdEmpresa = IdEmpresa;
        }

		/// <summary>
		/// Runs before data is read, so the DataField and Visible changes made here decide the
		/// grouping for the whole run.
		/// </summary>
		private void rptDiarioCompras_DataInitialize(object sender, EventArgs e)
		{
			detail.Visible = true;
			if (contenido == 3 || contenido == 5)
			{
				detail.Visible = false;
			}

			// "2" turns off company and branch grouping. Any other value, including an empty
			// string, groups by EmpresaClave and then by SucursalClave.
			if (agrupadosEmpSuc == "2")
			{
				groupEmpresa.Visible = false;
				groupEmpresa.DataField = "";
				groupFooterEmpresa.Visible = false;

				groupSucursal.Visible = false;
				groupSucursal.DataField = "";
				groupFooterSucursal.Visible = false;
			}
			else
			{
				groupEmpresa.Visible = true;
				groupEmpresa.DataField = "EmpresaClave";
				groupFooterEmpresa.Visible = true;

				groupSucursal.Visible = true;
				groupSucursal.DataField = "SucursalClave";
				groupFooterSucursal.Visible = true;
			}

			// Each block matches one exact string, so at most one applies. Any other value leaves
			// the designer's group settings as they are. Groups are switched off by clearing
			// DataField as well as hiding the header and footer.
			if (agrupados == "1")
			{
				groupCuenta.DataField = "";
				groupCuenta.Visible = false;
				groupFooterCuenta.Visible = false;

				groupProveedor.Visible = false;
				groupProveedor.DataField = "";
				groupFooterProveedor.Visible = false;

				groupHeaderComprador.DataField = "";
				groupHeaderComprador.Visible = false;
				groupFooterComprador.Visible = false;

				groupVehiculo.Visible = false;
				groupVehiculo.DataField = "";
				groupFooterVehiculo.Visible = false;
			}

			if (agrupados == "3")
			{
				groupCrediContado.Visible = true;
				groupFooterCrediContado.Visible = true;
				groupCrediContado.DataField = "PagoA";

				groupDocumento.DataField = "";
				groupDocumento.Visible = false;
				groupFooterDocumento.Visible = false;
			}

			if (agrupados == "4")
			{
				groupHeaderComprador.DataField = "CompradorClave";
				groupHeaderComprador.Visible = true;
				groupFooterComprador.Visible = true;
				groupDocumento.DataField = "";
				groupDocumento.Visible = false;
				groupFooterDocumento.Visible = false;

				groupProveedor.Visible = false;
				groupProveedor.DataField = "";
				groupFooterProveedor.Visible = false;
			}

			if (agrupados == "5")
			{
				groupCuenta.DataField = "CuentaCompraClave";
				groupCuenta.Visible = true;
				groupFooterCuenta.Visible = true;
				groupDocumento.DataField = "";
				groupDocumento.Visible = false;
				groupFooterDocumento.Visible = false;

				groupProveedor.Visible = false;
				groupProveedor.DataField = "";
				groupFooterProveedor.Visible = false;

				groupHeaderComprador.DataField = "";
				groupHeaderComprador.Visible = false;
				groupFooterComprador.Visible = false;
			}


			// This option is the literal text "c.Proveedor.Clave", not a number like the other
			// options, so the caller must pass exactly that string.
			if (agrupados == "c.Proveedor.Clave")
			{
				groupProveedor.Visible = true;
				groupProveedor.DataField = "ProveedorClave";
				groupFooterProveedor.Visible = true;

				groupDocumento.Visible = false;
				groupDocumento.DataField = "";
				groupFooterDocumento.Visible = false;
			}

			if (agrupados == "7")
			{
				groupCuenta.DataField = "";
				groupCuenta.Visible = false;
				groupFooterCuenta.Visible = false;

				groupVehiculo.Visible = true;
				groupVehiculo.DataField = "VehiculoClave";
				groupFooterVehiculo.Visible = true;

				groupDocumento.Visible = false;
				groupDocumento.DataField = "";
				groupFooterDocumento.Visible = false;
			}

		}

		/// <summary>
		/// Each string joins seven footer text boxes. When the branch totals text equals the other
		/// set, the footer would repeat the same figures, so it is hidden.
		/// </summary>
		private void groupFooterSucursal_Format(object sender, EventArgs e)
		{
			string texto0 = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;
			string texto1 = textBox8.Text + textBox32.Text + textBox33.Text + textBox34.Text + textBox35.Text + textBox36.Text + textBox37.Text;
			if (texto1 == texto0)
			{
				groupFooterSucursal.Visible = false;
			}

			// A true flag starts a new page after each branch footer.
			if (bool.Parse(saltoSucursal))
				groupFooterSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
		}

		/// <summary>
		/// The company footer is hidden when its seven values match either of the two lower-level
		/// total sets.
		/// </summary>
		private void groupFooterEmpresa_Format(object sender, EventArgs e)
		{
			string texto0 = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;
			string texto1 = textBox8.Text + textBox32.Text + textBox33.Text + textBox34.Text + textBox35.Text + textBox36.Text + textBox37.Text;
			string texto2 = textBox7.Text + textBox9.Text + textBox27.Text + textBox28.Text + textBox29.Text + textBox30.Text + textBox31.Text;
			if (texto2 == texto1 || texto2 == texto0)
			{
				groupFooterEmpresa.Visible = false;
			}
			// This break is set on the company group header with NewPage.Before, not on this
			// footer.
			if (bool.Parse(saltoEmpresa))
				groupEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.Before;
		}

		/// <summary>
		/// Advances y once per fetch. The bounds check keeps the row read inside the list once y
		/// reaches Count.
		/// </summary>
		private void rptDiarioVentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
		{
			System.Collections.Generic.IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> reporte = (System.Collections.Generic.IList<SuperADMINISTRADOR.Core.rptDiariodeCompra>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource;
			int registros = reporte.Count;
			if (y < registros)
			{
				SuperADMINISTRADOR.Core.rptDiariodeCompra aux = reporte[y];
			}
			y++;
		}

		private void reportFooterReport_Format(object sender, EventArgs e)
		{
			string texto0 = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;
			string texto1 = textBox8.Text + textBox32.Text + textBox33.Text + textBox34.Text + textBox35.Text + textBox36.Text + textBox37.Text;
			string texto2 = textBox7.Text + textBox9.Text + textBox27.Text + textBox28.Text + textBox29.Text + textBox30.Text + textBox31.Text;
			string texto3 = textBox1.Text + textBox2.Text + textBox3.Text + textBox4.Text + textBox5.Text + textBox6.Text + textBox40.Text;

		}

		private void reportHeaderReport_BeforePrint(object sender, EventArgs e)
		{

		}
		private void groupEtiquetas_BeforePrint(object sender, EventArgs e)
		{
            // The cast needs a concrete List; any other IList source throws InvalidCastException.
            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> reporte = (System.Collections.Generic.List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)this.DataSource;
			// iva counts the tax columns hidden so far. Each later column and label moves left by
			// 0.75 for every hidden column before it.
			int iva = 0;
			decimal ieps = 0;
			bool conIeps = false;

			// A column shows only when its sum is greater than zero. An empty list sums to 0, so
			// every optional column is hidden.
			decimal getiva = reporte.Sum(p => p.IVA);
			if (getiva > 0)
			{
				decimal getieps = reporte.Sum(p => p.IEPSTrasladado);//Solo obtuve esta sum si hay IVA en el reporte
				for (int j = 0; j < reporte.Count; j++)
				{
					if (reporte[j].TipoIeps == "IEPS")
					{
						conIeps = true;
						ieps = reporte[j].SubTotalIeps;
					}
				}
			}
			else
			{
				this.lblIva.Visible = false;
				iva++;
			}

			decimal getieps2 = reporte.Sum(p => p.IEPSTrasladado);
			if (getieps2 > 0 || conIeps)
			{
				getieps2 += ieps;
			}
        
			// For example, if the IVA total is 0, iva becomes 1 and textBox24 moves 0.75 left. If
			// ImpuestoLocal is also 0, textBox25 then moves 1.5 left.
			for (int j = 0; j < iva; j++)
			{
				textBox24.Location = new System.Drawing.PointF(textBox24.Location.X - 0.75f, textBox24.Location.Y);
			}

			decimal getimpuestoLocal = reporte.Sum(p => p.ImpuestoLocal);
			if (getimpuestoLocal > 0)
			{
			}
			else
			{
				this.textBox24.Visible = false;
				iva++;
			}

			for (int j = 0; j < iva; j++)
			{
				textBox25.Location = new System.Drawing.PointF(textBox25.Location.X - 0.75f, textBox25.Location.Y);
			}

			decimal getisrRetenido = reporte.Sum(p => p.ISRRetenido);
			if (getisrRetenido > 0)
			{
			}
			else
			{
				this.textBox25.Visible = false;
				iva++;
			}

			for (int j = 0; j < iva; j++)
			{
				textBox26.Location = new System.Drawing.PointF(textBox26.Location.X - 0.75f, textBox26.Location.Y);
			}

			decimal getivaRetenido = reporte.Sum(p => p.IVARetenido);
			if (getivaRetenido > 0)
			{
			}
			else
			{
				this.textBox26.Visible = false;
				iva++;
			}

			// The total and purchase labels move by all hidden columns; with all four taxes at
			// zero they shift 3.0 left.
			for (int j = 0; j < iva; j++)
			{
				lblTotal.Location = new System.Drawing.PointF(lblTotal.Location.X - 0.75f, lblTotal.Location.Y);
				lblCpra.Location = new System.Drawing.PointF(lblCpra.Location.X - 0.75f, lblCpra.Location.Y);
				textBox111.Location = new System.Drawing.PointF(textBox111.Location.X - 0.75f, textBox111.Location.Y);
				textBox110.Location = new System.Drawing.PointF(textBox110.Location.X - 0.75f, textBox110.Location.Y);
			}
		}

		private void detail_BeforePrint(object sender, EventArgs e)
		{
			// Runs for each detail row and re-sums the whole list every time, so the same columns
			// hide or show on every row.
			System.Collections.Generic.IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> reporte = (System.Collections.Generic.List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)this.DataSource;
			int iva = 0;
			decimal getiva = reporte.Sum(p => p.IVA);
			if (getiva > 0)
			{
			}
			else
			{
				this.lblIva.Visible = false;
				iva++;
				this.txtIVA.Visible = false;
			}

			decimal getieps = reporte.Sum(p => p.IEPSTrasladado);
			if (getieps > 0)
			{
			}
			else
			{
			}

			// Unlike the header, txtIVA itself moves here along with txtImpLocal when IVA is
			// hidden.
			for (int j = 0; j < iva; j++)
			{
				txtIVA.Location = new System.Drawing.PointF(txtIVA.Location.X - 0.75f, txtIVA.Location.Y);
				txtImpLocal.Location = new System.Drawing.PointF(txtImpLocal.Location.X - 0.75f, txtImpLocal.Location.Y);
			}

			decimal getimpuestoLocal = reporte.Sum(p => p.ImpuestoLocal);
			if (getimpuestoLocal > 0)
			{
			}
			else
			{
				this.txtImpLocal.Visible = false;
				iva++;
			}

			for (int j = 0; j < iva; j++)
			{
				txtISRRet.Location = new System.Drawing.PointF(txtISRRet.Location.X - 0.75f, txtISRRet.Location.Y);
			}

			decimal getisrRetenido = reporte.Sum(p => p.ISRRetenido);
			if (getisrRetenido > 0)
			{
			}
			else
			{
				this.txtISRRet.Visible = false;
				iva++;
			}

			for (int j = 0; j < iva; j++)
			{
				txtIVARet.Location = new System.Drawing.PointF(txtIVARet.Location.X - 0.75f, txtIVARet.Location.Y);
			}

			decimal getivaRetenido = reporte.Sum(p => p.IVARetenido);
			if (getivaRetenido > 0)
			{
			}
			else
			{
				this.txtIVARet.Visible = false;
				iva++;
			}
			// The last shift uses the final count, so with IVA and IVARetenido at zero,
			// txtTotalEnc, txtCpra and textBox110 move 1.5 left.
			for (int j = 0; j < iva; j++)
			{
				txtTotalEnc.Location = new System.Drawing.PointF(txtTotalEnc.Location.X - 0.75f, txtTotalEnc.Location.Y);
				txtCpra.Location = new System.Drawing.PointF(txtCpra.Location.X - 0.75f, txtCpra.Location.Y);
				textBox110.Location = new System.Drawing.PointF(textBox110.Location.X - 0.75f, textBox110.Location.Y);
			}


			// Fixes the row height after the layout changes.
			detail.Height = 0.15f;
			
		}

	}
}
