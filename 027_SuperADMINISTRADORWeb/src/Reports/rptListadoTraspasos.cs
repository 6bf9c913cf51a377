/*
 * Builds a transfers listing report whose layout is set once in the constructor from a parameter
 * object and then adjusted in section Format handlers as each group is printed. The constructor
 * picks whether detail lines show, which company and branch fields drive the groups, and where
 * page breaks fall. The handlers read bound field values to size the voucher band, hide the header
 * for the caller's own company, and label each transfer's delivery status. The stored parameters
 * and company name are the state shared between the constructor and the handlers.
 */
using System;

using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptListadoTraspasos : DataDynamics.ActiveReports.ActiveReport
    {
        public rptListadoTraspasos(rptListadoTraspasosUT parametros, string nombreEmpresa)
        {
            InitializeComponent();
            // Kept for ghEmpresa_Format, which compares each group's company name against it.
            _nombreEmpresa = nombreEmpresa;
            this._parametros = parametros;
            // Contenido 1 hides the detail lines so only group rows print; any other value shows
            // them.
            if (parametros.Contenido == 1)
            {
                detail.Visible = false;                
            }
            else
            {
                detail.Visible = true;
            }

            // OrdenadoPor 2 regroups by the transfer's counterpart company and branch, relabels
            // the headers as destination, and moves the plain SucursalId onto the inner
            // ghSucursalDestino group; other values keep the designer bindings.
            if (parametros.OrdenadoPor == 2)
            {
                this.txtEmpOrigenDestino.Text = "Empresa Destino:";
                this.ghEmpresa.DataField = "EmpresaIdTraspaso";
                this.txtEmpresaClave.DataField = "EmpresaClaveTraspaso";
                this.txtEmpresaNombre.DataField = "EmpresaNombreTraspaso";
                this.txtSucOrigenDestino.Text = "Sucursal Destino";
                this.ghSucursal.DataField = "SucursalIdTraspaso";
                this.txtSucursalClave.DataField = "SucursalClaveTraspaso";
                this.txtSucursalNombre.DataField = "SucursalNombreTraspaso";
                this.ghSucursalDestino.DataField = "SucursalId";
            }
            // The company break starts a new page before the company footer prints, while the
            // branch break starts one after the branch footer.
            if (parametros.SaltoEmpresa == true)
            {
                this.gfEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.Before;
            }
            else
            {
                this.gfEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.None;
            }
            if (parametros.SaltoSucursal == true)
            {
                this.gfSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }
            else
            {
                this.gfSucursal.NewPage = DataDynamics.ActiveReports.NewPage.None;
            }
        }
        
        private void groupComprobante_Format(object sender, EventArgs e)
        {
            // The band grows to 0.300 only when the copied-requisitions text is non-empty; a null
            // value or "" keeps it at 0.145.
            if (this.txtRequisicionesCopiadas.Value != null)
            {
                if (this.txtRequisicionesCopiadas.Value.ToString() != "")
                {
                    this.groupComprobante.Height = 0.300f;
                }
                else
                {
                    this.groupComprobante.Height = 0.145f;
                }
            }
            else
            {
                this.groupComprobante.Height = 0.145f;
            }

            // In the summary-only mode the voucher fields get a style built from txtFecha's style
            // with the bold declaration removed.
            if (_parametros.Contenido == 1)
            {
                string negrita = "font-weight: bold;";
                this.txtFecha.Style = this.txtFecha.Style.Replace(negrita, "");
                this.txtSerieFolio.Style = this.txtFecha.Style.Replace(negrita, "");
                this.txtSucursalClaveComprobante.Style = this.txtFecha.Style.Replace(negrita, "");
                this.txtSucursalNombreComprobante.Style = this.txtFecha.Style.Replace(negrita, "");
                this.txtSucursalClaveTraspasoComprobante.Style = this.txtFecha.Style.Replace(negrita, "");
                this.txtSucursalNombreTraspasoNombre.Style = this.txtFecha.Style.Replace(negrita, "");
                this.txtTextoComentario.Style = this.txtFecha.Style.Replace(negrita, "");
                this.txtRequisicionesCopiadas.Style = this.txtFecha.Style.Replace(negrita, "");
            }
        }

        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            // The match is an exact string comparison, so any difference in case or spacing leaves
            // the header visible.
            if (this.txtEmpresaNombre.Text == _nombreEmpresa)
                this.ghEmpresa.Visible = false;
            else
                this.ghEmpresa.Visible = true;
        }

        private void detail_Format(object sender, EventArgs e)
        {
            
        }

        private void ghEntregadoTransito_Format(object sender, EventArgs e)
        {
            // A null or false delivery flag shows "En Tránsito"; only a value that
            // Convert.ToBoolean reads as true shows "Entregado".
            if (this.txtSeHizoEntradaMercanciaTraspasoValue.Value != null)
            {
                if (Convert.ToBoolean(this.txtSeHizoEntradaMercanciaTraspasoValue.Value) == false)
                {
                    this.txtSeHizoEntradaMercanciaTraspaso.Text = "En Tránsito";
                }
                else
                {
                    this.txtSeHizoEntradaMercanciaTraspaso.Text = "Entregado";
                }
            }
            else
            {
                this.txtSeHizoEntradaMercanciaTraspaso.Text = "En Tránsito";
            }
            
        }
      
    }
}
