/*
 * Lays out the loading order as a report nested by load and by delivered document. Rows are
 * grouped on Id and then on ComprobanteId, giving one header per load and one per document, with
 * that document's article lines beneath it. The load footer counts the load's lines. Two static
 * helpers build every label and bound box with the same Verdana 7pt style and 0.15-inch height.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The loading order of a vehicle load (015 CargaEntrega / CargaEntregaSucursales / PopupCargaAutomatica after
    /// Ventas/CargarVehiculo, through Ventas/ObtenerReporteCargarVehiculo; key rptOrdenCarga, rows Core's
    /// CargaVehiculoReporte sorted by company, branch, customer and time): the load's folio, date, vehicle, driver, helper
    /// and odometer; each delivered document with its customer, address and volume; its articles with quantity and unit.
    /// </summary>
    public class rptOrdenCarga : DataDynamics.ActiveReports.ActiveReport
    {
        private DataDynamics.ActiveReports.GroupHeader groupCarga;
        private DataDynamics.ActiveReports.GroupHeader groupDocumento;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCarga;

        public rptOrdenCarga()
        {
            InitializeComponent();
        }

        #region ActiveReport Designer generated code
        private static DataDynamics.ActiveReports.Label Etiqueta(string nombre, string texto, float left, float top, float width)
        {
            var etiqueta = new DataDynamics.ActiveReports.Label();
            etiqueta.Name = nombre;
            etiqueta.Text = texto;
            etiqueta.Height = 0.15F;
            etiqueta.Left = left;
            etiqueta.Top = top;
            etiqueta.Width = width;
            etiqueta.Style = "font-family: Verdana; font-size: 7pt; font-weight: bold";
            return etiqueta;
        }

        private static DataDynamics.ActiveReports.TextBox Caja(string nombre, string campo, string formato, float left, float top, float width)
        {
            var caja = new DataDynamics.ActiveReports.TextBox();
            caja.Name = nombre;
            caja.DataField = campo;
            // A null formato is what callers pass for plain text fields such as keys and names.
            caja.OutputFormat = formato;
            caja.Height = 0.15F;
            caja.Left = left;
            caja.Top = top;
            caja.Width = width;
            caja.Style = "font-family: Verdana; font-size: 7pt";
            return caja;
        }

        /// <summary>
        /// Headers start again whenever Id or ComprobanteId changes, so each load's rows, and each
        /// document's rows within a load, must arrive next to each other. Adding the sections in
        /// the order header, header, detail, footer, footer is what nests documents inside loads.
        /// txtLineas counts ArticuloId per load because its SummaryGroup is groupCarga.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupCarga = new DataDynamics.ActiveReports.GroupHeader();
            this.groupDocumento = new DataDynamics.ActiveReports.GroupHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.groupFooterDocumento = new DataDynamics.ActiveReports.GroupFooter();
            this.groupFooterCarga = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // groupCarga: one load (the rows of one order share its Id)
            // 
            this.groupCarga.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            Etiqueta("lblTitulo", "ORDEN DE CARGA", 0F, 0F, 1.5F),
            Etiqueta("lblFolio", "Folio:", 1.6F, 0F, 0.5F),
            Caja("txtFolio", "Id", null, 2.1F, 0F, 0.8F),
            Etiqueta("lblFecha", "Fecha:", 3F, 0F, 0.5F),
            Caja("txtFecha", "Fecha", "dd/MM/yyyy HH:mm", 3.5F, 0F, 1.2F),
            Etiqueta("lblOdometro", "Odómetro:", 4.8F, 0F, 0.7F),
            Caja("txtOdometro", "Odometro", "#,##0", 5.5F, 0F, 0.9F),
            Etiqueta("lblVehiculo", "Vehículo:", 0F, 0.17F, 0.7F),
            Caja("txtVehiculoClave", "VehiculoClave", null, 0.7F, 0.17F, 0.4F),
            Caja("txtVehiculo", "VehiculoNombre", null, 1.1F, 0.17F, 1.9F),
            Etiqueta("lblChofer", "Chofer:", 3F, 0.17F, 0.5F),
            Caja("txtChofer", "ChoferNombre", null, 3.5F, 0.17F, 1.9F),
            Etiqueta("lblAyudante", "Ayudante:", 5.5F, 0.17F, 0.7F),
            Caja("txtAyudante", "AyudanteNombre", null, 6.2F, 0.17F, 1.8F)});
            this.groupCarga.DataField = "Id";
            this.groupCarga.Height = 0.36F;
            this.groupCarga.Name = "groupCarga";
            // 
            // groupDocumento: one delivered document, with its customer
            // 
            this.groupDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            Caja("txtSerieFolio", "SerieFolio", null, 0F, 0F, 0.8F),
            Caja("txtClienteClave", "ClienteClave", null, 0.85F, 0F, 0.5F),
            Caja("txtCliente", "ClienteNombre", null, 1.4F, 0F, 2.6F),
            Etiqueta("lblVolumen", "Volumen:", 4.1F, 0F, 0.6F),
            Caja("txtVolumen", "Volumen", "#,##0.00", 4.7F, 0F, 0.8F),
            Caja("txtUnidadTotal", "UnidadMedidaTotal", null, 5.55F, 0F, 0.8F),
            Caja("txtDireccion", "Direccion", null, 0.85F, 0.16F, 7.1F),
            Etiqueta("lblArticulo", "Artículo", 0.3F, 0.33F, 3.6F),
            Etiqueta("lblCantidad", "Cantidad", 4F, 0.33F, 0.9F),
            Etiqueta("lblUnidad", "Unidad", 5F, 0.33F, 0.8F)});
            this.groupDocumento.DataField = "ComprobanteId";
            this.groupDocumento.Height = 0.5F;
            this.groupDocumento.Name = "groupDocumento";
            // 
            // detail: one article of the document
            // 
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            Caja("txtArticuloClave", "ArticuloClave", null, 0.3F, 0F, 0.8F),
            Caja("txtArticulo", "ArticuloNombre", null, 1.15F, 0F, 2.8F),
            Caja("txtCantidad", "Cantidad", "#,##0.00", 4F, 0F, 0.9F),
            Caja("txtUnidad", "UnidadMedidaAbreviacion", null, 5F, 0F, 0.8F)});
            this.detail.Height = 0.15F;
            this.detail.Name = "detail";
            this.groupFooterDocumento.Height = 0.05F;
            this.groupFooterDocumento.Name = "groupFooterDocumento";
            // 
            // groupFooterCarga: the load's number of lines
            // 
            var txtLineas = Caja("txtLineas", "ArticuloId", null, 0.8F, 0.05F, 0.8F);
            txtLineas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            txtLineas.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            txtLineas.SummaryGroup = "groupCarga";
            this.groupFooterCarga.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            Etiqueta("lblLineas", "Partidas:", 0F, 0.05F, 0.8F),
            txtLineas});
            this.groupFooterCarga.Height = 0.25F;
            this.groupFooterCarga.Name = "groupFooterCarga";
            // 
            // rptOrdenCarga
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8F;
            this.Sections.Add(this.groupCarga);
            this.Sections.Add(this.groupDocumento);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterDocumento);
            this.Sections.Add(this.groupFooterCarga);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
