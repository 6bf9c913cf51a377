/*
 * Configures and drives a grouped ActiveReports listing of invoices with balances. The constructor
 * reads a pipe-separated parameter string and decides which group levels (company, branch,
 * creating user, seller, client) are shown or removed. FetchData caches the bound row list and
 * flags whether company headers should be hidden. The detail and footer Format handlers compare
 * the rendered total texts of nested levels and hide a footer whose sum repeats the level beneath
 * it. Grand-total and page-break decisions also use the cached list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Validation;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptFacturasConSaldo : ActiveReport
	{
        private String ordenado = "";
        private String[] _extraparams;
        private Boolean _mostrarEmpresa = true;
        private Int32 _idEmpresa;
        private Boolean _saltoHoja = false;
        private Int32 totalRegistros;
        /// <summary>
        /// Cached copy of the bound DataSource. The footer handlers sum and sort it, so it must be
        /// set by FetchData before any footer formats.
        /// </summary>
        IList<rptFacturasConSaldoEnt> _objs = null;
        /// <summary>
        /// Abono of the most recently formatted detail row. The client footer reads it because it
        /// formats after that group's last detail row.
        /// </summary>
        Decimal importeDetalleCliente = 0;
        private int i = 0;

        public rptFacturasConSaldo(string extraParams, Int32 idEmpresa)
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Expects at least three fields, for example "2|3|false": [0] is a detail level parsed
            // as Int32, [1] is an ordering code, and [2] is a page-break flag read by
            // Boolean.Parse. Fewer fields throw IndexOutOfRange, and a non-boolean third field
            // throws FormatException.
            _extraparams = extraParams.Split('|');
            
            ordenado = _extraparams[1].ToString();
            _saltoHoja = Boolean.Parse(_extraparams[2]);

			switch (_extraparams[1])
			{
                // Clearing a group's DataField removes that grouping entirely rather than only
                // hiding its band, so rows are no longer split on that key.
                case "1":
                    this.groupUsuarioElabora.Visible = true;
                    this.groupFooterUsuarioElabora.Visible = true;
                    groupVendedor.Visible = false;
                    groupVendedor.DataField = "";
                    groupFooterVendedor.Visible = false;
                    break;
                case "2":
                    groupVendedor.Visible = true;
                    groupFooterVendedor.Visible = true;
                    groupUsuarioElabora.Visible = false;
                    groupFooterUsuarioElabora.Visible = false;
                    break;
                case "3":
                    groupUsuarioElabora.Visible = false;
                    groupUsuarioElabora.DataField = "";
                    groupVendedor.Visible = false;
                    groupVendedor.DataField = "";
                    groupFooterUsuarioElabora.Visible = false;
                    groupFooterVendedor.Visible = false;
                    break;
                case "4":
                    this.groupCliente.Visible = true;
                    this.groupFooterCliente.Visible = true;
                    this.groupUsuarioElabora.Visible = true;
                    this.groupFooterUsuarioElabora.Visible = true;
                    this.groupVendedor.Visible = true;
                    this.groupFooterVendedor.Visible = true;
                    break;
            }

            // Level 2 keeps client headers but drops their subtotals. Level 3 removes every
            // grouping below branch and leaves only company and branch, with the branch line in
            // plain Arial 8 instead of bold.
            if (Int32.Parse(_extraparams[0]) == 2)
            {
                groupFooterCliente.Visible = false;
            }
            else if (Int32.Parse(_extraparams[0]) == 3)
            {
                groupCliente.Visible = false;
                groupCliente.DataField = "";
                groupVendedor.Visible = false;
                groupVendedor.DataField = "";
                groupUsuarioElabora.Visible = false;
                groupUsuarioElabora.DataField = "";
                groupFooterSucursal.Visible = false;
                groupFooterVendedor.Visible = false;
                groupFooterUsuarioElabora.Visible = false;
                groupFooterCliente.Visible = false;
                txtClaveEmpSuc.Font = new System.Drawing.Font("Arial", 8F);
                txtClaveSuc.Font = new System.Drawing.Font("Arial", 8F);
                txtSucursal.Font = new System.Drawing.Font("Arial", 8F);
            }
            _idEmpresa = idEmpresa;
        }

        private void rptMovimientosPagos_FetchData(object sender, FetchEventArgs eArgs)
        {
            // Each fetch re-reads the count from the bound list, which must be an IList of
            // rptFacturasConSaldoEnt or the cast throws.
            totalRegistros = ((IList<rptFacturasConSaldoEnt>)this.DataSource).Count;
            
            if(i == 0)
            {
                _objs = ((IList<rptFacturasConSaldoEnt>)this.DataSource);
            }
            
            if (i < totalRegistros)
            {
                rptFacturasConSaldoEnt Reporte = ((IList<rptFacturasConSaldoEnt>)this.DataSource)[i];
                // A row belonging to the company passed to the constructor suppresses the company
                // header. Any other company shows it.
                if (_idEmpresa == Reporte.IdEmpresa)
                {
                    _mostrarEmpresa = false;
                }
                else
                {
                    _mostrarEmpresa = true;
                }
            }
        }

        private void groupEmpresa_Format(object sender, EventArgs e)
        {
            if (!_mostrarEmpresa)
            {
                this.groupEmpresa.Visible = false;
            }
        }

        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {
            // The sum is formatted as "#,##0.00" and compared as text, so it matches only when the
            // company total uses the same format. A match means all rows belong to one company,
            // and the grand total would repeat it.
            string totalSuma = _objs.Sum(P => P.Abono).ToString("#,##0.00");
            if (totalSuma.Equals(txtTotalEmpresa.Text))
            {
                this.groupFooterEtiquetas.Visible = false;
            }
        }

        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            // Text equality with the branch total means the company held a single branch, so the
            // company footer is hidden as redundant.
            if (txtTotalEmpresa.Text == txtTotalSucursal.Text)
            {
                this.groupFooterEmpresa.Visible = false;
            }
        }

        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            int claveMayor = 0;
            if (_objs.Count > 0)
            {
                // Finds the highest SucursalClave in the data. An empty list leaves it at 0.
                claveMayor = _objs.OrderBy(P => P.SucursalClave).Cast<dynamic>().ToList()[_objs.Count - 1].SucursalClave;
            }
            // txtTotalClaveSucursal is transparent and holds the current branch key. The last
            // branch never forces a page break. Other branches break after only when the
            // page-break flag was true, and otherwise keep whatever NewPage was already set.
            if (txtTotalClaveSucursal.Text == claveMayor.ToString())
            {
                this.groupFooterSucursal.NewPage = NewPage.None;
            }
            else if (_saltoHoja)
            {
                this.groupFooterSucursal.NewPage = NewPage.After;
            }
        } 

        private void groupFooterUsuarioElabora_Format(object sender, EventArgs e)
        {
            // The same redundancy rule applies one level down. The user total is hidden when it
            // equals the seller total, and the seller total is hidden when it equals the client
            // total.
            if (txtTotalUsuario.Text == txtTotalVendedor.Text)
            {
                this.groupFooterUsuarioElabora.Visible = false;
            }
        }

        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {
            if (txtTotalVendedor.Text == txtTotalCliente.Text)
            {
                this.groupFooterVendedor.Visible = false;
            }
        }

        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            if (this.ordenado == "3")
            {
                // Commas are stripped before parsing. Example: a client with one invoice of Abono
                // 1,250.00 totals "1,250.00", which parses to 1250 and equals the last detail's
                // 1250. The subtotal labels are hidden and the band shrinks to 0.14.
                if (decimal.Parse(txtTotalCliente.Text.Replace(",", "")) == importeDetalleCliente)
                {
                    textBox25.Visible = txtTotalCliente.Visible = txtDoctosCliente.Visible = txtTotalDocumentos.Visible = false;
                    groupFooterCliente.Height = .14F;
                }
                else
                {
                    textBox25.Visible = txtTotalCliente.Visible = txtDoctosCliente.Visible = txtTotalDocumentos.Visible = true;
                    groupFooterCliente.Height = .333F;
                }
            }
        }

        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
        }

        private void detail_Format(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtAbono.Text))
            {
                // An empty Abono is treated as 0, and commas are removed so the formatted text
                // parses as decimal.
                importeDetalleCliente = decimal.Parse(this.txtAbono.Text.Replace(",", ""));
            }   
            else
            {
                importeDetalleCliente = 0;
            }
        }
    }
}
