/*
 * Configures an ActiveReports purchase-journal layout from a string array of options, then hides
 * and shifts tax columns depending on which taxes actually appear in the data. The constructor
 * stores the options, and DataInitialize uses them to switch group sections on or off and bind
 * each active group to a field of the rows. The footer Format handlers hide a footer when its
 * concatenated totals match another footer's, and they apply the page-break options. The
 * BeforePrint handlers read the bound List of rptDiariodeCompra rows, hide each tax column whose
 * sum is not above zero, and slide the columns to its right leftwards by 0.75 for every column
 * hidden so far.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Linq;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioComprasSQL : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Parsed with Boolean.Parse only in the company footer handler, so text other than true or
        /// false makes that handler throw instead of failing in the constructor.
        /// </summary>
        private String saltoEmpresa = "";
        private String saltoSucursal = "";
        private int IdEmpresa = 0;
        /// <summary>
        /// Grouping code compared against the literals "1", "3", "4", "5", "c.Proveedor.Clave" and
        /// "7" in DataInitialize; any other value leaves those group sections as the designer set
        /// them.
        /// </summary>
        private String agrupados = "";
        /// <summary>
        /// Only the value "2" matters: it turns off both the company and the branch grouping.
        /// </summary>
        private String agrupadosEmpSuc = "";
        private bool _mostrarTotalKilos = false;
        /// <summary>
        /// Values 3 and 5 hide the detail band, so only group and report totals print.
        /// </summary>
        private int contenido = 0;

        /// <summary>
        /// ParametrosExtras must hold at least eight entries, because indices 2 to 7 are read;
        /// otherwise an IndexOutOfRangeException is thrown. Indices 6 and 7 are parsed right away,
        /// so bad boolean or integer text fails here with a FormatException. The session is stored
        /// before InitializeComponent runs.
        /// </summary>
        public rptDiarioComprasSQL(String[] ParametrosExtras, EstructuraNivel estructura, NHibernate.ISession db, int IdEmpresa)
        {
            this.db = db;
            InitializeComponent();
            this.saltoEmpresa = ParametrosExtras[2];
            this.saltoSucursal = ParametrosExtras[3];
            this.agrupados = ParametrosExtras[4].Trim();
            this.agrupadosEmpSuc = ParametrosExtras[5].Trim();
            this._mostrarTotalKilos = Boolean.Parse(ParametrosExtras[6].Trim());
            this.contenido = Int32.Parse(ParametrosExtras[7].Trim());
            this.IdEmpresa = IdEmpresa;
        }

        /// <summary>
        /// The checks below are separate ifs, not an else-if chain, and each grouping code switches
        /// only some groups, so any group a code does not touch keeps its designer state. Clearing
        /// a group's DataField together with hiding it stops the group from breaking on that field.
        /// </summary>
        private void rptDiarioCompras_DataInitialize(object sender, EventArgs e)
        {
            detail.Visible = true;
            // Detail visibility is reset to true first, so only the summary modes 3 and 5 hide it.
            if (this.contenido == 3 || this.contenido == 5)
            {
                detail.Visible = false;
            }

            if (this.agrupadosEmpSuc == "2")
            {
                this.groupEmpresa.Visible = false;
                this.groupEmpresa.DataField = "";
                this.groupFooterEmpresa.Visible = false;

                this.groupSucursal.Visible = false;
                this.groupSucursal.DataField = "";
                this.groupFooterSucursal.Visible = false;
            }
            else
            {
                this.groupEmpresa.Visible = true;
                this.groupEmpresa.DataField = "EmpresaClave";
                this.groupFooterEmpresa.Visible = true;

                this.groupSucursal.Visible = true;
                this.groupSucursal.DataField = "SucursalClave";
                this.groupFooterSucursal.Visible = true;
            }

            // Code "1" turns off the account, supplier, buyer and vehicle groups, so only the
            // groups this method does not touch, such as document and payment type, stay as
            // designed.
            if (this.agrupados == "1")
            {
                this.groupCuenta.DataField = "";
                this.groupCuenta.Visible = false;
                this.groupFooterCuenta.Visible = false;

                this.groupProveedor.Visible = false;
                this.groupProveedor.DataField = "";
                this.groupFooterProveedor.Visible = false;

                this.groupHeaderComprador.DataField = "";
                this.groupHeaderComprador.Visible = false;
                this.groupFooterComprador.Visible = false;

                this.groupVehiculo.Visible = false;
                this.groupVehiculo.DataField = "";
                this.groupFooterVehiculo.Visible = false;
            }

            if (this.agrupados == "3")
            {
                this.groupCrediContado.Visible = true;
                this.groupFooterCrediContado.Visible = true;
                this.groupCrediContado.DataField = "PagoA";

                this.groupDocumento.DataField = "";
                this.groupDocumento.Visible = false;
                this.groupFooterDocumento.Visible = false;
            }

            // For example, agrupados "4" groups rows by CompradorClave and turns off the document
            // and supplier groups, so totals break per buyer.
            if (this.agrupados == "4")
            {
                this.groupHeaderComprador.DataField = "CompradorClave";
                this.groupHeaderComprador.Visible = true;
                this.groupFooterComprador.Visible = true;

                this.groupDocumento.DataField = "";
                this.groupDocumento.Visible = false;
                this.groupFooterDocumento.Visible = false;

                this.groupProveedor.Visible = false;
                this.groupProveedor.DataField = "";
                this.groupFooterProveedor.Visible = false;
            }

            if (this.agrupados == "5")
            {
                this.groupCuenta.DataField = "CuentaCompraClave";
                this.groupCuenta.Visible = true;
                this.groupFooterCuenta.Visible = true;

                this.groupDocumento.DataField = "";
                this.groupDocumento.Visible = false;
                this.groupFooterDocumento.Visible = false;

                this.groupProveedor.Visible = false;
                this.groupProveedor.DataField = "";
                this.groupFooterProveedor.Visible = false;

                this.groupHeaderComprador.DataField = "";
                this.groupHeaderComprador.Visible = false;
                this.groupFooterComprador.Visible = false;
            }

            // This code is a property-path literal, not a number like the others, so the option
            // list has to pass exactly this text.
            if (this.agrupados == "c.Proveedor.Clave")
            {
                this.groupProveedor.Visible = true;
                this.groupProveedor.DataField = "ProveedorClave";
                this.groupFooterProveedor.Visible = true;

                this.groupDocumento.Visible = false;
                this.groupDocumento.DataField = "";
                this.groupFooterDocumento.Visible = false;
            }

            if (this.agrupados == "7")
            {
                this.groupCuenta.DataField = "";
                this.groupCuenta.Visible = false;
                this.groupFooterCuenta.Visible = false;

                this.groupVehiculo.Visible = true;
                this.groupVehiculo.DataField = "VehiculoClave";
                this.groupFooterVehiculo.Visible = true;

                this.groupDocumento.Visible = false;
                this.groupDocumento.DataField = "";
                this.groupFooterDocumento.Visible = false;
            }
        }

        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            // Each string joins the Text of seven total boxes into one value, so two footers
            // compare equal only when every box shows the same text in the same order.
            String cpra = this.textBox10.Text + this.textBox45.Text + this.textBox47.Text + this.textBox48.Text + this.textBox49.Text + this.textBox50.Text + this.textBox51.Text;
            String enc = this.textBox8.Text + this.textBox32.Text + this.textBox33.Text + this.textBox34.Text + this.textBox35.Text + this.textBox36.Text + this.textBox37.Text;

            // When the branch totals equal the company-level totals, the branch footer is hidden
            // so the same figures are not printed twice.
            if (enc == cpra)
            {
                this.groupFooterSucursal.Visible = false;
            }

            // A true saltoSucursal makes each branch footer end its page.
            if (Boolean.Parse(this.saltoSucursal)) this.groupFooterSucursal.NewPage = NewPage.After;
        }

        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            String cpra = this.textBox10.Text + this.textBox45.Text + this.textBox47.Text + this.textBox48.Text + this.textBox49.Text + this.textBox50.Text + this.textBox51.Text;
            String enc = this.textBox8.Text + this.textBox32.Text + this.textBox33.Text + this.textBox34.Text + this.textBox35.Text + this.textBox36.Text + this.textBox37.Text;
            String det = this.textBox7.Text + this.textBox9.Text + this.textBox27.Text + this.textBox28.Text + this.textBox29.Text + this.textBox30.Text + this.textBox31.Text;

            // The company footer is hidden when its totals text matches either of the other two
            // footers' totals text.
            if (det == enc || det == cpra)
            {
                this.groupFooterEmpresa.Visible = false;
            }

            // A true saltoEmpresa makes the company group header start on a new page.
            if (Boolean.Parse(this.saltoEmpresa)) this.groupEmpresa.NewPage = NewPage.Before;
        }

        int y = 0;

        private void rptDiarioVentas_FetchData(object sender, FetchEventArgs eArgs)
        {
            int NumA = (((DataDynamics.ActiveReports.ActiveReport)sender).DataSource as List<SuperADMINISTRADOR.Core.rptDiariodeCompra>).Count;
            if (y < NumA)
            {
                var Consulta = (((DataDynamics.ActiveReports.ActiveReport)sender).DataSource as List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)[y];
            }

            y++;
        }

        private void reportFooterReport_Format(object sender, EventArgs e)
        {
            String cpra = this.textBox10.Text + this.textBox45.Text + this.textBox47.Text +this.textBox48.Text + this.textBox49.Text + this.textBox50.Text + this.textBox51.Text;
            String enc = this.textBox8.Text + this.textBox32.Text + this.textBox33.Text + this.textBox34.Text + this.textBox35.Text + this.textBox36.Text + this.textBox37.Text;
            String det = this.textBox7.Text + this.textBox9.Text + this.textBox27.Text + this.textBox28.Text + this.textBox29.Text + this.textBox30.Text + this.textBox31.Text;
            String total = this.textBox1.Text + this.textBox2.Text + this.textBox3.Text + this.textBox4.Text + this.textBox5.Text + this.textBox6.Text + this.textBox40.Text;
        }

        private void reportHeaderReport_BeforePrint(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Column headers are laid out from totals over the whole data source. The cast throws if
        /// DataSource is not this list type. On an empty list every Sum is 0, so all optional tax
        /// headers are hidden. mostrar counts hidden columns and only grows, so each later column
        /// shifts by 0.75 times the total hidden so far.
        /// </summary>
        private void groupEtiquetas_BeforePrint(object sender, EventArgs e)
        {
            var Consulta = (List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)this.DataSource;
            int mostrar = 0;
            decimal ieps = 0;
            bool TipoIEPS = false;
            if (Consulta.Sum(p=>p.IVA)>0)
            {
                decimal SumaIEPS = Consulta.Sum(p => p.IEPSTrasladado);
                // TipoIEPS becomes true if any row has TipoIeps equal to "IEPS"; it is computed
                // only when IVA is present, otherwise it stays false.
                for (int i = 0; i < Consulta.Count; i++)
                {
                    if (Consulta[i].TipoIeps == "IEPS")
                    {
                        TipoIEPS = true;
                        ieps = Consulta[i].SubTotalIeps;
                    }
                }

                if (SumaIEPS > 0 || TipoIEPS)
                {
                    
                    this.lblIva.Location = new System.Drawing.PointF(this.lblIva.Location.X + 0, this.lblIva.Location.Y);
                }
                else
                {
                    
                    // With IVA present but no IEPS in any row, the IVA label moves 0.75 to the
                    // left.
                    this.lblIva.Location = new System.Drawing.PointF(this.lblIva.Location.X - 0.75F, this.lblIva.Location.Y);
                }
            }
            else
            {
                this.lblIva.Visible = false;
                mostrar = mostrar + 1;
            }

            decimal IEPS = Consulta.Sum(p => p.IEPSTrasladado);
            // The IEPS header shows if IEPSTrasladado sums above zero, or if a row is typed IEPS
            // while IVA is present.
            if (IEPS > 0 || TipoIEPS)
            {
                IEPS = IEPS + ieps;
            }
            else
            {
                this.textBox23.Visible = false;
                mostrar = mostrar + 1;
            }

            // For example, with no IVA and no IEPS, mostrar is 2, so textBox24 moves 1.5 to the
            // left; if local tax is also absent, mostrar becomes 3 and textBox25 moves 2.25.
            for (int J = 0; J < mostrar; J++)
            {
                this.textBox24.Location = new PointF(this.textBox24.Location.X - Convert.ToSingle(0.75), this.textBox24.Location.Y);
            }

            decimal ImpLocal = Consulta.Sum(p => p.ImpuestoLocal);
            if (ImpLocal > 0) 
            { 
            }
            else
            {
                this.textBox24.Visible = false;
                mostrar = mostrar + 1;
            }

            for (int J = 0; J < mostrar; J++)
            {
                this.textBox25.Location = new PointF(this.textBox25.Location.X - Convert.ToSingle(0.75), this.textBox25.Location.Y);
            }

            decimal ISR = Consulta.Sum(p => p.ISRRetenido);
            if (ISR > 0)
            {
            }
            else
            {
                this.textBox25.Visible = false;
                mostrar = mostrar + 1;
            }

            for (int J = 0; J < mostrar; J++)
            {
                this.textBox26.Location = new PointF(this.textBox26.Location.X - Convert.ToSingle(0.75), this.textBox26.Location.Y);
            }

            decimal IVARet = Consulta.Sum(p => p.IVARetenido);
            if (IVARet > 0)
            {
            }
            else
            {
                this.textBox26.Visible = false;
                mostrar = mostrar + 1;
            }
            // The total and purchase labels, along with two more boxes, move by the final count of
            // hidden header columns, which can reach 5 when IVA, IEPS, local tax, ISR and IVA
            // withholding are all absent.
            for (int J = 0; J < mostrar; J++)
            {
                this.lblTotal.Location = new PointF(this.lblTotal.Location.X - Convert.ToSingle(0.75), this.lblTotal.Location.Y);
                this.lblCpra.Location = new PointF(this.lblCpra.Location.X - Convert.ToSingle(0.75), this.lblCpra.Location.Y);
                this.textBox111.Location = new PointF(this.textBox111.Location.X - Convert.ToSingle(0.75), this.textBox111.Location.Y);
                this.textBox110.Location = new PointF(this.textBox110.Location.X - Convert.ToSingle(0.75), this.textBox110.Location.Y);
            }
        }

        /// <summary>
        /// Applies the same whole-report sums to the detail band, so every detail row hides the
        /// same tax boxes as the header. The running count mostrar again sets how far each later
        /// box slides left.
        /// </summary>
        private void detail_BeforePrint(object sender, EventArgs e)
        {
            var Consulta = (List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)this.DataSource;
            int mostrar = 0;
            //Obtener si la suma del IVA en el Reporte es Mayor a 0
            if (Consulta.Sum(p => p.IVA) > 0)
            {

            }
            else
            {
                this.lblIva.Visible = false;
                mostrar = mostrar + 1;
                this.txtIVA.Visible = false;
            }

            
            //Obtener si la suma del IEPS en el Reporte es Mayor a 0
            if (Consulta.Sum(p => p.IEPSTrasladado) > 0)
            {
            }
            else
            {
                this.txtIEPS.Visible = false;
                mostrar = mostrar + 1;
            }

            // The IVA and local-tax boxes shift after IVA and IEPS have been checked. With both
            // absent they move 1.5 to the left.
            for (int J = 0; J < mostrar; J++)
            {
                this.txtIVA.Location = new PointF(this.txtIVA.Location.X - Convert.ToSingle(0.75), this.txtIVA.Location.Y);
                this.txtImpLocal.Location = new PointF(this.txtImpLocal.Location.X - Convert.ToSingle(0.75), this.txtImpLocal.Location.Y);
            }

            //Obtener si la suma del Imp Local en el Reporte es Mayor a 0
            if (Consulta.Sum(p => p.ImpuestoLocal) >0)
            {}
            else
            {
                this.txtImpLocal.Visible = false;
                mostrar = mostrar + 1;
            }

            for (int J = 0; J < mostrar; J++)
            {
                this.txtISRRet.Location = new PointF(this.txtISRRet.Location.X - Convert.ToSingle(0.75), this.txtISRRet.Location.Y);
            }

            //Obtener si la suma del ISR Ret en el Reporte es Mayor a 0
            if (Consulta.Sum(p => p.ISRRetenido) > 0)
            {}
            else
            {
                this.txtISRRet.Visible = false;
                mostrar = mostrar + 1;
            }

            for (int J = 0; J < mostrar; J++)
            {
                this.txtIVARet.Location = new PointF(this.txtIVARet.Location.X - Convert.ToSingle(0.75), this.txtIVARet.Location.Y);
            }
            //Obtener si la suma del IVA Ret en el Reporte es Mayor a 0
            if (Consulta.Sum(p => p.IVARetenido) > 0)
            { }
            else
            {
                this.txtIVARet.Visible = false;
                mostrar = mostrar + 1;
            }

            // The grand-total and purchase boxes, plus textBox110, move by the full count of
            // hidden detail tax boxes.
            for (int J = 0; J < mostrar; J++)
            {
                this.txtTotalEnc.Location = new PointF(this.txtTotalEnc.Location.X - Convert.ToSingle(0.75), this.txtTotalEnc.Location.Y);
                this.txtCpra.Location = new PointF(this.txtCpra.Location.X - Convert.ToSingle(0.75), this.txtCpra.Location.Y);
                this.textBox110.Location = new PointF(this.textBox110.Location.X - Convert.ToSingle(0.75), this.textBox110.Location.Y);
            }
            // The detail height is set to 0.15 report units on every print, whatever its height
            // was before.
            this.detail.Height =  (float)0.15;
        }
    }
}
