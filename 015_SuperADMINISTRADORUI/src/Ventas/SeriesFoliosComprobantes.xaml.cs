/*
 * Silverlight page, derived from PaginaBase, for setting up the series and folios of sales
 * receipts. The constructor wires control events, persistence manager events and the tab-change
 * handler that calls cambiarTab. The company-certificate checkbox validates asynchronously and
 * then reapplies the per-schema required and enabled rules. Choosing a ticket receipt type reloads
 * the ticket series list. The dates-and-comments capture edits the InformacionGenerica of the
 * bound entity through dynamic access to LayoutRoot_Fuente.DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Core = SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Browser;
using System.Windows.Controls.Data;
using System.IO;
using VelleLio.Silverlight.Base;
using Microsoft.Maps.MapControl;
using System.Windows.Resources;
using Lite.Library;
using Lite.ExcelLibrary.BinaryFileFormat;
using C1.Silverlight;
using Lite.ExcelLibrary;
using Divelements.SilverlightTools;
using System.Collections;
using SuperADMINISTRADOR.UI.Web;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        #region Constructor

        private bool _validando = false;
        bool _decodificada = false;
        bool asignaFormato = false;
        bool _serieEstaEnUsoenComprobantes = false;
        int _idEmp = 0;
        int _idSuc = 0;
        int _idTipoCom = 0;
        private Stream ImagenLogotipo;
        private Stream ImagenLogotipoTiquetera;
        private Stream ImagenCedula;
        int _idClienteparaTickets = 0;
        bool _fueBusquedaGenericadeSeries = false;

        /// <summary>
        /// The getter has no cache, so every read walks up the visual tree again through
        /// AdministradorPersistencia.ObtenerPadre to find the nearest PaginaBase ancestor.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Like PaginaBase, this resolves the enclosing Home.Principal on each access rather than
        /// storing it.
        /// </summary>
        Home.Principal PaginaPrincipal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
            }
        }

        bool _cargandoForma = true;
        bool _primerPaso = true;
        IList<string> _fileNameToUpload = new List<string>();
        IList<Stream> _fileDownUpLoad = new List<Stream>();
        int[] _fileIndex = new int[6];
        IList<Core.TipoComprobanteVenta> _listaTCV = new List<Core.TipoComprobanteVenta>();
        bool _enviarFocoControlTab = true;
        string _nombreKey = "";
        string _nombreCsd = "";
        
        public SeriesFoliosComprobantes(int tipo)
        {
            // Named controls only exist after InitializeComponent, so every handler hookup and
            // property change below must come after it.
            InitializeComponent();

            InicializarAP();
            
            //Para que se ecluya de la captura, se bloquea esta propiedad
            chkOtrosCargos.Visibility = Visibility.Collapsed;

            LabelEditarPagare.Hipervinculo_onClick += new EventHandler(LabelEditarPagare_Hipervinculo_onClick);
            LabelEditarObservaciones.Hipervinculo_onClick += new EventHandler(LabelEditarObservaciones_Hipervinculo_onClick);

            Loaded += new RoutedEventHandler(SeriesFoliosComprobantes_Loaded);

            // Sets txtImporteVenta as the previous control and chkImprimirPredeterminada as the
            // next control of cboMoneda for navigation between them.
            cboMoneda.ControlAnterior = txtImporteVenta;
            cboMoneda.ControlSiguiente = chkImprimirPredeterminada;

            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);

            Pmanager.ResultadoDeshacer += new EventHandler(Pmanager_ResultadoDeshacer);
            chkImprimirPredeterminada.Click += new EventHandler(chkImprimirPredeterminada_Click);
            txtFechasyComentarios.Aceptar_Click += new EventHandler(txtFechasyComentarios_Aceptar_Click);
            txtFechasyComentarios.AntesAbrirCaptura += new EventHandler(txtFechasyComentarios_AntesAbrirCaptura);
            
            Tab1.SelectionChanged += new SelectionChangedEventHandler(Tab1_SelectionChanged);

            tabComplemento.Visibility = Visibility.Collapsed;
            lblAntes.Hipervinculo_onClick += new EventHandler(lblAntes_Hipervinculo_onClick);
            lblAyudaBascula.Hipervinculo_onClick += new EventHandler(lblAyudaBascula_Hipervinculo_onClick);

            cboSeriedeFolios.OnControlAdelante += new EventHandler(cboSeriedeFolios_OnControlAdelante);
            // Both branches need cboEsquema to have a selected item whose Clave parses as an
            // integer, because the key is read before anything else. Otherwise the parse or the
            // cast throws.
            chkUtilizarEmpresa.Click += new EventHandler((s, a) =>
            {
                int claveEsquema = int.Parse(((ConsultaGenerica)cboEsquema.SelectedItem).Clave);
                //Código nuevo para validar que los campos de certificados se deshabiliten
                if (!chkUtilizarEmpresa.IsChecked)
                {
                    // Unchecking needs no server call: hide the blocking overlay, restore its
                    // message, reapply the schema rules and return.
                    MensajeBloqueoTab.Content = "Habilitado solo para el esquema 70";
                    BloqueodeTabsCertificados.Visibility = Visibility.Collapsed;
                    HabilitaDeshabilitaObligatoriosCertificados(claveEsquema);
                    HabilitaDeshabilitaControlesporEsquema(claveEsquema);
                    return;
                }
                else
                {
                    // The busy indicator stays on until ValidarCertificadosEmpresa calls back, and
                    // that callback turns it off first.
                    busy_series_folios_comprobantes_ventas.IsBusy = true;

                    ValidarCertificadosEmpresa((ss, aa) =>
                    {
                        busy_series_folios_comprobantes_ventas.IsBusy = false;

                        // The validation result arrives as a boxed bool in the sender argument of
                        // the callback.
                        if ((bool)ss)
                        {
                            MensajeBloqueoTab.Content = "Se utilizan certificados de Empresa";
                            BloqueodeTabsCertificados.Visibility = Visibility.Visible;
                            HabilitaDeshabilitaObligatoriosCertificados(claveEsquema);
                            HabilitaDeshabilitaControlesporEsquema(claveEsquema);
                        }
                        else
                        {
                            // If the company has no CSD, the checkbox is unchecked again. The
                            // schema rules are reapplied only after the user accepts the alert.
                            chkUtilizarEmpresa.IsChecked = false;
                            CajaAlerta.Mostrar("No se encontró el CSD configurado en la empresa, verifique.", 
                                enumTipoAlerta.Error, 
                                enumTipoSecuenciaBotones.Aceptar, 
                                (_ss, _aa) => {
                                    HabilitaDeshabilitaObligatoriosCertificados(claveEsquema);
                                    HabilitaDeshabilitaControlesporEsquema(claveEsquema);
                                });
                        }
                    });
                }
                
            });

            chkUsarDatosPruebaPAC.Click += new EventHandler(chkUsarDatosPruebaPAC_Click);
            chkUsarDatosPruebaPAC2.Click += new EventHandler(chkUsarDatosPruebaPAC2_Click);

            txtClaveClienteparaTicket.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtClaveClienteparaTicket_CajaTexto_KeyDown);

            cboSegundoFormatoImpresion.ElementoSeleccionado += new EventHandler(cboSegundoFormatoImpresion_ElementoSeleccionado);

            lblComentarioGlobal.Hipervinculo_onClick += new EventHandler(lblComentarioGlobal_Hipervinculo_onClick);

            cboComprobanteTicket.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                // CancelarNavegacion stays true while the series list reloads for the selected
                // company, branch and receipt type. Once the reload finishes, focus goes to
                // cboSerieTicket and navigation is allowed again.
                cboComprobanteTicket.CancelarNavegacion = true;
                cboSerieTicket_Recargar(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboComprobanteTicket.SelectedId,
                    (ss, aa) =>
                    {
                        cboSerieTicket.Foco(0);
                        cboComprobanteTicket.CancelarNavegacion = false;
                    }
                    );
            });
        }

        private void lblAyudaBascula_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the help PDF in a new browser window by evaluating JavaScript on the host
            // page.
            HtmlPage.Window.Eval("window.open(\"http://www.ayudas-sistema.example/web/ARCHIVOS/SA2019/AYUDAS/GuiasProceso/SA_CodigoDeBarras.pdf\")");
        }

        private void lblAntes_Hipervinculo_onClick(object sender, EventArgs e)
        {
            HtmlPage.Window.Eval("window.open(\"http://www.ayudas-sistema.example/web/ARCHIVOS/SA2019/AYUDAS/Utilerias/SA_ImpresionDirecta.pdf\")");
        }

        void cboSeriedeFolios_OnControlAdelante(object sender, EventArgs e)
        {
            // Looks for any receipt type whose name equals the typed name. For example, with types
            // Factura and Nota, Factura selected and Nota typed, the name is reset to Factura. A
            // name that matches no type is left as typed.
            var existe = false;
            for (int i = 0; i < ((ListaConsultaGenerica)cboTipocomprobante.ItemsSource).Count; i++)
            {
                var cg = ((ListaConsultaGenerica)cboTipocomprobante.ItemsSource)[i];
                if (cg.Nombre == txtNombre.Text)
                {
                    existe = true;
                    break;
                }
            }

            if (existe && ((ConsultaGenerica)cboTipocomprobante.SelectedItem).Nombre != txtNombre.Text)
            {
                txtNombre.Text = ((ConsultaGenerica)cboTipocomprobante.SelectedItem).Nombre;
            }
        }

        void Tab1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The null check keeps cambiarTab from running when the event fires before the Tab1
            // field is set.
            if (Tab1 != null)
                cambiarTab();
        }

        void txtFechasyComentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Hands the capture control the entity's current InformacionGenerica. When that is
            // null, it gets a new empty instance, so the control never edits a null object.
            txtFechasyComentarios.EntidadInformacionGenerica = ((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                txtFechasyComentarios.EntidadInformacionGenerica = new Core.InformacionGenerica();

            // The capture control also gets the page's button bar and the persistence manager,
            // which is the same Pmanager whose events the constructor subscribes.
            txtFechasyComentarios.Barra = PaginaBase.ObtenerBarraBotones();
            txtFechasyComentarios.Ap = Pmanager;
        }

        /// <summary>
        /// On accept, the edited InformacionGenerica comes back as the sender and is written onto
        /// the bound entity. The dynamic access resolves the property at run time, whatever type is
        /// bound.
        /// </summary>
        void txtFechasyComentarios_Aceptar_Click(object sender, EventArgs e)
        {
            ((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica = (Core.InformacionGenerica)sender;
        }			
		
        #endregion
    }
}
