/*
 * An ActiveReports report that prints tiques grouped by company, branch and one of user, vendor or
 * worker, with subtotal, IVA and total fields. The constructor stores the parameters, company name
 * and two lists, then decides which sections are visible from the content and order options. It
 * also rebinds the person group to one of three field sets. During rendering, the Format handlers
 * set page breaks for the company and branch headers, hide the company header for the
 * constructor's company name, and build the series-folio text of each detail row.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioTiques : ActiveReport
    {
        /// <summary>
        /// Read both in the constructor and in every Format handler, so it must be non-null for the
        /// whole life of the report.
        /// </summary>
        private rptDiarioTiqueUI _parametros;
        
        private IList<dynamic> _listAM;
        private IList<dynamic> _listAA;
        /// <summary>
        /// Compared with the text of txtEmpresaNombre in ghEmpresa_Format to decide whether the
        /// company header is shown.
        /// </summary>
        private string _nombreEmpresa;

        private Detail detail;
        private GroupHeader ghTitulos;
        private GroupFooter gfTitulos;
        private GroupHeader ghEmpresa;
        private GroupFooter gfEmpresa;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private TextBox txtEmpHeader;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox txtSerieFolio;
        private TextBox textBox15;
        private TextBox txtSerieFolioFactura;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox textBox21;
        private TextBox textBox22;
        private TextBox textBox23;
        private GroupHeader ghSucursal;
        private GroupFooter gfSucursal;
        private GroupHeader ghUsuarioVendedorTabajador;
        private GroupFooter gfUsuarioVendedorTabajador;
        private TextBox textBox24;
        private TextBox txtEmpresaNombre;
        private TextBox textBox26;
        private TextBox textBox27;
        private TextBox textBox28;
        private TextBox txtSucursalNombre;
        private TextBox textBox30;
        private TextBox txtUVTClave;
        private TextBox txtUVTNombre;
        private TextBox textBox34;
        private TextBox textBox33;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox textBox37;
        private TextBox textBox46;
        private TextBox textBox47;
        private TextBox textBox48;
        private TextBox textBox49;
        private TextBox txtTRSubtotal;
        private TextBox txtTRIVA;
        private TextBox txtTRTotal;
        private TextBox textBox53;
        private TextBox textBox42;
        private TextBox textBox43;
        private TextBox textBox44;
        private TextBox textBox45;
        private Line line4;
        private Line lnTotalPeriodo;
        private Line line3;
        private Line line1;
        private TextBox txtSerie;
        private TextBox txtFolio;
        private TextBox txtEtiquetaTotalUVT;
        private TextBox txtEtiquetaTotalEmpresa;
        private TextBox txtEtiquetaTotal;
        private TextBox txtEtiquetaTotalSucursal;
        private TextBox textBox14;
        private TextBox textBox16;
        private TextBox txtHGUVTSubtotal;
        private TextBox txtHGUVTIVA;
        private TextBox txtHGUVTTotal;
        private TextBox txtEmpresaId;
        private TextBox txtSucursalId;
        private TextBox txtUVTId;
        private TextBox txtTAMSubtotal;
        private TextBox txtTAMIVA;
        private TextBox txtTAMTotal;
        private TextBox textBox32;
        private TextBox textBox38;
        private Line line2;
        private TextBox txtTAASubtotal;
        private TextBox txtTAAIVA;
        private TextBox txtTAATotal;
        private TextBox textBox54;
        private TextBox textBox55;
        private Line line6;
        private TextBox txtCancelada;

        public rptDiarioTiques(rptDiarioTiqueUI rptParametros, string NombreEmpresa, IList<Object> listAM, IList<Object> listAA)
        {
            // Must run first, because every line after it dereferences section and control fields
            // that would otherwise still be null.
            InitializeComponent();

            _parametros = rptParametros;                  
            _nombreEmpresa = NombreEmpresa;
            _listAM = listAM;
            _listAA = listAA;

            #region FILTROS (PARAMETROS)      

            //-->DETALLE
            detail.Visible = (_parametros.Contenido == ReportesUI.RptDetalladoVales.ContUVTDetalle) ? true : false;
            // Detail rows and the person-group footer both show only for ContUVTDetalle, and any
            // other content value hides them both.
            gfUsuarioVendedorTabajador.Visible = (_parametros.Contenido == ReportesUI.RptDetalladoVales.ContUVTDetalle) ? true : false;

            //-->OCULTA
            txtHGUVTSubtotal.Visible = (_parametros.Contenido == ReportesUI.RptDetalladoVales.ContUVTOculta) ? true : false;
            // With ContUVTOculta these three group totals appear instead, so each group shows its
            // amounts even though its detail rows are hidden.
            txtHGUVTIVA.Visible = (_parametros.Contenido == ReportesUI.RptDetalladoVales.ContUVTOculta) ? true : false;
            txtHGUVTTotal.Visible = (_parametros.Contenido == ReportesUI.RptDetalladoVales.ContUVTOculta) ? true : false;

            //-->OCULTAR PORQUE CUANDOS ALLENA MAS DE UNA PAGINA NO RESPETA EL CODIGO  0
            ghEmpresa.Visible = (_parametros.Orden == (int)ReportesUI.RptDetalladoVales.OrdEmpresaSucVenTraUsu.Empresa) ? true : false;
            // All four company and branch sections share one test, so an Orden other than Empresa
            // removes both grouping levels together.
            gfEmpresa.Visible = (_parametros.Orden == (int)ReportesUI.RptDetalladoVales.OrdEmpresaSucVenTraUsu.Empresa) ? true : false;
            ghSucursal.Visible = (_parametros.Orden == (int)ReportesUI.RptDetalladoVales.OrdEmpresaSucVenTraUsu.Empresa) ? true : false;
            gfSucursal.Visible = (_parametros.Orden == (int)ReportesUI.RptDetalladoVales.OrdEmpresaSucVenTraUsu.Empresa) ? true : false;
  
            //-->ORDENAR POR
            switch (_parametros.OrdenadoPor)
            {

                // Each case points the group key and the id, key and name boxes at one party's
                // fields; for example, Vendedor groups on VendedorId and prints VendedorClave and
                // VendedorNombre. If OrdenadoPor matches no case, the bindings keep their designed
                // values.
                case ReportesUI.RptDetalladoVales.OrdenVTU.Usuario:

                    // The group key and txtUVTId use the same field, so the printed id always
                    // matches the value that starts a new group.
                    ghUsuarioVendedorTabajador.DataField = "UsuarioElaboraId";
                    txtUVTId.DataField = "UsuarioElaboraId";
                    txtUVTClave.DataField = "UsuarioElaboraClave";
                    txtUVTNombre.DataField = "UsuarioElaboraNombre";
                    break;

                case ReportesUI.RptDetalladoVales.OrdenVTU.Vendedor:

                    ghUsuarioVendedorTabajador.DataField = "VendedorId";
                    txtUVTId.DataField = "VendedorId";
                    txtUVTClave.DataField = "VendedorClave";
                    txtUVTNombre.DataField = "VendedorNombre";
                    break;

                case ReportesUI.RptDetalladoVales.OrdenVTU.Trabajador:

                    ghUsuarioVendedorTabajador.DataField = "TrabajadorId";
                    txtUVTId.DataField = "TrabajadorId";
                    txtUVTClave.DataField = "TrabajadorClave";
                    txtUVTNombre.DataField = "TrabajadorNombre";
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Runs each time the company header is formatted. A page break before the header is
        /// requested only when grouping by Empresa with SaltoEmpresa set; otherwise it is the
        /// footer's break that is set to None.
        /// </summary>
        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            if (_parametros.Orden == (int)ReportesUI.RptDetalladoVales.OrdEmpresaSucVenTraUsu.Empresa && _parametros.SaltoEmpresa)
                ghEmpresa.NewPage = NewPage.Before;
            else
                gfEmpresa.NewPage = NewPage.None;

            // Once the header has been hidden here, this block is skipped on later formats, so it
            // stays hidden for the rest of the report.
            if (ghEmpresa.Visible)
            {
                if (txtEmpresaNombre.Text == _nombreEmpresa)
                    ghEmpresa.Visible = false;
                else
                    ghEmpresa.Visible = true;
            }
        }

        /// <summary>
        /// The break is set explicitly on every pass, so a branch header never inherits a break
        /// from an earlier one when SaltoSucursal is off.
        /// </summary>
        private void ghSucursal_Format(object sender, EventArgs e)
        {
            if (_parametros.Orden == (int)ReportesUI.RptDetalladoVales.OrdEmpresaSucVenTraUsu.Empresa && _parametros.SaltoSucursal)
                ghSucursal.NewPage = NewPage.Before;
            else
                ghSucursal.NewPage = NewPage.None;
        }


        /// <summary>
        /// Joins series, folio and the cancelled marker with no separators; for example, series
        /// "A", folio 15 and an empty marker give "A15". Null parts format as empty text, and when
        /// the folio is null txtSerieFolio is left untouched.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            if (txtFolio.Value != null)
                txtSerieFolio.Value = string.Format("{0}{1}{2}", txtSerie.Value, txtFolio.Value, txtCancelada.Value);
        }
    }
}
