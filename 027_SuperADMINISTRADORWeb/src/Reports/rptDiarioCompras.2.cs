/*
 * Configures and drives an ActiveReports purchase journal whose grouping levels, page breaks and
 * footers depend on extra parameters passed by the caller. The constructor stores the session and
 * reads the option strings, and DataInitialize then switches whole group sections on or off and
 * binds them to data fields before any row is read. During the run, FetchData walks the data
 * source with its own row cursor and hides the company header for rows of the current company. The
 * group footer Format handlers compare the text of several sets of seven total boxes and hide a
 * footer whose totals match another set.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using System.Collections.Generic;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using SuperADMINISTRADOR.Core;
    
    public partial class rptDiarioCompras : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Read with Boolean.Parse in the footer Format handlers, so any text other than "true" or
        /// "false" in any letter case throws there rather than in the constructor.
        /// </summary>
        string saltoEmpresa = "";
        string saltoSucursal = "";
        int IdEmpresa = 0;
        /// <summary>
        /// Row cursor for FetchData, starting at zero and advanced once per fetch call, so it
        /// tracks the index of the row being fetched only if the report is run once per instance.
        /// </summary>
        int y = 0;
        /// <summary>
        /// Grouping mode read by DataInitialize; "1", "3", "4", "5", "c.Proveedor.Clave" and "7"
        /// are the recognised values, and any other value leaves the group sections as designed.
        /// </summary>
        string agrupados = "";
        /// <summary>
        /// "2" hides and unbinds the company and branch groups; any other value shows them bound to
        /// EmpresaClave and SucursalClave.
        /// </summary>
        string agrupadosEmpSuc = "";
        bool _mostrarTotalKilos = false;

        /// <summary>
        /// ParametrosExtras must hold at least seven entries, because indexes 2 to 6 are read here,
        /// and entries 4 to 6 must not be null since they are trimmed.
        /// </summary>
        public rptDiarioCompras(string[] ParametrosExtras,EstructuraNivel estructura,NHibernate.ISession db,int IdEmpresa)
        {
            // The session is stored before InitializeComponent so it is available once the
            // designer-built sections exist.
            this.db = db;
            InitializeComponent();
            saltoEmpresa = ParametrosExtras[2];
            saltoSucursal = ParametrosExtras[3];
            agrupados = ParametrosExtras[4].Trim();
            agrupadosEmpSuc = ParametrosExtras[5].Trim();
            _mostrarTotalKilos = Boolean.Parse(ParametrosExtras[6].Trim()); //Para mostrar el total de kilos
            this.IdEmpresa = IdEmpresa;
        }

        private void rptDiarioCompras_DataInitialize(object sender, EventArgs e)
        {
            
            // Group DataField values must be set before data is bound, which is why this runs in
            // DataInitialize; clearing a DataField stops the group from breaking, and hiding the
            // header and footer removes their output.
            if(agrupadosEmpSuc == "2")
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
            
            // These checks are separate ifs, not else-if, but since each compares the same string
            // only one block can run; for example "4" binds the buyer group to CompradorClave and
            // drops the document and supplier groups.
            if (agrupados == "1")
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
            // Only this mode makes the credit/cash group visible, breaking on PagoA in place of
            // the document group.
            if (agrupados == "3")
            {
                this.groupCrediContado.Visible = true;
                this.groupFooterCrediContado.Visible = true;
                this.groupCrediContado.DataField = "PagoA";
                this.groupDocumento.DataField = "";
                this.groupDocumento.Visible = false;
                this.groupFooterDocumento.Visible = false;
            }
            if (agrupados == "4")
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
            if (agrupados == "5")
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
            if (agrupados == "c.Proveedor.Clave")
            {
                this.groupProveedor.Visible = true;
                this.groupProveedor.DataField = "ProveedorClave";
                this.groupFooterProveedor.Visible = true;
                this.groupDocumento.Visible = false;
                this.groupDocumento.DataField = "";
                this.groupFooterDocumento.Visible = false;
            }
            if (agrupados == "7")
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

        /// <summary>
        /// The two strings join the text of two sets of seven total boxes; if the joined texts are
        /// equal, this branch footer would repeat totals already shown, so it is hidden.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            string Resultado1;
            string Resultado2;
            Resultado1 = this.textBox10.Text  + this.textBox45.Text + this.textBox47.Text + this.textBox48.Text + this.textBox49.Text + this.textBox50.Text + this.textBox51.Text;
            Resultado2 = this.textBox8.Text + this.textBox32.Text + this.textBox33.Text + this.textBox34.Text + this.textBox35.Text + this.textBox36.Text + this.textBox37.Text;
            if (Resultado2 == Resultado1)
            {
                this.groupFooterSucursal.Visible = false;
            }
            // A true saltoSucursal forces a new page after each branch footer.
            if (Boolean.Parse(saltoSucursal))
                groupFooterSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
        }

        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            string Resultado1;
            string Resultado2;
            string Resultado3;

            Resultado1 = this.textBox10.Text + this.textBox45.Text + this.textBox47.Text + this.textBox48.Text + this.textBox49.Text + this.textBox50.Text + this.textBox51.Text;
            Resultado2 = this.textBox8.Text + this.textBox32.Text + this.textBox33.Text + this.textBox34.Text + this.textBox35.Text + this.textBox36.Text + this.textBox37.Text;
            Resultado3 = this.textBox7.Text + this.textBox9.Text + this.textBox27.Text + this.textBox28.Text + this.textBox29.Text + this.textBox30.Text + this.textBox31.Text;

            // The company footer is hidden when its totals text matches either of the other two
            // sets, for example when a company has a single branch whose totals equal the
            // company's.
            if (Resultado3 == Resultado2 || Resultado3 == Resultado1)
            {
                this.groupFooterEmpresa.Visible = false;
            }
            // Unlike the branch break, which comes after the footer, the company break is set on
            // the group header and so starts each company on a new page.
            if (Boolean.Parse(saltoEmpresa))
                this.groupEmpresa.NewPage = NewPage.Before;
        }

        private void rptDiarioVentas_FetchData(object sender, FetchEventArgs eArgs)
        {
            // The data source is cast to IList<Object>, so any other source type throws an
            // InvalidCastException here.
            int records=((IList<Object>)((ActiveReport)sender).DataSource).Count;

            // The bound check stops the extra fetch call that follows the last row from indexing
            // past the list, while y is still incremented.
            if (y < records)
            {
                var result = (((IList<Object>)((ActiveReport)sender).DataSource)[y]);

                // IdEmpresa is read through dynamic binding, so every row object must expose that
                // member at runtime; the company header is hidden for rows of the company given to
                // the constructor and shown for all others.
                if ((IdEmpresa == ((dynamic)result).IdEmpresa))
                {
                    this.groupEmpresa.Visible = false;
                }
                else
                {
                    this.groupEmpresa.Visible = true;
                }
            }
            y++;
        }

        private void reportFooterReport_Format(object sender, EventArgs e)
        {
            string Resultado1;
            string Resultado2;
            string Resultado3;
            string Resultado4;
            Resultado1 = this.textBox10.Text + this.textBox45.Text + this.textBox47.Text + this.textBox48.Text + this.textBox49.Text + this.textBox50.Text + this.textBox51.Text;
            Resultado2 = this.textBox8.Text + this.textBox32.Text + this.textBox33.Text + this.textBox34.Text + this.textBox35.Text + this.textBox36.Text + this.textBox37.Text;
            Resultado3 = this.textBox7.Text + this.textBox9.Text + this.textBox27.Text + this.textBox28.Text + this.textBox29.Text + this.textBox30.Text + this.textBox31.Text;
            Resultado4 = this.textBox1.Text + this.textBox2.Text + this.textBox3.Text + this.textBox4.Text + this.textBox5.Text + this.textBox6.Text + this.textBox40.Text;
        }

        private void reportHeaderReport_BeforePrint(object sender, EventArgs e)
        {
        }
	}
}
