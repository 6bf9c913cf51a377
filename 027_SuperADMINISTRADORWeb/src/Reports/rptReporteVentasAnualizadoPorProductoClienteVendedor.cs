/*
 * Builds an ActiveReports report whose grouping is set by a pipe-separated parameter string given
 * to the constructor. The constructor splits that string into instance fields. The third field,
 * held in _ordenadoDespues, is read by both the DataInitialize and ReportStart handlers, which
 * hide group headers and footers for the codes "9", "10" and "12". A Format handler hides the
 * client footer when its total text matches the annual total.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptReporteVentasAnualizadoPorProducto.
	/// </summary>
	public partial class rptReporteVentasAnualizadoPorProductoClienteVendedor : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Kept as text rather than a bool; the second parameter overwrites it.
		/// </summary>
		private string saltoHojaSucursal = "False";
		private int IdEmpresa = 0;
		private string _claveArticulo = string.Empty;
		private string senalarSalidasComoNegativos = string.Empty;
		/// <summary>
		/// Ends up holding every split part, even when there are fewer than three.
		/// </summary>
		private string[] _parametros = new string[]{""};
        string _ordenado = "";
        string _ordenadoDespues = "";
        public rptReporteVentasAnualizadoPorProductoClienteVendedor(string sParametrosExtras, NHibernate.ISession db, int IdEmpresa)
        {
			this.db = db;
			InitializeComponent();
			// For example "A|True|9" gives _ordenado "A", saltoHojaSucursal "True" and
			// _ordenadoDespues "9". With fewer than three parts these keep their defaults and only
			// IdEmpresa is set, so no group is hidden later.
			string[] sParam = sParametrosExtras.Split('|');

			if (sParam.Length >= 3)
			{
                _ordenado = sParam[0];
				saltoHojaSucursal = sParam[1];
                _ordenadoDespues = sParam[2];
				this.IdEmpresa = IdEmpresa;
			}
			else
			{
				this.IdEmpresa = IdEmpresa;
			}
			_parametros = sParam;
		}

        private void groupFooterCliente_Format(object sender, System.EventArgs e)
        {
            // Compares the displayed strings, not numbers. Equal text means the client subtotal
            // repeats the annual total, so the footer is suppressed.
            if (txtTotalAnual.Text == txtTotalAnualCliente.Text)
            {
                this.groupFooterCliente.Visible = false;
            }
            else
            {
                this.groupFooterCliente.Visible = true;
            }
        }

        private void groupFooterVendedor_Format(object sender, System.EventArgs e)
        {
        }
        private void rptReporteVentasAnualizadoPorProductoClienteVendedor_DataInitialize(object sender, System.EventArgs e)
        {
            // Clearing DataField stops the header from grouping on a field, and Visible false
            // hides it. Code "9" drops the Linea and SubLinea groups, and code "10" drops Cliente
            // and Vendedor.
            if (_ordenadoDespues == "9")
            {
                groupHeaderLinea.Visible = false;
                groupHeaderLinea.DataField = "";

                groupFooterLinea.Visible = false;

                groupHeaderSubLinea.Visible = false;
                groupHeaderSubLinea.DataField = "";

                groupFooterSubLinea.Visible = false;
            }
            if (_ordenadoDespues == "10")
            {
                groupHeaderCliente.Visible = false;
                groupHeaderCliente.DataField = "";

                groupFooterCliente.Visible = false;

                groupHeaderVendedor.Visible = false;
                groupHeaderVendedor.DataField = "";

                groupFooterVendedor.Visible = false;
            }
        
            // Code "12" drops Linea, SubLinea and Vendedor, leaving only the Cliente group.
            if (_ordenadoDespues == "12")
            {
                groupHeaderLinea.Visible = false;
                groupHeaderLinea.DataField = "";

                groupFooterLinea.Visible = false;

                groupHeaderSubLinea.Visible = false;
                groupHeaderSubLinea.DataField = "";

                groupFooterSubLinea.Visible = false;

                groupHeaderVendedor.Visible = false;
                groupHeaderVendedor.DataField = "";

                groupFooterVendedor.Visible = false;
            }
        }
        /// <summary>
        /// Repeats the DataInitialize settings at report start, so both events leave the same
        /// sections hidden. Any other code, "11" included, leaves every group as designed.
        /// </summary>
        private void rptReporteVentasAnualizadoPorProductoClienteVendedor_ReportStart(object sender, System.EventArgs e)
        {
            if (_ordenadoDespues == "9")
            {
                groupHeaderLinea.Visible = false;
                groupHeaderLinea.DataField = "";

                groupFooterLinea.Visible = false;

                groupHeaderSubLinea.Visible = false;
                groupHeaderSubLinea.DataField = "";

                groupFooterSubLinea.Visible = false;
            }
            if (_ordenadoDespues == "10")
            {
                groupHeaderCliente.Visible = false;
                groupHeaderCliente.DataField = "";

                groupFooterCliente.Visible = false;

                groupHeaderVendedor.Visible = false;
                groupHeaderVendedor.DataField = "";

                groupFooterVendedor.Visible = false;
            }
            if (_ordenadoDespues == "11")
            {
            }
            if (_ordenadoDespues == "12")
            {
                groupHeaderLinea.Visible = false;
                groupHeaderLinea.DataField = "";

                groupFooterLinea.Visible = false;

                groupHeaderSubLinea.Visible = false;
                groupHeaderSubLinea.DataField = "";

                groupFooterSubLinea.Visible = false;

                groupHeaderVendedor.Visible = false;
                groupHeaderVendedor.DataField = "";

                groupFooterVendedor.Visible = false;
            }
        }
	}
}
