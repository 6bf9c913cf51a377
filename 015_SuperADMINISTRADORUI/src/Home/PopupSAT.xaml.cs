/*
 * Shows a help popup of SAT electronic-invoicing links: official web tools, validators,
 * certificate and folio pages, and PDF process guides. Each label's mouse-up handler opens one
 * fixed address in a new browser window by evaluating a window.open call in the hosting page
 * through the HTML bridge. Escape closes the popup, and the OK and Cancel buttons set DialogResult
 * to true or false. Only etiqueta2's events are wired in this constructor; the other handlers
 * follow the label naming and carry no state, so each click is independent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Configuracion;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Filtros;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupSAT : Popup
    {
        public PopupSAT() : base((Application.Current.RootVisual as UserControlContainer))
        {
            InitializeComponent();

            // Marking the press handled stops it from bubbling to the containers, so only the
            // label's release opens the page.
            etiqueta2.MouseLeftButtonDown+=(s, a) => a.Handled = true;
            etiqueta2.MouseLeftButtonUp+=etiqueta2_MouseLeftButtonUp;
            // Escape closes without setting DialogResult, unlike the OK and Cancel buttons.
            this.KeyDown+=(s,a)=>
            {
                if (a.Key == Key.Escape)
                {
                    this.Close();
                }
            };
        }

        private void etiqueta2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // HtmlPage.Window.Eval runs the script text in the hosting page, so this works only
            // when the application runs inside a browser page with scripting access.
            HtmlPage.Window.Eval("window.open(\"http://omawww.sat.gob.mx/informacion_fiscal/factura_electronica/Paginas/CFDI_Factura.aspx\")");
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult true closes the popup and reports acceptance.
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // False reports cancellation to whoever checks DialogResult.
            DialogResult = false;
        }

        private void etiqueta3_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            // Opens a PDF guide on validation by the receiver of a CFD.
            HtmlPage.Window.Eval("window.open(\"http://www.manuales.example/ARCHIVOS/SADMIN2019/Guia%20de%20procesos/Validacion_por_el_Receptor_o_Cliente_CFD.pdf\")");
        }

        private void etiqueta4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This and the next handler open two different online validators for CFD vouchers.
            HtmlPage.Window.Eval("window.open(\"https://www.consulta.sat.gob.mx/SICOFI_WEB/ModuloECFD_Plus/ValidadorComprobantes/Validador.asp\")");
        }

        private void etiqueta510TD_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            HtmlPage.Window.Eval("window.open(\"https://tramitesdigitales.sat.gob.mx/Sicofi.ValidacionCFD/ValidacionUnitaria.aspx\")");
        }

        private void etiqueta5_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Opens the CFDI counterpart of the receiver validation guide.
            HtmlPage.Window.Eval("window.open(\"http://www.manuales.example/ARCHIVOS/SADMIN2019/Guia%20de%20procesos/Validacion_por_el_Receptor_o_Cliente_CFDI.pdf\")");
        }

        private void etiqueta6_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This and the next handler open two CFDI verification pages.
            HtmlPage.Window.Eval("window.open(\"https://www.consulta.sat.gob.mx/sicofi_web/moduloECFD_plus/ValidadorCFDI/Validador%20cfdi.html\")");
        }

        private void etiqueta610TD_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            HtmlPage.Window.Eval("window.open(\"https://verificacfdi.facturaelectronica.sat.gob.mx\")");
        }

        private void etiqueta7_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Guide for receivers of pre-printed CBB vouchers.
            HtmlPage.Window.Eval("window.open(\"http://www.manuales.example/ARCHIVOS/SADMIN2019/Guia%20de%20procesos/Validacion_por_el_Receptor_o_Cliente_CBB-PreImp.pdf\")");
        }

        private void etiqueta8_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Opens the voucher verification page of the fiscal-situation module.
            HtmlPage.Window.Eval("window.open(\"https://www.consulta.sat.gob.mx/SICOFI_WEB/ModuloSituacionFiscal/VerificacionComprobantes.asp\")");
        }

        private void etiquetaInstructivoSICOFI1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This and the next handler open issuer guides for requesting series and folios and
            // for sending monthly reports.
            HtmlPage.Window.Eval("window.open(\"http://www.manuales.example/ARCHIVOS/SADMIN2019/Guia%20de%20procesos/Solicitud_de_Series_y_Folios_por_el_Emisor_CFD.pdf\")");
        }

        private void etiquetaInstructivoSICOFI2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            HtmlPage.Window.Eval("window.open(\"http://www.manuales.example/ARCHIVOS/SADMIN2019/Guia%20de%20procesos/Envio_de_reportes_mensuales_por_el_Emisor_CFD.pdf\")");
        }

        private void etiqueta12_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Opens the signing applet page of the CFD module.
            HtmlPage.Window.Eval("window.open(\"https://www.consulta.sat.gob.mx/SICOFI_WEB/moduloECFD_Plus/AppletFirma.asp\")");
        }

        private void etiquetaInstructivoPortal2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Guide for an issuer's query, recovery and cancellation of CFDI.
            HtmlPage.Window.Eval("window.open(\"http://www.manuales.example/ARCHIVOS/SADMIN2019/Guia%20de%20procesos/Consulta_Recuperacion_Cancelacion_por_el_Emisor_CFDI.pdf\")");
        }

        private void etiqueta16_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Opens the CFDI portal itself.
            HtmlPage.Window.Eval("window.open(\"https://portalcfdi.facturaelectronica.sat.gob.mx/\")");
        }

        private void etiquetaInstructivoSICOFI3_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Guide for requesting CBB series and folios; the next handler opens the folio module
            // behind a login form.
            HtmlPage.Window.Eval("window.open(\"http://www.manuales.example/ARCHIVOS/SADMIN2019/Guia%20de%20procesos/Solicitud_Series_y_Folios_CBB_por_el_Emisor.pdf\")");
        }

        private void etiqueta20_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            HtmlPage.Window.Eval("window.open(\"https://www.consulta.sat.gob.mx/_mem_bin/FormsLogin.asp?/SICOFI_WEB/ModuloFoliosV2/Principal.asp\")");
        }

        private void etiquetaInstructivoCERTISAT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Guide for requesting and downloading a certificate; the next handler opens the
            // certificate service login.
            HtmlPage.Window.Eval("window.open(\"http://www.manuales.example/ARCHIVOS/SADMIN2019/Guia%20de%20procesos/Solicitud_y_descarga_de_certificado_por_el_Emisor.pdf\")");
        }

        private void etiqueta24_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            HtmlPage.Window.Eval("window.open(\"https://www.acceso.sat.gob.mx/_mem_bin/FormsLogin.asp?/Acceso/CertiSAT.asp\")");
        }

        private void etiqueta26_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Opens the tax indicator tables page.
            HtmlPage.Window.Eval("window.open(\"http://omawww.sat.gob.mx/informacion_fiscal/tablas_indicadores/Paginas/default.aspx\")");
        }

        private void etiquetaSAT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Opens the SAT home page.
            HtmlPage.Window.Eval("window.open(\"http://www.sat.gob.mx\")");
        }
    }
}
