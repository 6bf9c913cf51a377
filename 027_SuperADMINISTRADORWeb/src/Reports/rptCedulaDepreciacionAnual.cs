/*
 * Runs the annual depreciation schedule report's layout logic. The constructor stores the company
 * name and parameters. When the content option is 4, it also points two detail boxes at other data
 * fields and retitles their column headers. The reporting engine then raises the Format handlers
 * as it lays out each section. They decide which group headers show, make parent rows bold, add a
 * write-off block under some parent rows, and compute the footer totals from the report's data
 * source list. `_parametros` and `_esEmpSuc` are set once here and read by every handler
 * afterwards.
 */
using SuperADMINISTRADOR.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptCedulaDepreciacionAnual : ActiveReport
    {
        private string _nombreEmpresa;
        private rptCedulaDepreciacionUI _parametros;        
        private bool _primerVez;
        private bool _esEmpSuc;

        public rptCedulaDepreciacionAnual(string nombreEmpresa, rptCedulaDepreciacionUI parametros)
        {
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            _primerVez = true;
            // Orden 1 groups rows under company and branch headers; any other value hides both
            // headers.
            _esEmpSuc = _parametros.Orden == 1; // 1 (Empresa/Sucursal), Cuenta

            // This rebinding must happen here, before data is bound, so that detail rows and the
            // footer total for option 4 show the balance fields instead.
            if (_parametros.Contenido == 4) // 1 (Unicamente Depreciación de Activos Fijos), 2 (Activos vigentes y las bajas), 3 (Unicamente Activos Fijos por Cuenta), 4 (Cálculo para pago de PTU)
            {
                this.txtT1.Text = "Sdo.xDed.Cont";
                this.txtT2.Text = "Sdo.xDed.Actz";
                this.txtDepreciacionEjercicioActual.DataField = "SaldoDeduccionContable";
                this.txtPorDepreciar.DataField = "SaldoDeduccionActualizada";
            }
        }

        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            if (_esEmpSuc)
            {
                // The company header is hidden when its bound name matches the name passed in, so
                // a single company is not printed twice below the page header.
                ghEmpresa.Visible = _nombreEmpresa != this.txtEmpresaNombre.Text;
            }
            else if (!_esEmpSuc)
            {
                ghEmpresa.Visible = _esEmpSuc;
            }
        }

        private void ghSucursal_Format(object sender, EventArgs e)
        {
            ghSucursal.Visible = _esEmpSuc;
        }

        private void detail_Format(object sender, EventArgs e)
        {
            // The hidden `txtActivoFijoNivel` box carries the row level. A null value converts to
            // 0 and is treated as a non-parent row.
            int nivel = Convert.ToInt32(this.txtActivoFijoNivel.Value);
            this.line1.Visible = nivel == 1;
            this._primerVez = false;
            // A parent row (level 1) gets 0.79 in of height to leave room for the separator at
            // 0.62. Other rows shrink to 0.47 and show only their three data lines.
            this.detail.Height = this.line1.Visible ? 0.79F : 0.47F;

            // Se esconden los campos de los Activos Fijos vigentes
            List<DataDynamics.ActiveReports.TextBox> campos = new List<DataDynamics.ActiveReports.TextBox>() { this.txtBaja1, this.txtBaja2, this.txtBaja3, this.txtBaja4, this.txtBaja5, this.txtBaja6, this.txtBaja7, this.txtBaja8 };
            // Every row starts with the write-off block hidden, because visibility changes would
            // otherwise carry over from the previous row.
            foreach (DataDynamics.ActiveReports.TextBox campo in campos)
            {
                campo.Visible = false;
            }
            this.line2.Visible = false;

            foreach (DataDynamics.ActiveReports.ARControl control in this.detail.Controls)
            {
                if (control.Name != null)
                {
                    // Only controls named "txt…" are cast, which skips the line controls and
                    // `textBox26`/`textBox27`.
                    if (control.Name.StartsWith("txt"))
                    {
                        DataDynamics.ActiveReports.TextBox textbox = (DataDynamics.ActiveReports.TextBox)control;
                        string negritas = "font-weight: bold";
                        string normal = "font-weight: normal";

                        // Both weight declarations are stripped before bold is re-added, so
                        // repeated formatting never stacks them. For example, "font-size: 7.5pt;
                        // font-weight: normal; text-align: right" becomes "font-weight: bold;
                        // font-size: 7.5pt; text-align: right" on a parent row.
                        textbox.Style = textbox.Style.Replace(normal + ";", "").Replace(normal, "");
                        textbox.Style = textbox.Style.Replace(negritas + ";", "").Replace(negritas, "");

                        if (nivel == 1)
                        {
                            textbox.Style = negritas + "; " + textbox.Style;
                        }
                    }
                }
            }

            if (line1.Visible) //Si es un registro padre, entonces lo demás desasparezca
            {
                this.detail.Height = 0.79F;
                decimal valorBaja = Convert.ToDecimal(this.txtBaja2.Value);
                // The write-off block appears only for a parent row with a positive ValorTotalBaja
                // and content option 2. It replaces line1 with line2 at 1.12 in and grows the row
                // to 1.29 in.
                if (valorBaja > 0 && _parametros.Contenido == 2)
                {
                    foreach (DataDynamics.ActiveReports.TextBox campo in campos)
                    {
                        campo.Visible= true;
                    }
                    this.line2.Visible = true;
                    this.line1.Visible = false;                    
                    this.detail.Height = 1.29F;
                }
            }
        }

        private void gfSucursal_Format(object sender, EventArgs e)
        {
           
        }

        private void gfEmpresa_Format(object sender, EventArgs e)
        {

        }

        private void gfTitulos_Format(object sender, EventArgs e)
        {
        }

        private void reportFooter1_Format(object sender, EventArgs e)
        {
            //Imprime los pies del reporte
            List<CedulaActivoFijo> datos = (List<CedulaActivoFijo>)this.DataSource;
            List<DataDynamics.ActiveReports.TextBox> camposTxtFooter = new List<DataDynamics.ActiveReports.TextBox>() { this.txtRF1, this.txtRF2, this.txtRF3, this.txtRF4, this.txtRF5, this.txtRF6, this.txtRF7, this.txtRF8 };
            foreach (DataDynamics.ActiveReports.TextBox campo in camposTxtFooter)
            {
                campo.Visible = false;
            }
            // At 0.65 in, the footer cuts off the write-off rows, which start at 0.791 in.
            this.reportFooter1.Height = 0.65F;
            if (datos != null)
            {
                // The count and the main totals include only rows whose ActivoFijoNivel is 2, so
                // parent rows are not summed twice.
                this.txtTotalRegistros.Value = datos.Where(f => f.ActivoFijoNivel == 2).Select(f => f.ActivoFijoId).Count();
                this.txtTotalValorTotal.Value = datos.Where(f => f.ActivoFijoNivel == 2).Sum(f => f.ImporteDeducible);
                this.txtTotalDepreciacionMeses.Value = datos.Where(f => f.ActivoFijoNivel == 2).Sum(f => f.DepreciacionMeses);
                this.txtTotalDepreciacionMesesActualizada.Value = datos.Where(f => f.ActivoFijoNivel == 2).Sum(f => f.DepreciacionMesesActualizada);
                this.txtTotalDepreciacionEjercicioAnterior.Value = datos.Where(f => f.ActivoFijoNivel == 2).Sum(f => f.DepreciacionEjercicioAnterior);
                this.txtTotalDepreciacionEjercicioActual.Value = datos.Where(f => f.ActivoFijoNivel == 2).Sum(f => f.DepreciacionEjercicioActual);
                this.txtTotalPorDepreciar.Value = datos.Where(f => f.ActivoFijoNivel == 2).Sum(f => f.PorDepreciar);
                if (_parametros.Contenido == 4) // 1 (Unicamente Depreciación de Activos Fijos), 2 (Activos vigentes y las bajas), 3 (Unicamente Activos Fijos por Cuenta), 4 (Cálculo para pago de PTU)
                {
                    // For option 4, these two totals are replaced by the balance fields summed
                    // over rows whose ActivoFijoNumeroNivel is 1.
                    this.txtTotalDepreciacionEjercicioActual.Value = datos.Where(f => f.ActivoFijoNumeroNivel == 1).Sum(f => f.SaldoDeduccionContable);
                    this.txtTotalPorDepreciar.Value = datos.Where(f => f.ActivoFijoNumeroNivel == 1).Sum(f => f.SaldoDeduccionActualizada);
                }
                decimal depreciacionMesesContable = Convert.ToDecimal(this.txtTotalDepreciacionMeses.Value);
                decimal depreciacionMesesActualizada = Convert.ToDecimal(this.txtTotalDepreciacionMesesActualizada.Value);
                // The difference is the updated total minus the book total. For example, 1,150.00
                // − 1,000.00 = 150.00.
                this.txtTotalDif.Value = depreciacionMesesActualizada - depreciacionMesesContable;

                decimal bajas = datos.Where(f => f.ActivoFijoNumeroNivel == 1).Select(f => f.ValorTotalBaja).Sum();
                // This mirrors the detail rule: the write-off summary shows only when the summed
                // ValorTotalBaja is positive and the content option is 2. The footer then grows to
                // 1.16 in.
                if (bajas > 0 && _parametros.Contenido == 2)
                {
                    this.reportFooter1.Height = 1.16F;
                    this.txtRF2.Value = bajas;
                    this.txtRF4.Value = datos.Where(f => f.ActivoFijoNumeroNivel == 1).Select(f => f.ValorTotalVigente).Sum();
                    this.txtRF6.Value = datos.Where(f => f.ActivoFijoNumeroNivel == 1).Select(f => f.DepreciacionAcumuladaBaja).Sum();
                    this.txtRF8.Value = datos.Where(f => f.ActivoFijoNumeroNivel == 1).Select(f => f.DepreciacionAcumuladaVigente).Sum();


                    foreach (DataDynamics.ActiveReports.TextBox campo in camposTxtFooter)
                    {
                        campo.Visible = true;
                    }
                }
            }
        }

        private void groupHeader1_Format(object sender, EventArgs e)
        {
            // This header repeats on every page, so the timestamp is taken each time a page header
            // is formatted.
            this.txtNombreEmpresa.Value = _nombreEmpresa;
            this.txtNombreReporte.Value = _parametros.NombreReporte;
            this.lblFecha.Value = DateTime.Now.ToString();
        }
    }
}
