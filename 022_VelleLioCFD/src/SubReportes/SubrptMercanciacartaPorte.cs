/*
 * Builds a fixed grid of twelve columns. Each label sits in groupHeader1 and its bound text box
 * sits in detail at the same Left and Width, so every value lines up under its heading. The page
 * header, page footer and group footer all have zero height, so only the heading row and the data
 * rows take space.
 */
#region Usings

using System;
using DataDynamics.ActiveReports;

#endregion

namespace VelleLio.CFD.SubReportes
{
    /// <summary>
    /// Subreporte de las mercancías del complemento Carta Porte: una fila por CartaPorteMercancia
    /// (DataSource: IList&lt;CartaPorteMercancia&gt; que llena GeneradorPDF), con las mismas medidas y letra
    /// que el subreporte de ubicaciones.
    /// </summary>
    public class SubrptMercanciacartaPorte : ActiveReport
    {
        #region Activereports Designer generated code
        private PageHeader pageHeader;
        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;
        private PageFooter pageFooter;
        private TextBox txt_bienestransp;
        private Label lbl_bienestransp;
        private TextBox txt_descripcion;
        private Label lbl_descripcion;
        private TextBox txt_cantidad;
        private Label lbl_cantidad;
        private TextBox txt_claveunidad;
        private Label lbl_claveunidad;
        private TextBox txt_unidad;
        private Label lbl_unidad;
        private TextBox txt_materialpeligroso;
        private Label lbl_materialpeligroso;
        private TextBox txt_cvematerialpeligroso;
        private Label lbl_cvematerialpeligroso;
        private TextBox txt_embalaje;
        private Label lbl_embalaje;
        private TextBox txt_pesoenkg;
        private Label lbl_pesoenkg;
        private TextBox txt_valormercancia;
        private Label lbl_valormercancia;
        private TextBox txt_moneda;
        private Label lbl_moneda;
        private TextBox txt_fraccionarancelaria;
        private Label lbl_fraccionarancelaria;

