using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVentasPorLinea
    {
        private const string EstiloNormal = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
        private const string EstiloNegrita = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
        private const string EstiloEncabezado = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
        private const string EstiloPorcentaje = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-char-set: 1";

        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupEtiquetas;
        private GroupFooter groupFooterEtiquetas;
        private TextBox textBox1;
        private GroupHeader groupVendedor;
        private GroupFooter groupFooterVendedor;
        private TextBox txtLinea1;
        private TextBox txtLinea2;
        private TextBox txtLinea3;
        private TextBox txtLinea4;
        private TextBox txtLinea5;
        private TextBox textBox6;
        private TextBox textBox7;
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private TextBox txtEmpresa;
        private TextBox txtNombreSucursal;
        private TextBox txtVendedorNombre;
        private TextBox textBox11;
        private TextBox textBox15;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox8;
        private TextBox txtTotalCliente;
        private TextBox txtPorcentajeCliente;
        private TextBox textBox28;
        private TextBox textBox30;
        private TextBox textBox20;
        private TextBox textBox37;
        private TextBox txtTv1;
        private TextBox txtTotalVendedor;
        private TextBox txtTv6;
        private TextBox txtTv5;
        private TextBox txtTv4;
        private TextBox txtTv3;
        private TextBox txtTv2;
        private TextBox txtTg3;
        private TextBox txtTg4;
        private TextBox txtTg1;
        private TextBox txtTotalGeneral;
        private TextBox txtTg6;
        private TextBox txtTg5;
        private TextBox txtTg2;
        private TextBox txtTe4;
        private TextBox txtTe1;
        private TextBox txtTotalEmpresa;
        private TextBox txtTe6;
        private TextBox txtTe5;
        private TextBox txtTe3;
        private TextBox txtTe2;
        private TextBox txtTs1;
        private TextBox txtTotalSucursal;
        private TextBox txtTs6;
        private TextBox txtTs5;
        private TextBox txtTs4;
        private TextBox txtTs3;
        private TextBox txtTs2;
        private TextBox textBox46;
        private Line line4;
        private Line line1;
        private Line line3;
        private Line line2;
        private TextBox txtv1;
        private TextBox txtv7;
        private TextBox txtv6;
        private TextBox txtv5;
        private TextBox txtv4;
        private TextBox txtv3;
        private TextBox txtv2;
        private TextBox txtv8;
        private TextBox textBox9;
        private TextBox txtpv1;
        private TextBox txtpv6;
        private TextBox txtpv5;
        private TextBox txtpv4;
        private TextBox txtpv3;
        private TextBox txtpv2;
        private TextBox txtpg3;
        private TextBox txtpg1;
        private TextBox txtpg6;
        private TextBox txtpg5;
        private TextBox txtpg4;
        private TextBox txtpg2;
        private TextBox txtps1;
        private TextBox txtps3;
        private TextBox txtps6;
        private TextBox txtps5;
        private TextBox txtps4;
        private TextBox txtps2;
        private TextBox txtpe1;
        private TextBox txtpe3;
        private TextBox txtpe6;
        private TextBox txtpe5;
        private TextBox txtpe4;
        private TextBox txtpe2;
        private TextBox txts4;
        private TextBox txts2;
        private TextBox txts3;
        private TextBox txts1;
        private TextBox txts5;
        private TextBox txts6;
        private TextBox txts7;
        private TextBox txts8;
        private TextBox txtLinea7;
        private TextBox txtLinea6;
        private TextBox txts9;
        private TextBox txts10;
        private TextBox txtv10;
        private TextBox txtv9;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox txtTv7;
        private TextBox txtTv8;
        private TextBox txtTs8;
        private TextBox txtTs7;
        private TextBox txtTe8;
        private TextBox txtTe7;
        private TextBox txtTg7;
        private TextBox txtTg8;
        private TextBox txtpv7;
        private TextBox txtpv8;
        private TextBox txtps7;
        private TextBox txtps8;
        private TextBox txtpe7;
        private TextBox txtpe8;
        private TextBox txtpg7;
        private TextBox txtpg8;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private static void ConfigurarCampo(System.Resources.ResourceManager resources, TextBox campo, string nombre, string campoDatos,
            float izquierda, float arriba, float ancho, string estilo, string grupo, bool subtotal, bool visible)
        {
            if (campoDatos != null)
            {
                campo.DataField = campoDatos;
            }
            campo.Height = 0.14f;
            campo.Left = izquierda;
            campo.MultiLine = false;
            campo.Name = nombre;
            campo.OutputFormat = resources.GetString(nombre + ".OutputFormat");
            campo.Style = estilo;
            if (grupo != null)
            {
                campo.SummaryGroup = grupo;
            }
            if (subtotal)
            {
                campo.SummaryType = SummaryType.SubTotal;
            }
            campo.Text = null;
            campo.Top = arriba;
            if (!visible)
            {
                campo.Visible = false;
            }
            campo.Width = ancho;
        }

        private static void ConfigurarEtiqueta(TextBox etiqueta, string nombre, float izquierda, float arriba, float ancho, string estilo, string texto)
        {
            etiqueta.CanShrink = true;
            etiqueta.Height = 0.14f;
            etiqueta.Left = izquierda;
            etiqueta.Name = nombre;
            etiqueta.Style = estilo;
            etiqueta.Text = texto;
            etiqueta.Top = arriba;
            etiqueta.Width = ancho;
        }

        private static void ConfigurarLinea(Line linea, string nombre, float izquierda, float arriba, float ancho)
        {
            linea.Height = 0f;
            linea.Left = izquierda;
            linea.LineWeight = 1f;
            linea.Name = nombre;
            linea.Top = arriba;
            linea.Width = ancho;
            linea.X1 = 10.17f;
            linea.X2 = izquierda;
            linea.Y1 = arriba;
            linea.Y2 = arriba;
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVentasPorLinea));
            this.pageHeader = new PageHeader();
            this.detail = new Detail();
            this.textBox11 = new TextBox();
            this.textBox15 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox8 = new TextBox();
            this.txtTotalCliente = new TextBox();
            this.txtPorcentajeCliente = new TextBox();
            this.textBox9 = new TextBox();
            this.textBox13 = new TextBox();
            this.textBox14 = new TextBox();
            this.pageFooter = new PageFooter();
            this.groupEtiquetas = new GroupHeader();
            this.textBox1 = new TextBox();
            this.txtLinea1 = new TextBox();
            this.txtLinea2 = new TextBox();
            this.txtLinea3 = new TextBox();
            this.txtLinea4 = new TextBox();
            this.txtLinea5 = new TextBox();
            this.textBox6 = new TextBox();
            this.textBox7 = new TextBox();
            this.textBox46 = new TextBox();
            this.txtLinea7 = new TextBox();
            this.txtLinea6 = new TextBox();
            this.groupFooterEtiquetas = new GroupFooter();
            this.textBox37 = new TextBox();
            this.txtTg3 = new TextBox();
            this.txtTg4 = new TextBox();
            this.txtTg1 = new TextBox();
            this.txtTotalGeneral = new TextBox();
            this.txtTg6 = new TextBox();
            this.txtTg5 = new TextBox();
            this.txtTg2 = new TextBox();
            this.line4 = new Line();
            this.txtpg3 = new TextBox();
            this.txtpg1 = new TextBox();
            this.txtpg6 = new TextBox();
            this.txtpg5 = new TextBox();
            this.txtpg4 = new TextBox();
            this.txtpg2 = new TextBox();
            this.txtTg7 = new TextBox();
            this.txtTg8 = new TextBox();
            this.groupVendedor = new GroupHeader();
            this.txtVendedorNombre = new TextBox();
            this.txtv1 = new TextBox();
            this.txtv7 = new TextBox();
            this.txtv6 = new TextBox();
            this.txtv5 = new TextBox();
            this.txtv4 = new TextBox();
            this.txtv3 = new TextBox();
            this.txtv2 = new TextBox();
            this.txtv8 = new TextBox();
            this.txtv10 = new TextBox();
            this.txtv9 = new TextBox();
            this.groupFooterVendedor = new GroupFooter();
            this.textBox28 = new TextBox();
            this.txtTv1 = new TextBox();
            this.txtTotalVendedor = new TextBox();
            this.txtTv6 = new TextBox();
            this.txtTv5 = new TextBox();
            this.txtTv4 = new TextBox();
            this.txtTv3 = new TextBox();
            this.txtTv2 = new TextBox();
            this.line1 = new Line();
            this.txtpv1 = new TextBox();
            this.txtpv6 = new TextBox();
            this.txtpv5 = new TextBox();
            this.txtpv4 = new TextBox();
            this.txtpv3 = new TextBox();
            this.txtpv2 = new TextBox();
            this.txtTv7 = new TextBox();
            this.txtTv8 = new TextBox();
            this.groupEmpresa = new GroupHeader();
            this.txtEmpresa = new TextBox();
            this.groupFooterEmpresa = new GroupFooter();
            this.textBox30 = new TextBox();
            this.txtTe4 = new TextBox();
            this.txtTe1 = new TextBox();
            this.txtTotalEmpresa = new TextBox();
            this.txtTe6 = new TextBox();
            this.txtTe5 = new TextBox();
            this.txtTe3 = new TextBox();
            this.txtTe2 = new TextBox();
            this.line3 = new Line();
            this.txtpe1 = new TextBox();
            this.txtpe3 = new TextBox();
            this.txtpe6 = new TextBox();
            this.txtpe5 = new TextBox();
            this.txtpe4 = new TextBox();
            this.txtpe2 = new TextBox();
            this.txtTe8 = new TextBox();
            this.txtTe7 = new TextBox();
            this.groupSucursal = new GroupHeader();
            this.txtNombreSucursal = new TextBox();
            this.txts4 = new TextBox();
            this.txts2 = new TextBox();
            this.txts3 = new TextBox();
            this.txts1 = new TextBox();
            this.txts5 = new TextBox();
            this.txts6 = new TextBox();
            this.txts7 = new TextBox();
            this.txts8 = new TextBox();
            this.txts9 = new TextBox();
            this.txts10 = new TextBox();
            this.groupFooterSucursal = new GroupFooter();
            this.textBox20 = new TextBox();
            this.txtTs1 = new TextBox();
            this.txtTotalSucursal = new TextBox();
            this.txtTs6 = new TextBox();
            this.txtTs5 = new TextBox();
            this.txtTs4 = new TextBox();
            this.txtTs3 = new TextBox();
            this.txtTs2 = new TextBox();
            this.line2 = new Line();
            this.txtps1 = new TextBox();
            this.txtps3 = new TextBox();
            this.txtps6 = new TextBox();
            this.txtps5 = new TextBox();
            this.txtps4 = new TextBox();
            this.txtps2 = new TextBox();
            this.txtTs8 = new TextBox();
            this.txtTs7 = new TextBox();
            this.txtpv7 = new TextBox();
            this.txtpv8 = new TextBox();
            this.txtps7 = new TextBox();
            this.txtps8 = new TextBox();
            this.txtpe7 = new TextBox();
            this.txtpe8 = new TextBox();
            this.txtpg7 = new TextBox();
            this.txtpg8 = new TextBox();

            System.ComponentModel.ISupportInitialize[] inicializables = new System.ComponentModel.ISupportInitialize[]
            {
                this.textBox11, this.textBox15, this.textBox2, this.textBox3, this.textBox4, this.textBox5, this.textBox8,
                this.txtTotalCliente, this.txtPorcentajeCliente, this.textBox9, this.textBox13, this.textBox14,
                this.textBox1, this.txtLinea1, this.txtLinea2, this.txtLinea3, this.txtLinea4, this.txtLinea5,
                this.textBox6, this.textBox7, this.textBox46, this.txtLinea7, this.txtLinea6,
                this.textBox37, this.txtTg3, this.txtTg4, this.txtTg1, this.txtTotalGeneral, this.txtTg6, this.txtTg5, this.txtTg2,
                this.txtpg3, this.txtpg1, this.txtpg6, this.txtpg5, this.txtpg4, this.txtpg2, this.txtTg7, this.txtTg8,
                this.txtVendedorNombre, this.txtv1, this.txtv7, this.txtv6, this.txtv5, this.txtv4, this.txtv3, this.txtv2,
                this.txtv8, this.txtv10, this.txtv9,
                this.textBox28, this.txtTv1, this.txtTotalVendedor, this.txtTv6, this.txtTv5, this.txtTv4, this.txtTv3, this.txtTv2,
                this.txtpv1, this.txtpv6, this.txtpv5, this.txtpv4, this.txtpv3, this.txtpv2, this.txtTv7, this.txtTv8,
                this.txtEmpresa, this.textBox30, this.txtTe4, this.txtTe1, this.txtTotalEmpresa, this.txtTe6, this.txtTe5, this.txtTe3, this.txtTe2,
                this.txtpe1, this.txtpe3, this.txtpe6, this.txtpe5, this.txtpe4, this.txtpe2, this.txtTe8, this.txtTe7,
                this.txtNombreSucursal, this.txts4, this.txts2, this.txts3, this.txts1, this.txts5, this.txts6, this.txts7,
                this.txts8, this.txts9, this.txts10,
                this.textBox20, this.txtTs1, this.txtTotalSucursal, this.txtTs6, this.txtTs5, this.txtTs4, this.txtTs3, this.txtTs2,
                this.txtps1, this.txtps3, this.txtps6, this.txtps5, this.txtps4, this.txtps2, this.txtTs8, this.txtTs7,
                this.txtpv7, this.txtpv8, this.txtps7, this.txtps8, this.txtpe7, this.txtpe8, this.txtpg7, this.txtpg8
            };
            foreach (System.ComponentModel.ISupportInitialize control in inicializables)
            {
                control.BeginInit();
            }
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();

            // pageHeader
            this.pageHeader.Height = 0f;
            this.pageHeader.Name = "pageHeader";

            // detail
            this.detail.ColumnSpacing = 0f;
            this.detail.Controls.AddRange(new ARControl[] {
                this.textBox11, this.textBox15, this.textBox2, this.textBox3, this.textBox4, this.textBox5,
                this.textBox8, this.txtTotalCliente, this.txtPorcentajeCliente, this.textBox9, this.textBox13, this.textBox14 });
            this.detail.Height = 0.171f;
            this.detail.Name = "detail";
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            ConfigurarCampo(resources, this.textBox11, "textBox11", "NombreCliente", 0.016f, 0f, 1.676f,
                "font-family: Arial; font-size: 7pt; text-align: left; white-space: nowrap; ddo-char-set: 1", null, false, true);
            ConfigurarCampo(resources, this.textBox15, "textBox15", "Linea1", 1.708f, 0f, 0.91f, EstiloNormal, null, false, true);
            ConfigurarCampo(resources, this.textBox2, "textBox2", "Linea2", 2.634f, 0f, 0.91f, EstiloNormal, null, false, true);
            ConfigurarCampo(resources, this.textBox3, "textBox3", "Linea3", 3.56f, 0f, 0.91f, EstiloNormal, null, false, true);
            ConfigurarCampo(resources, this.textBox4, "textBox4", "Linea4", 4.486f, 0f, 0.91f, EstiloNormal, null, false, true);
            ConfigurarCampo(resources, this.textBox5, "textBox5", "Linea5", 5.412f, 0f, 0.91f, EstiloNormal, null, false, true);
            ConfigurarCampo(resources, this.textBox8, "textBox8", "Otros", 8.214001f, 0f, 0.7180001f, EstiloNormal, null, false, true);
            ConfigurarCampo(resources, this.txtTotalCliente, "txtTotalCliente", "Total", 8.956001f, 0f, 0.7180001f, EstiloNormal, null, false, true);
            ConfigurarCampo(resources, this.txtPorcentajeCliente, "txtPorcentajeCliente", "Porcentaje", 9.690002f, 0f, 0.4640007f,
                "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1", null, false, true);
            ConfigurarCampo(resources, this.textBox9, "textBox9", "Total", 8.956001f, 0.156f, 0.7180001f, EstiloNegrita, "groupVendedor", true, false);
            ConfigurarCampo(resources, this.textBox13, "textBox13", "Linea6", 6.358f, 0f, 0.91f, EstiloNormal, null, false, true);
            ConfigurarCampo(resources, this.textBox14, "textBox14", "Linea7", 7.284f, 0f, 0.91f, EstiloNormal, null, false, true);

            // pageFooter
            this.pageFooter.Height = 0f;
            this.pageFooter.Name = "pageFooter";

            // groupEtiquetas
            this.groupEtiquetas.Controls.AddRange(new ARControl[] {
                this.textBox1, this.txtLinea1, this.txtLinea2, this.txtLinea3, this.txtLinea4, this.txtLinea5,
                this.textBox6, this.textBox7, this.textBox46, this.txtLinea7, this.txtLinea6 });
            this.groupEtiquetas.Height = 0.1583333f;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = RepeatStyle.OnPageIncludeNoDetail;
            ConfigurarEtiqueta(this.textBox1, "textBox1", 0.016f, 0f, 1.676f,
                "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1", "Cliente");
            ConfigurarEtiqueta(this.txtLinea1, "txtLinea1", 1.708f, 0f, 0.91f, EstiloEncabezado, "POLVOS");
            ConfigurarEtiqueta(this.txtLinea2, "txtLinea2", 2.634f, 0f, 0.91f, EstiloEncabezado, "POLVOS B");
            ConfigurarEtiqueta(this.txtLinea3, "txtLinea3", 3.56f, 0f, 0.91f, EstiloEncabezado, "ACERO COM");
            ConfigurarEtiqueta(this.txtLinea4, "txtLinea4", 4.486f, 0f, 0.91f, EstiloEncabezado, "ACERO DE REF");
            ConfigurarEtiqueta(this.txtLinea5, "txtLinea5", 5.412f, 0f, 0.91f, EstiloEncabezado, "ACERO ESTR");
            ConfigurarEtiqueta(this.textBox6, "textBox6", 8.214001f, 0f, 0.7180001f, EstiloEncabezado, "Otros");
            ConfigurarEtiqueta(this.textBox7, "textBox7", 8.956005f, 0f, 0.7180001f, EstiloEncabezado, "Total");
            ConfigurarEtiqueta(this.textBox46, "textBox46", 9.690006f, 0f, 0.4640003f,
                "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1", "%");
            ConfigurarEtiqueta(this.txtLinea7, "txtLinea7", 7.284f, 0f, 0.91f, EstiloEncabezado, "FERRETERIA");
            ConfigurarEtiqueta(this.txtLinea6, "txtLinea6", 6.358001f, 0f, 0.91f, EstiloEncabezado, "CONCRETO");

            // groupFooterEtiquetas
            this.groupFooterEtiquetas.Controls.AddRange(new ARControl[] {
                this.textBox37, this.txtTg3, this.txtTg4, this.txtTg1, this.txtTotalGeneral, this.txtTg6, this.txtTg5, this.txtTg2,
                this.line4, this.txtpg3, this.txtpg1, this.txtpg6, this.txtpg5, this.txtpg4, this.txtpg2,
                this.txtTg7, this.txtTg8, this.txtpg7, this.txtpg8 });
            this.groupFooterEtiquetas.Height = 0.775f;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            this.groupFooterEtiquetas.BeforePrint += new System.EventHandler(this.groupFooterEtiquetas_BeforePrint);
            ConfigurarEtiqueta(this.textBox37, "textBox37", 0.048f, 0.054f, 1.644f, EstiloEncabezado, "Total General:");
            ConfigurarCampo(resources, this.txtTg3, "txtTg3", "Linea3", 3.56f, 0.054f, 0.91f, EstiloNegrita, "groupEtiquetas", true, true);
            ConfigurarCampo(resources, this.txtTg4, "txtTg4", "Linea4", 4.486001f, 0.054f, 0.91f, EstiloNegrita, "groupEtiquetas", true, true);
            ConfigurarCampo(resources, this.txtTg1, "txtTg1", "Linea1", 1.708f, 0.054f, 0.91f, EstiloNegrita, "groupEtiquetas", true, true);
            ConfigurarCampo(resources, this.txtTotalGeneral, "txtTotalGeneral", "Total", 8.956f, 0.054f, 0.7180001f, EstiloNegrita, "groupEtiquetas", true, true);
            ConfigurarCampo(resources, this.txtTg6, "txtTg6", "Otros", 8.213999f, 0.054f, 0.7180001f, EstiloNegrita, "groupEtiquetas", true, true);
            ConfigurarCampo(resources, this.txtTg5, "txtTg5", "Linea5", 5.412f, 0.054f, 0.91f, EstiloNegrita, "groupEtiquetas", true, true);
            ConfigurarCampo(resources, this.txtTg2, "txtTg2", "Linea2", 2.634f, 0.054f, 0.91f, EstiloNegrita, "groupEtiquetas", true, true);
            ConfigurarLinea(this.line4, "line4", 1.708001f, 0.016f, 8.461999f);
            ConfigurarCampo(resources, this.txtpg3, "txtpg3", null, 3.56f, 0.218f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpg1, "txtpg1", null, 1.708f, 0.218f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpg6, "txtpg6", null, 8.213999f, 0.218f, 0.7180001f, EstiloNegrita, "groupVendedor", false, true);
            ConfigurarCampo(resources, this.txtpg5, "txtpg5", null, 5.412f, 0.218f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpg4, "txtpg4", null, 4.486001f, 0.218f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpg2, "txtpg2", null, 2.634f, 0.218f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtTg7, "txtTg7", "Linea6", 6.358f, 0.054f, 0.91f, EstiloNegrita, "groupEtiquetas", true, true);
            ConfigurarCampo(resources, this.txtTg8, "txtTg8", "Linea7", 7.283998f, 0.054f, 0.91f, EstiloNegrita, "groupEtiquetas", true, true);
            ConfigurarCampo(resources, this.txtpg7, "txtpg7", null, 6.358f, 0.218f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpg8, "txtpg8", null, 7.284f, 0.218f, 0.91f, EstiloNegrita, null, false, true);

            // groupVendedor
            this.groupVendedor.Controls.AddRange(new ARControl[] {
                this.txtVendedorNombre, this.txtv1, this.txtv7, this.txtv6, this.txtv5, this.txtv4,
                this.txtv3, this.txtv2, this.txtv8, this.txtv10, this.txtv9 });
            this.groupVendedor.DataField = "NombreVendedor";
            this.groupVendedor.Height = 0.15f;
            this.groupVendedor.Name = "groupVendedor";
            this.txtVendedorNombre.DataField = "NombreVendedor";
            this.txtVendedorNombre.Height = 0.14f;
            this.txtVendedorNombre.Left = 0.016f;
            this.txtVendedorNombre.MultiLine = false;
            this.txtVendedorNombre.Name = "txtVendedorNombre";
            this.txtVendedorNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo-char-set: 1";
            this.txtVendedorNombre.Text = null;
            this.txtVendedorNombre.Top = 0f;
            this.txtVendedorNombre.Width = 1.676f;
            ConfigurarCampo(resources, this.txtv1, "txtv1", "Linea1", 1.708f, 0f, 0.91f, EstiloNormal, "groupVendedor", true, false);
            ConfigurarCampo(resources, this.txtv7, "txtv7", "Total", 8.956f, 0f, 0.7180001f, EstiloNegrita, "groupVendedor", true, false);
            ConfigurarCampo(resources, this.txtv6, "txtv6", "Otros", 8.214001f, 0f, 0.7180001f, EstiloNormal, "groupVendedor", true, false);
            ConfigurarCampo(resources, this.txtv5, "txtv5", "Linea5", 5.412f, 0f, 0.91f, EstiloNormal, "groupVendedor", true, false);
            ConfigurarCampo(resources, this.txtv4, "txtv4", "Linea4", 4.486f, 0f, 0.91f, EstiloNormal, "groupVendedor", true, false);
            ConfigurarCampo(resources, this.txtv3, "txtv3", "Linea3", 3.56f, 0f, 0.91f, EstiloNormal, "groupVendedor", true, false);
            ConfigurarCampo(resources, this.txtv2, "txtv2", "Linea2", 2.634f, 0f, 0.91f, EstiloNormal, "groupVendedor", true, false);
            ConfigurarCampo(resources, this.txtv8, "txtv8", "Porcentaje", 9.690001f, 0f, 0.4640007f, EstiloPorcentaje, null, false, false);
            ConfigurarCampo(resources, this.txtv10, "txtv10", "Linea7", 7.284f, 0f, 0.91f, EstiloNormal, "groupVendedor", true, false);
            ConfigurarCampo(resources, this.txtv9, "txtv9", "Linea6", 6.358f, 0f, 0.91f, EstiloNormal, "groupVendedor", true, false);

            // groupFooterVendedor
            this.groupFooterVendedor.Controls.AddRange(new ARControl[] {
                this.textBox28, this.txtTv1, this.txtTotalVendedor, this.txtTv6, this.txtTv5, this.txtTv4, this.txtTv3, this.txtTv2,
                this.line1, this.txtpv1, this.txtpv6, this.txtpv5, this.txtpv4, this.txtpv3, this.txtpv2,
                this.txtTv7, this.txtTv8, this.txtpv7, this.txtpv8 });
            this.groupFooterVendedor.Height = 0.3586667f;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            this.groupFooterVendedor.BeforePrint += new System.EventHandler(this.groupFooterVendedor_BeforePrint);
            ConfigurarEtiqueta(this.textBox28, "textBox28", 0f, 0.042f, 1.692f, EstiloEncabezado, "Total Vendedor:");
            ConfigurarCampo(resources, this.txtTv1, "txtTv1", "Linea1", 1.708f, 0.042f, 0.91f, EstiloNegrita, "groupVendedor", true, true);
            ConfigurarCampo(resources, this.txtTotalVendedor, "txtTotalVendedor", "Total", 8.956f, 0.042f, 0.7180001f, EstiloNegrita, "groupVendedor", true, true);
            ConfigurarCampo(resources, this.txtTv6, "txtTv6", "Otros", 8.214001f, 0.042f, 0.7180001f, EstiloNegrita, "groupVendedor", true, true);
            ConfigurarCampo(resources, this.txtTv5, "txtTv5", "Linea5", 5.412f, 0.042f, 0.91f, EstiloNegrita, "groupVendedor", true, true);
            ConfigurarCampo(resources, this.txtTv4, "txtTv4", "Linea4", 4.486001f, 0.042f, 0.91f, EstiloNegrita, "groupVendedor", true, true);
            ConfigurarCampo(resources, this.txtTv3, "txtTv3", "Linea3", 3.56f, 0.042f, 0.91f, EstiloNegrita, "groupVendedor", true, true);
            ConfigurarCampo(resources, this.txtTv2, "txtTv2", "Linea2", 2.634f, 0.042f, 0.91f, EstiloNegrita, "groupVendedor", true, true);
            ConfigurarLinea(this.line1, "line1", 1.708f, 0.016f, 8.462f);
            ConfigurarCampo(resources, this.txtpv1, "txtpv1", null, 1.708f, 0.198f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpv6, "txtpv6", null, 8.214001f, 0.198f, 0.7180001f, EstiloNegrita, "groupVendedor", false, true);
            ConfigurarCampo(resources, this.txtpv5, "txtpv5", null, 5.412f, 0.198f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpv4, "txtpv4", null, 4.486001f, 0.198f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpv3, "txtpv3", null, 3.56f, 0.198f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpv2, "txtpv2", null, 2.634f, 0.198f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtTv7, "txtTv7", "Linea6", 6.358f, 0.042f, 0.91f, EstiloNegrita, "groupVendedor", true, true);
            ConfigurarCampo(resources, this.txtTv8, "txtTv8", "Linea7", 7.284f, 0.042f, 0.91f, EstiloNegrita, "groupVendedor", true, true);
            ConfigurarCampo(resources, this.txtpv7, "txtpv7", null, 6.358f, 0.198f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpv8, "txtpv8", null, 7.284f, 0.198f, 0.91f, EstiloNegrita, null, false, true);

            // groupEmpresa
            this.groupEmpresa.Controls.AddRange(new ARControl[] { this.txtEmpresa });
            this.groupEmpresa.DataField = "NombreEmpresa";
            this.groupEmpresa.Height = 0.15f;
            this.groupEmpresa.Name = "groupEmpresa";
            this.txtEmpresa.DataField = "NombreEmpresa";
            this.txtEmpresa.Height = 0.14f;
            this.txtEmpresa.Left = 0.016f;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0f;
            this.txtEmpresa.Width = 10.138f;

            // groupFooterEmpresa
            this.groupFooterEmpresa.Controls.AddRange(new ARControl[] {
                this.textBox30, this.txtTe4, this.txtTe1, this.txtTotalEmpresa, this.txtTe6, this.txtTe5, this.txtTe3, this.txtTe2,
                this.line3, this.txtpe1, this.txtpe3, this.txtpe6, this.txtpe5, this.txtpe4, this.txtpe2,
                this.txtTe8, this.txtTe7, this.txtpe7, this.txtpe8 });
            this.groupFooterEmpresa.Height = 0.3583334f;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            ConfigurarEtiqueta(this.textBox30, "textBox30", 0.032f, 0.032f, 1.692f, EstiloEncabezado, "Total Empresa:");
            ConfigurarCampo(resources, this.txtTe4, "txtTe4", "Linea4", 4.486f, 0.032f, 0.91f, EstiloNegrita, "groupEmpresa", true, true);
            ConfigurarCampo(resources, this.txtTe1, "txtTe1", "Linea1", 1.707999f, 0.032f, 0.91f, EstiloNegrita, "groupEmpresa", true, true);
            ConfigurarCampo(resources, this.txtTotalEmpresa, "txtTotalEmpresa", "Total", 8.956f, 0.032f, 0.7180001f, EstiloNegrita, "groupEmpresa", true, true);
            ConfigurarCampo(resources, this.txtTe6, "txtTe6", "Otros", 8.214002f, 0.032f, 0.7180001f, EstiloNegrita, "groupEmpresa", true, true);
            ConfigurarCampo(resources, this.txtTe5, "txtTe5", "Linea5", 5.411999f, 0.032f, 0.91f, EstiloNegrita, "groupEmpresa", true, true);
            ConfigurarCampo(resources, this.txtTe3, "txtTe3", "Linea3", 3.559999f, 0.032f, 0.91f, EstiloNegrita, "groupEmpresa", true, true);
            ConfigurarCampo(resources, this.txtTe2, "txtTe2", "Linea2", 2.634f, 0.032f, 0.91f, EstiloNegrita, "groupEmpresa", true, true);
            ConfigurarLinea(this.line3, "line3", 1.708001f, 0f, 8.461999f);
            ConfigurarCampo(resources, this.txtpe1, "txtpe1", null, 1.724f, 0.188f, 0.894f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpe3, "txtpe3", null, 3.559999f, 0.188f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpe6, "txtpe6", null, 8.214002f, 0.188f, 0.7180001f, EstiloNegrita, "groupVendedor", false, true);
            ConfigurarCampo(resources, this.txtpe5, "txtpe5", null, 5.412f, 0.188f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpe4, "txtpe4", null, 4.486f, 0.188f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpe2, "txtpe2", null, 2.633999f, 0.188f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtTe8, "txtTe8", "Linea7", 7.284f, 0.032f, 0.91f, EstiloNegrita, "groupEmpresa", true, true);
            ConfigurarCampo(resources, this.txtTe7, "txtTe7", "Linea6", 6.358002f, 0.032f, 0.91f, EstiloNegrita, "groupEmpresa", true, true);
            ConfigurarCampo(resources, this.txtpe7, "txtpe7", null, 6.358f, 0.188f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtpe8, "txtpe8", null, 7.284f, 0.188f, 0.91f, EstiloNegrita, null, false, true);

            // groupSucursal
            this.groupSucursal.Controls.AddRange(new ARControl[] {
                this.txtNombreSucursal, this.txts4, this.txts2, this.txts3, this.txts1, this.txts5,
                this.txts6, this.txts7, this.txts8, this.txts9, this.txts10 });
            this.groupSucursal.DataField = "NombreSucursal";
            this.groupSucursal.Height = 0.1416667f;
            this.groupSucursal.Name = "groupSucursal";
            this.txtNombreSucursal.DataField = "NombreSucursal";
            this.txtNombreSucursal.Height = 0.14f;
            this.txtNombreSucursal.Left = 0.016f;
            this.txtNombreSucursal.Name = "txtNombreSucursal";
            this.txtNombreSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombreSucursal.Text = null;
            this.txtNombreSucursal.Top = 0f;
            this.txtNombreSucursal.Width = 1.676f;
            ConfigurarCampo(resources, this.txts4, "txts4", "Linea4", 4.502f, 0f, 0.91f, EstiloNormal, "groupSucursal", true, false);
            ConfigurarCampo(resources, this.txts2, "txts2", "Linea2", 2.650001f, 0f, 0.91f, EstiloNormal, "groupSucursal", true, false);
            ConfigurarCampo(resources, this.txts3, "txts3", "Linea3", 3.576f, 0f, 0.91f, EstiloNormal, "groupSucursal", true, false);
            ConfigurarCampo(resources, this.txts1, "txts1", "Linea1", 1.724f, 0f, 0.91f, EstiloNormal, "groupSucursal", true, false);
            ConfigurarCampo(resources, this.txts5, "txts5", "Linea5", 5.428f, 0f, 0.91f, EstiloNormal, "groupSucursal", true, false);
            ConfigurarCampo(resources, this.txts6, "txts6", "Otros", 8.214001f, 0f, 0.7180001f, EstiloNormal, "groupSucursal", true, false);
            ConfigurarCampo(resources, this.txts7, "txts7", "Total", 8.956f, 0f, 0.7180001f, EstiloNegrita, "groupSucursal", true, false);
            ConfigurarCampo(resources, this.txts8, "txts8", "Porcentaje", 9.706f, 0f, 0.4640007f, EstiloPorcentaje, null, false, false);
            ConfigurarCampo(resources, this.txts9, "txts9", "Linea6", 6.358f, 0f, 0.91f, EstiloNormal, "groupSucursal", true, false);
            ConfigurarCampo(resources, this.txts10, "txts10", "Linea7", 7.284f, 0f, 0.91f, EstiloNormal, "groupSucursal", true, false);

            // groupFooterSucursal
            this.groupFooterSucursal.Controls.AddRange(new ARControl[] {
                this.textBox20, this.txtTs1, this.txtTotalSucursal, this.txtTs6, this.txtTs5, this.txtTs4, this.txtTs3, this.txtTs2,
                this.line2, this.txtps1, this.txtps3, this.txtps6, this.txtps5, this.txtps4, this.txtps2,
                this.txtTs8, this.txtTs7, this.txtps7, this.txtps8 });
            this.groupFooterSucursal.Height = 0.3464167f;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            ConfigurarEtiqueta(this.textBox20, "textBox20", 0.016f, 0.024f, 1.676f, EstiloEncabezado, "Total Sucursal:");
            ConfigurarCampo(resources, this.txtTs1, "txtTs1", "Linea1", 1.708f, 0.024f, 0.91f, EstiloNegrita, "groupSucursal", true, true);
            ConfigurarCampo(resources, this.txtTotalSucursal, "txtTotalSucursal", "Total", 8.956f, 0.024f, 0.7180001f, EstiloNegrita, "groupSucursal", true, true);
            ConfigurarCampo(resources, this.txtTs6, "txtTs6", "Otros", 8.214001f, 0.024f, 0.7180001f, EstiloNegrita, "groupSucursal", true, true);
            ConfigurarCampo(resources, this.txtTs5, "txtTs5", "Linea5", 5.412f, 0.024f, 0.91f, EstiloNegrita, "groupSucursal", true, true);
            ConfigurarCampo(resources, this.txtTs4, "txtTs4", "Linea4", 4.486001f, 0.024f, 0.91f, EstiloNegrita, "groupSucursal", true, true);
            ConfigurarCampo(resources, this.txtTs3, "txtTs3", "Linea3", 3.56f, 0.024f, 0.91f, EstiloNegrita, "groupSucursal", true, true);
            ConfigurarCampo(resources, this.txtTs2, "txtTs2", "Linea2", 2.634f, 0.024f, 0.91f, EstiloNegrita, "groupSucursal", true, true);
            ConfigurarLinea(this.line2, "line2", 1.708001f, 0.008f, 8.461999f);
            ConfigurarCampo(resources, this.txtps1, "txtps1", null, 1.708f, 0.181f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtps3, "txtps3", null, 3.56f, 0.181f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtps6, "txtps6", null, 8.214001f, 0.181f, 0.7180001f, EstiloNegrita, "groupVendedor", false, true);
            ConfigurarCampo(resources, this.txtps5, "txtps5", null, 5.412f, 0.181f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtps4, "txtps4", null, 4.486f, 0.181f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtps2, "txtps2", null, 2.634f, 0.181f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtTs8, "txtTs8", "Linea7", 7.284f, 0.024f, 0.91f, EstiloNegrita, "groupSucursal", true, true);
            ConfigurarCampo(resources, this.txtTs7, "txtTs7", "Linea6", 6.358002f, 0.024f, 0.91f, EstiloNegrita, "groupSucursal", true, true);
            ConfigurarCampo(resources, this.txtps7, "txtps7", null, 6.358f, 0.181f, 0.91f, EstiloNegrita, null, false, true);
            ConfigurarCampo(resources, this.txtps8, "txtps8", null, 7.284f, 0.181f, 0.91f, EstiloNegrita, null, false, true);

            // rptVentasPorLinea
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11f;
            this.PageSettings.PaperWidth = 8.5f;
            this.PrintWidth = 10.96642f;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupVendedor);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));

            foreach (System.ComponentModel.ISupportInitialize control in inicializables)
            {
                control.EndInit();
            }
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
