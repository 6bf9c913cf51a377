/*
 * Configures and lays out a purchase journal report built on ActiveReports. The constructor stores
 * the grouping, page-break and content options taken from a string array. DataInitialize then
 * binds or unbinds each group section to a data field according to those options. The footer
 * Format handlers hide a subtotal footer whose seven concatenated totals match those of an
 * enclosing level, and can force page breaks. The BeforePrint handlers hide tax columns whose sum
 * over the whole data source is not positive and slide the following columns left, which requires
 * the data source to be a List<rptDiariodeCompra>.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using DataDynamics.ActiveReports.Export.Pdf;


#endregion Usings

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioComprasSQLFechaFactProv : ActiveReport
    {
        #region Private Variables
        /// <summary>
        /// Kept as strings and run through bool.Parse in the footer Format handlers, so anything
        /// other than "true" or "false" (any casing) throws while the report renders, not here.
        /// </summary>
        string saltoEmpresa = "";
        string saltoSucursal = "";
        int IdEmpresa = 0;
        #endregion

        /// <summary>
        /// ParametrosExtras must hold at least eight entries; indexes 2 to 7 are read, and 0 and 1
        /// are not used in this class. A short array throws IndexOutOfRangeException, and a
        /// non-boolean index 6 or non-integer index 7 throws FormatException during construction.
        /// </summary>
        public rptDiarioComprasSQLFechaFactProv(string[] ParametrosExtras, EstructuraNivel estructura, ISession db, int IdEmpresa)
        {
            this.db = db;
            InitializeComponent();
            saltoEmpresa = ParametrosExtras[2];
            saltoSucursal = ParametrosExtras[3];
            agrupados = ParametrosExtras[4].Trim();
            agrupadosEmpSuc = ParametrosExtras[5].Trim();
            _mostrarTotalKilos = bool.Parse(ParametrosExtras[6].Trim());
            contenido = int.Parse(ParametrosExtras[7].Trim());
            // The parameter shadows the field, so the explicit this is what stores the value.
            this.IdEmpresa = IdEmpresa;
        }
        /// <summary>
        /// Row cursor used only by FetchData, which increments it once per call.
        /// </summary>
        int y = 0;
        string agrupados = "";
        string agrupadosEmpSuc = "";
        bool _mostrarTotalKilos = false;
        /// <summary>
        /// Content mode from index 7; the values 3 and 5 suppress the detail rows in
        /// DataInitialize.
        /// </summary>
        int contenido = 0;
        /// <summary>
        /// Each option is compared as an exact string in independent if blocks, so an unrecognised
        /// value changes nothing and the group sections keep their designer settings. Clearing
        /// DataField alongside Visible = false is what stops a group from breaking on a field.
        /// </summary>
        private void rptDiarioCompras_DataInitialize(object sender, EventArgs e)
        {
            detail.Visible = true;
            if (contenido == 3 || contenido == 5)
            { detail.Visible = false; }


            // "2" turns off both company and branch grouping; every other value, including empty,
            // binds them to EmpresaClave and SucursalClave.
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



            // "1" strips the account, supplier, buyer and vehicle groups. The document and
            // credit/cash groups are left as designed.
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

            // Groups by the PagoA field and removes the document grouping in its place.
            if (agrupados == "3")
            {
                groupCrediContado.Visible = true;
                groupFooterCrediContado.Visible = true;
                groupCrediContado.DataField = "PagoA";
                groupDocumento.DataField = "";
                groupDocumento.Visible = false;
                groupFooterDocumento.Visible = false;
            }

            // Groups by CompradorClave instead of by document or supplier.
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

            // Groups by CuentaCompraClave and also clears the document, supplier and buyer groups
            // so only the account level breaks.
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

             // This option is matched against the literal text "c.Proveedor.Clave", not a number,
             // and binds the supplier group to ProveedorClave.
             if (agrupados == "c.Proveedor.Clave")
            {
                groupProveedor.Visible = true;
                groupProveedor.DataField = "ProveedorClave";
                groupFooterProveedor.Visible = true;
                groupDocumento.Visible = false;
                groupDocumento.DataField = "";
                groupFooterDocumento.Visible = false;
            }

            // Groups by VehiculoClave, dropping the account and document levels.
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

        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {


            // The seven text boxes of each footer are joined into one string. If the branch totals
            // equal the report totals, there is a single branch, and its footer would repeat the
            // grand total, so it is hidden.
            string reporte = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;
            string Footersucursal = textBox8.Text + textBox32.Text + textBox33.Text + textBox34.Text + textBox35.Text + textBox36.Text + textBox37.Text;
            if (Footersucursal == reporte)
            {
                groupFooterSucursal.Visible = false;
            }
            // A page break is added after each branch footer. saltoSucursal is parsed on every
            // format, so a bad value fails here.
            if (bool.Parse(saltoSucursal))
                groupFooterSucursal.NewPage = NewPage.After;
        }

        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            string reporte = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;
            string Footersucursal = textBox8.Text + textBox32.Text + textBox33.Text + textBox34.Text + textBox35.Text + textBox36.Text + textBox37.Text;
            string FooterEmpresa = textBox7.Text + textBox9.Text + textBox27.Text + textBox28.Text + textBox29.Text + textBox30.Text + textBox31.Text;
            // With one branch per company, or one company in all, the company totals match the
            // branch or report totals and the footer is hidden. Example: branch "100" matching
            // company "100" hides the company footer.
            if (FooterEmpresa == Footersucursal || FooterEmpresa == reporte)
            {
                groupFooterEmpresa.Visible = false;
            }
            // NewPage.Before is set on the group header, not the footer, so each company starts on
            // a new page.
            if (bool.Parse(saltoEmpresa))
                groupEmpresa.NewPage = NewPage.Before;
        }
        private void rptDiarioVentas_FetchData(object sender, FetchEventArgs eArgs)
        {
            // The cast throws InvalidCastException unless the data source implements
            // IList<rptDiariodeCompra>.
            var countRows = ((IList<rptDiariodeCompra>)((ActiveReport)sender).DataSource).Count;


            if (y < countRows)
            {
                var dataRow = ((IList<rptDiariodeCompra>)((ActiveReport)sender).DataSource)[y];
            }
            y++;

        }

        private void reportFooterReport_Format(object sender, System.EventArgs e)
        {
            string reporte = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;
            string Footersucursal = textBox8.Text + textBox32.Text + textBox33.Text + textBox34.Text + textBox35.Text + textBox36.Text + textBox37.Text;
            string FooterEmpresa = textBox7.Text + textBox9.Text + textBox27.Text + textBox28.Text + textBox29.Text + textBox30.Text + textBox31.Text;

            string ResgistroTotal = textBox1.Text + textBox2.Text + textBox3.Text + textBox4.Text + textBox5.Text + textBox6.Text + textBox40.Text;
        }

        private void reportHeaderReport_BeforePrint(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides header labels for tax columns whose total across all rows is not positive. The
        /// count ocultos accumulates, and each later column moves 0.75 left per column hidden
        /// before it. Example: IVA and local tax both zero gives lblIva hidden (1), textBox24 moved
        /// 0.75 then hidden (2), textBox25 moved 1.5, and so on.
        /// </summary>
        private void groupEtiquetas_BeforePrint(object sender, EventArgs e)
        {
            // The cast requires a List, which is narrower than the IList accepted in FetchData.
            var dataSource = (List<rptDiariodeCompra>)this.DataSource;
            int ocultos = 0;
            decimal subtotalIEPS = 0;
            bool imprimio_ieps = false;

            // Uses "> 0", so a negative IVA sum hides the column just as zero does.
            if (dataSource.Sum(p => p.IVA) > 0)
            {
                decimal sumaIEPS = dataSource.Sum(p => p.IEPSTrasladado);

                // subtotalIEPS ends with the SubTotalIeps of the last row whose TipoIeps is
                // "IEPS"; earlier matches are overwritten.
                for (int i = 0; i < dataSource.Count; i++)
                {
                    if (dataSource[i].TipoIeps == "IEPS")
                    {
                        imprimio_ieps = true;
                        subtotalIEPS = dataSource[i].SubTotalIeps;
                    }
                }
            }
            else
            {
                lblIva.Visible = false;
                 ocultos++;
            }

            decimal totalIEPS = dataSource.Sum(p => p.IEPSTrasladado);

            if (totalIEPS > 0 || imprimio_ieps)
            {
                totalIEPS = totalIEPS + subtotalIEPS;
            }

            int j = 0;

            // The shift runs before textBox24's own visibility check, so it counts only the
            // columns hidden to its left.
            for (j = 0; j < ocultos; j++)
            {
                textBox24.Location = new System.Drawing.PointF(textBox24.Location.X - .75f, textBox24.Location.Y);
            }

            decimal impLocal = dataSource.Sum(p => p.ImpuestoLocal);
            if (impLocal > 0)
            {
            }
            else
            {
                textBox24.Visible = false;
                ocultos++;
            }

            j = 0;

            for (j = 0; j < ocultos; j++)
            {
                textBox25.Location = new System.Drawing.PointF(textBox25.Location.X - .75f, textBox25.Location.Y);
            }

            decimal isrRetenido = dataSource.Sum(p => p.ISRRetenido);
            if (isrRetenido > 0)
            {
            }
            else
            {
                textBox25.Visible = false;
                ocultos++;
            }

            j = 0;

            for (j = 0; j < ocultos; j++)
            {
                textBox26.Location = new System.Drawing.PointF(textBox26.Location.X - .75f, textBox26.Location.Y);
           }

            decimal ivaRetenido = dataSource.Sum(p => p.IVARetenido);
            if (ivaRetenido > 0)
            {
            }
            else
            {
                textBox26.Visible = false;
                ocultos++;
            }

            j = 0;

            // The total and purchase labels move by the full hidden count because they sit right
            // of every optional column.
            for (j = 0; j < ocultos; j++)
            {
                lblTotal.Location = new System.Drawing.PointF(lblTotal.Location.X - .75f, lblTotal.Location.Y);
                lblCpra.Location = new System.Drawing.PointF(lblCpra.Location.X - .75f, lblCpra.Location.Y);
                textBox111.Location = new System.Drawing.PointF(textBox111.Location.X - .75f, textBox111.Location.Y);
                textBox110.Location = new System.Drawing.PointF(textBox110.Location.X - .75f, textBox110.Location.Y);
            }
        }

        /// <summary>
        /// Mirrors the header logic for the detail row. The sums cover the whole data source, not
        /// the current row, so a column is hidden on every row or on none, which keeps detail
        /// values under their labels.
        /// </summary>
        private void detail_BeforePrint(object sender, System.EventArgs e)
        {
           
            var dataSource = (List<rptDiariodeCompra>)this.DataSource;

            int totalOcultos = 0;

            decimal valorIva = dataSource.Sum(p => p.IVA);
            if (valorIva > 0)
            {
            }
            else
            {
                lblIva.Visible = false;
                totalOcultos++;
                txtIVA.Visible = false;
            }

            decimal totalIeps = dataSource.Sum(p => p.IEPSTrasladado);
            if (totalIeps > 0)
            {
            }
            else
            {
            }

            //La funcion inmediata mueve a la izquierda los campos que se necesiten segun los campos ocultos
            int j = 0;
            // Runs after txtIVA may already be hidden, and moves txtImpLocal along with it by the
            // IVA-hidden count.
            for (j = 0; j < totalOcultos; j++)
            {
                txtIVA.Location = new System.Drawing.PointF(txtIVA.Location.X - .75f, txtIVA.Location.Y);
                txtImpLocal.Location = new System.Drawing.PointF(txtImpLocal.Location.X - .75f, txtImpLocal.Location.Y);

            }

            decimal valorImpLocal = dataSource.Sum(p => p.ImpuestoLocal);
            if (valorImpLocal > 0)
            {
            }
            else
            {
                txtImpLocal.Visible = false;
                totalOcultos++;
            }

            j = 0;
            // totalOcultos now also includes a hidden local-tax column, so txtISRRet moves by up
            // to 1.5.
            for (j = 0; j < totalOcultos; j++)
            {
                txtISRRet.Location = new System.Drawing.PointF(txtISRRet.Location.X - .75f, txtISRRet.Location.Y);

            }

            decimal valorISRRet = dataSource.Sum(p => p.ISRRetenido);
            if (valorISRRet > 0)
            {
            }
            else
            {
                txtISRRet.Visible = false;
                totalOcultos++;
            }

            j = 0;
            for (j = 0; j < totalOcultos; j++)
            {
                txtIVARet.Location = new System.Drawing.PointF(txtIVARet.Location.X - .75f, txtIVARet.Location.Y);

            }

            decimal valorIVARet = dataSource.Sum(p => p.IVARetenido);
            if (valorIVARet > 0)
            {
            }
            else
            {
                txtIVARet.Visible = false;
                totalOcultos++;
            }

            j = 0;
            // The final fields shift by every column hidden to their left, matching the 0.75 step
            // used for the header labels.
            for (j = 0; j < totalOcultos; j++)
            {
                txtTotalEnc.Location = new System.Drawing.PointF(txtTotalEnc.Location.X - .75f, txtTotalEnc.Location.Y);
                txtCpra.Location = new System.Drawing.PointF(txtCpra.Location.X - .75f, txtCpra.Location.Y);
                textBox110.Location = new System.Drawing.PointF(textBox110.Location.X - .75f, textBox110.Location.Y);
            }

            // The row height is fixed after the layout changes so each detail row prints at 0.15.
            detail.Height = 0.15f;
        }
    }
}