        /// <summary>
        /// The columns sit side by side with no gap and fill the print width exactly: 0 + 0.55 =
        /// 0.55, then 2.15, 2.6, 3.05, 3.6, 4.05, 4.55, 5.0, 5.55, 6.15, 6.55, and 6.55 + 0.6 =
        /// 7.15, which equals PrintWidth. Widening one column means shifting the Left of every
        /// later column, both the label and the text box.
        /// </summary>
        private void InitializeComponent()
        {
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.txt_bienestransp = new DataDynamics.ActiveReports.TextBox();
            this.txt_bienestransp.DataField = "BienesTransp";
            this.txt_bienestransp.Height = 0.1F;
            this.txt_bienestransp.Left = 0.0F;
            this.txt_bienestransp.Name = "txt_bienestransp";
            this.txt_bienestransp.Style = "font-family: Cambria; font-size: 5pt; text-align: center; vertical-align: top";
            this.txt_bienestransp.Top = 0F;
            this.txt_bienestransp.Width = 0.55F;
            this.lbl_bienestransp = new DataDynamics.ActiveReports.Label();
            this.lbl_bienestransp.Height = 0.1F;
            this.lbl_bienestransp.Left = 0.0F;
            this.lbl_bienestransp.Name = "lbl_bienestransp";
            this.lbl_bienestransp.Style = "font-family: Cambria; font-size: 5pt; font-weight: bold; text-align: center";
            this.lbl_bienestransp.Text = "BienesTransp";
            this.lbl_bienestransp.Top = 0F;
            this.lbl_bienestransp.Width = 0.55F;
            this.txt_descripcion = new DataDynamics.ActiveReports.TextBox();
            this.txt_descripcion.DataField = "Descripcion";
            this.txt_descripcion.Height = 0.1F;
            this.txt_descripcion.Left = 0.55F;
            this.txt_descripcion.Name = "txt_descripcion";
            this.txt_descripcion.Style = "font-family: Cambria; font-size: 5pt; text-align: center; vertical-align: top";
            this.txt_descripcion.Top = 0F;
            this.txt_descripcion.Width = 1.6F;
            this.lbl_descripcion = new DataDynamics.ActiveReports.Label();
            this.lbl_descripcion.Height = 0.1F;
            this.lbl_descripcion.Left = 0.55F;
            this.lbl_descripcion.Name = "lbl_descripcion";
            this.lbl_descripcion.Style = "font-family: Cambria; font-size: 5pt; font-weight: bold; text-align: center";
            this.lbl_descripcion.Text = "Descripcion";
            this.lbl_descripcion.Top = 0F;
            this.lbl_descripcion.Width = 1.6F;
            this.txt_cantidad = new DataDynamics.ActiveReports.TextBox();
            this.txt_cantidad.DataField = "Cantidad";
            this.txt_cantidad.Height = 0.1F;
            this.txt_cantidad.Left = 2.15F;
            this.txt_cantidad.Name = "txt_cantidad";
            this.txt_cantidad.Style = "font-family: Cambria; font-size: 5pt; text-align: center; vertical-align: top";
            this.txt_cantidad.Top = 0F;
            this.txt_cantidad.Width = 0.45F;
            this.lbl_cantidad = new DataDynamics.ActiveReports.Label();
            this.lbl_cantidad.Height = 0.1F;
            this.lbl_cantidad.Left = 2.15F;
            this.lbl_cantidad.Name = "lbl_cantidad";
            this.lbl_cantidad.Style = "font-family: Cambria; font-size: 5pt; font-weight: bold; text-align: center";
            this.lbl_cantidad.Text = "Cantidad";
            this.lbl_cantidad.Top = 0F;
            this.lbl_cantidad.Width = 0.45F;
            this.txt_claveunidad = new DataDynamics.ActiveReports.TextBox();
            this.txt_claveunidad.DataField = "ClaveUnidad";
            this.txt_claveunidad.Height = 0.1F;
            this.txt_claveunidad.Left = 2.6F;
            this.txt_claveunidad.Name = "txt_claveunidad";
            this.txt_claveunidad.Style = "font-family: Cambria; font-size: 5pt; text-align: center; vertical-align: top";
            this.txt_claveunidad.Top = 0F;
            this.txt_claveunidad.Width = 0.45F;
            this.lbl_claveunidad = new DataDynamics.ActiveReports.Label();
            this.lbl_claveunidad.Height = 0.1F;
            this.lbl_claveunidad.Left = 2.6F;
            this.lbl_claveunidad.Name = "lbl_claveunidad";
            this.lbl_claveunidad.Style = "font-family: Cambria; font-size: 5pt; font-weight: bold; text-align: center";
            this.lbl_claveunidad.Text = "ClaveUnidad";
            this.lbl_claveunidad.Top = 0F;
            this.lbl_claveunidad.Width = 0.45F;
            this.txt_unidad = new DataDynamics.ActiveReports.TextBox();
            this.txt_unidad.DataField = "Unidad";
            this.txt_unidad.Height = 0.1F;
            this.txt_unidad.Left = 3.05F;
            this.txt_unidad.Name = "txt_unidad";
            this.txt_unidad.Style = "font-family: Cambria; font-size: 5pt; text-align: center; vertical-align: top";
            this.txt_unidad.Top = 0F;
            this.txt_unidad.Width = 0.55F;
            this.lbl_unidad = new DataDynamics.ActiveReports.Label();
            this.lbl_unidad.Height = 0.1F;
            this.lbl_unidad.Left = 3.05F;
            this.lbl_unidad.Name = "lbl_unidad";
            this.lbl_unidad.Style = "font-family: Cambria; font-size: 5pt; font-weight: bold; text-align: center";
            this.lbl_unidad.Text = "Unidad";
            this.lbl_unidad.Top = 0F;
            this.lbl_unidad.Width = 0.55F;
            this.txt_materialpeligroso = new DataDynamics.ActiveReports.TextBox();
            this.txt_materialpeligroso.DataField = "MaterialPeligroso";
            this.txt_materialpeligroso.Height = 0.1F;
            this.txt_materialpeligroso.Left = 3.6F;
            this.txt_materialpeligroso.Name = "txt_materialpeligroso";
            this.txt_materialpeligroso.Style = "font-family: Cambria; font-size: 5pt; text-align: center; vertical-align: top";
            this.txt_materialpeligroso.Top = 0F;
            this.txt_materialpeligroso.Width = 0.45F;
            this.lbl_materialpeligroso = new DataDynamics.ActiveReports.Label();
            this.lbl_materialpeligroso.Height = 0.1F;
            this.lbl_materialpeligroso.Left = 3.6F;
            this.lbl_materialpeligroso.Name = "lbl_materialpeligroso";
            this.lbl_materialpeligroso.Style = "font-family: Cambria; font-size: 5pt; font-weight: bold; text-align: center";
            this.lbl_materialpeligroso.Text = "MaterialPeligroso";
            this.lbl_materialpeligroso.Top = 0F;
            this.lbl_materialpeligroso.Width = 0.45F;
            this.txt_cvematerialpeligroso = new DataDynamics.ActiveReports.TextBox();
            this.txt_cvematerialpeligroso.DataField = "CveMaterialPeligroso";
            this.txt_cvematerialpeligroso.Height = 0.1F;
            this.txt_cvematerialpeligroso.Left = 4.05F;
            this.txt_cvematerialpeligroso.Name = "txt_cvematerialpeligroso";
            this.txt_cvematerialpeligroso.Style = "font-family: Cambria; font-size: 5pt; text-align: center; vertical-align: top";
            this.txt_cvematerialpeligroso.Top = 0F;
            this.txt_cvematerialpeligroso.Width = 0.5F;
            this.lbl_cvematerialpeligroso = new DataDynamics.ActiveReports.Label();
            this.lbl_cvematerialpeligroso.Height = 0.1F;
            this.lbl_cvematerialpeligroso.Left = 4.05F;
            this.lbl_cvematerialpeligroso.Name = "lbl_cvematerialpeligroso";
            this.lbl_cvematerialpeligroso.Style = "font-family: Cambria; font-size: 5pt; font-weight: bold; text-align: center";
            this.lbl_cvematerialpeligroso.Text = "CveMaterialPeligroso";
            this.lbl_cvematerialpeligroso.Top = 0F;
            this.lbl_cvematerialpeligroso.Width = 0.5F;
            this.txt_embalaje = new DataDynamics.ActiveReports.TextBox();
            this.txt_embalaje.DataField = "Embalaje";
            this.txt_embalaje.Height = 0.1F;
            this.txt_embalaje.Left = 4.55F;
            this.txt_embalaje.Name = "txt_embalaje";
            this.txt_embalaje.Style = "font-family: Cambria; font-size: 5pt; text-align: center; vertical-align: top";
            this.txt_embalaje.Top = 0F;
            this.txt_embalaje.Width = 0.45F;
            this.lbl_embalaje = new DataDynamics.ActiveReports.Label();
            this.lbl_embalaje.Height = 0.1F;
            this.lbl_embalaje.Left = 4.55F;
            this.lbl_embalaje.Name = "lbl_embalaje";
            this.lbl_embalaje.Style = "font-family: Cambria; font-size: 5pt; font-weight: bold; text-align: center";
            this.lbl_embalaje.Text = "Embalaje";
            this.lbl_embalaje.Top = 0F;
            this.lbl_embalaje.Width = 0.45F;
            this.txt_pesoenkg = new DataDynamics.ActiveReports.TextBox();
            this.txt_pesoenkg.DataField = "PesoEnKG";
            this.txt_pesoenkg.Height = 0.1F;
            this.txt_pesoenkg.Left = 5.0F;
            this.txt_pesoenkg.Name = "txt_pesoenkg";
            this.txt_pesoenkg.Style = "font-family: Cambria; font-size: 5pt; text-align: center; vertical-align: top";
            this.txt_pesoenkg.Top = 0F;
            this.txt_pesoenkg.Width = 0.55F;
            this.lbl_pesoenkg = new DataDynamics.ActiveReports.Label();
            this.lbl_pesoenkg.Height = 0.1F;
            this.lbl_pesoenkg.Left = 5.0F;
            this.lbl_pesoenkg.Name = "lbl_pesoenkg";
            this.lbl_pesoenkg.Style = "font-family: Cambria; font-size: 5pt; font-weight: bold; text-align: center";
            this.lbl_pesoenkg.Text = "PesoEnKG";
            this.lbl_pesoenkg.Top = 0F;
            this.lbl_pesoenkg.Width = 0.55F;
            this.txt_valormercancia = new DataDynamics.ActiveReports.TextBox();
            this.txt_valormercancia.DataField = "ValorMercancia";
            this.txt_valormercancia.Height = 0.1F;
            this.txt_valormercancia.Left = 5.55F;
            this.txt_valormercancia.Name = "txt_valormercancia";
            this.txt_valormercancia.Style = "font-family: Cambria; font-size: 5pt; text-align: center; vertical-align: top";
            this.txt_valormercancia.Top = 0F;
            this.txt_valormercancia.Width = 0.6F;
            this.lbl_valormercancia = new DataDynamics.ActiveReports.Label();
            this.lbl_valormercancia.Height = 0.1F;
            this.lbl_valormercancia.Left = 5.55F;
            this.lbl_valormercancia.Name = "lbl_valormercancia";
            this.lbl_valormercancia.Style = "font-family: Cambria; font-size: 5pt; font-weight: bold; text-align: center";
            this.lbl_valormercancia.Text = "ValorMercancia";
            this.lbl_valormercancia.Top = 0F;
            this.lbl_valormercancia.Width = 0.6F;
            this.txt_moneda = new DataDynamics.ActiveReports.TextBox();
            this.txt_moneda.DataField = "Moneda";
            this.txt_moneda.Height = 0.1F;
            this.txt_moneda.Left = 6.15F;
            this.txt_moneda.Name = "txt_moneda";
            this.txt_moneda.Style = "font-family: Cambria; font-size: 5pt; text-align: center; vertical-align: top";
            this.txt_moneda.Top = 0F;
            this.txt_moneda.Width = 0.4F;
            this.lbl_moneda = new DataDynamics.ActiveReports.Label();
            this.lbl_moneda.Height = 0.1F;
            this.lbl_moneda.Left = 6.15F;
            this.lbl_moneda.Name = "lbl_moneda";
            this.lbl_moneda.Style = "font-family: Cambria; font-size: 5pt; font-weight: bold; text-align: center";
            this.lbl_moneda.Text = "Moneda";
            this.lbl_moneda.Top = 0F;
            this.lbl_moneda.Width = 0.4F;
            this.txt_fraccionarancelaria = new DataDynamics.ActiveReports.TextBox();
            this.txt_fraccionarancelaria.DataField = "FraccionArancelaria";
            this.txt_fraccionarancelaria.Height = 0.1F;
            this.txt_fraccionarancelaria.Left = 6.55F;
            this.txt_fraccionarancelaria.Name = "txt_fraccionarancelaria";
            this.txt_fraccionarancelaria.Style = "font-family: Cambria; font-size: 5pt; text-align: center; vertical-align: top";
            this.txt_fraccionarancelaria.Top = 0F;
            this.txt_fraccionarancelaria.Width = 0.6F;
            this.lbl_fraccionarancelaria = new DataDynamics.ActiveReports.Label();
            this.lbl_fraccionarancelaria.Height = 0.1F;
            this.lbl_fraccionarancelaria.Left = 6.55F;
            this.lbl_fraccionarancelaria.Name = "lbl_fraccionarancelaria";
            this.lbl_fraccionarancelaria.Style = "font-family: Cambria; font-size: 5pt; font-weight: bold; text-align: center";
            this.lbl_fraccionarancelaria.Text = "FraccionArancelaria";
            this.lbl_fraccionarancelaria.Top = 0F;
            this.lbl_fraccionarancelaria.Width = 0.6F;
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lbl_bienestransp,
            this.lbl_descripcion,
            this.lbl_cantidad,
            this.lbl_claveunidad,
            this.lbl_unidad,
            this.lbl_materialpeligroso,
            this.lbl_cvematerialpeligroso,
            this.lbl_embalaje,
            this.lbl_pesoenkg,
            this.lbl_valormercancia,
            this.lbl_moneda,
            this.lbl_fraccionarancelaria});
            this.groupHeader1.Height = 0.1F;
            this.groupHeader1.Name = "groupHeader1";
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt_bienestransp,
            this.txt_descripcion,
            this.txt_cantidad,
            this.txt_claveunidad,
            this.txt_unidad,
            this.txt_materialpeligroso,
            this.txt_cvematerialpeligroso,
            this.txt_embalaje,
            this.txt_pesoenkg,
            this.txt_valormercancia,
            this.txt_moneda,
            this.txt_fraccionarancelaria});
            this.detail.Height = 0.1F;
            this.detail.Name = "detail";
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            this.PrintWidth = 7.15F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
        }
        #endregion

        public SubrptMercanciacartaPorte()
        {
            InitializeComponent();
        }
    }
}
