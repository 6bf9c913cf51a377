using System.Linq;

namespace SuperADMINISTRADOR.UI.Tesoreria {
    public class Prestamos : VelleLio.Silverlight.Controls.PaginaBase {
        private bool nuevo;
        private int renglones;
        internal System.Windows.Controls.BusyIndicator busy_chequera;
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        internal VelleLio.Silverlight.Controls.Fieldset fieldset1;
        internal VelleLio.Silverlight.Controls.CajaTexto txtNombre;
        internal VelleLio.Silverlight.Controls.ComboText cboClave;
        internal VelleLio.Silverlight.Controls.Fieldset fieldset3;
        internal VelleLio.Silverlight.Controls.AdministradorPersistencia ctrlAP;
        internal VelleLio.Silverlight.Controls.ComboText cboEmpresas;
        internal VelleLio.Silverlight.Controls.ComboText cboSucursales;
        internal VelleLio.Silverlight.Controls.CajaTexto txtMontoPrestamo;
        internal VelleLio.Silverlight.Controls.ComboText cmbTipoPrestamo;
        internal VelleLio.Silverlight.Controls.ctrlFecha txtFechaCancelacion;
        internal VelleLio.Silverlight.Controls.CajaTexto txtNumeroPlazos;
        internal VelleLio.Silverlight.Controls.ComboText cmbPlazos;
        internal VelleLio.Silverlight.Controls.ctrlFecha ctrlFechaInicio;
        internal VelleLio.Silverlight.Controls.ctrlFecha ctrlFechaLimite;
        internal VelleLio.Silverlight.Controls.ComboText cboBanco;
        internal VelleLio.Silverlight.Controls.ComboText cboMonedaPrecio;
        internal VelleLio.Silverlight.Controls.ctrlGrid gridDetalle;
        internal VelleLio.Silverlight.Controls.Boton btnCalcular;
        internal VelleLio.Silverlight.Controls.CajaTexto txtInteres;
        internal VelleLio.Silverlight.Controls.Fieldset fieldset2;
        internal VelleLio.Silverlight.Controls.ctrlInformacionGenericaDatos txtInformacionGenerica;
        private bool _contentLoaded;

        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase {
            get {
                return ((VelleLio.Silverlight.Controls.PaginaBase)(VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "")));
            }
        }

        private SuperADMINISTRADOR.UI.Home.Principal Principal {
            get {
                return ((SuperADMINISTRADOR.UI.Home.Principal)(VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "")));
            }
        }

        private bool cargandoForma = true;

        public Prestamos() {
            this.InitializeComponent();
            this.InicializarAP();
            this.Loaded += new System.Windows.RoutedEventHandler(this.Chequeras_Loaded);
            this.ctrlAP.AntesGrabarEntidad += new System.EventHandler(this.ctrlAP_AntesGrabarEntidad);
            this.cboEmpresas.Hipervinculo_onClick += new System.EventHandler(this.cboEmpresas_Hipervinculo_onClick);
            this.cboSucursales.Hipervinculo_onClick += new System.EventHandler(this.cboSucursales_Hipervinculo_onClick);
            this.cboEmpresas.ElementoSeleccionado += new System.EventHandler(this.cboEmpresas_ElementoSeleccionado);
            this.btnCalcular.Boton_Click += new System.EventHandler(this.btnCalcular_Boton_Click);
            this.gridDetalle.FinEdicionCelda += new System.EventHandler(this.gridDetalle_FinEdicionCelda);
            this.gridDetalle.FinEdicionRenglon += new System.EventHandler(this.gridDetalle_FinEdicionRenglon);
            this.gridDetalle.InicioEdicion += new System.EventHandler(this.gridDetalle_InicioEdicion);
            this.cmbTipoPrestamo.ElementoSeleccionado += new System.EventHandler(this.cmbTipoPrestamo_ElementoSeleccionado);
        }

        private void cmbTipoPrestamo_ElementoSeleccionado(object sender, System.EventArgs e) {
            if ((this.cmbTipoPrestamo.SelectedId == 2)) {
                this.cboBanco.Visibility = System.Windows.Visibility.Collapsed;
                this.gridDetalle.Columnas[5].Width = 0;
                this.gridDetalle.IniciarGrid(false, false, null, false);
            }
            else {
                this.cboBanco.Visibility = System.Windows.Visibility.Visible;
                this.gridDetalle.Columnas[5].Width = 80;
                this.gridDetalle.IniciarGrid(false, false, null, false);
            }
        }

        private void gridDetalle_InicioEdicion(object sender, System.EventArgs e) {
            if ((((SuperADMINISTRADOR.UI.Core.PrestamoDetalle)(this.gridDetalle.ItemSeleccionado)).Total != ((SuperADMINISTRADOR.UI.Core.PrestamoDetalle)(this.gridDetalle.ItemSeleccionado)).Saldo)) {
                ((VelleLio.Silverlight.Controls.ctrlFecha)(this.gridDetalle.ObtenerControlColumna(2))).IsEnabled = false;
                ((VelleLio.Silverlight.Controls.CajaTexto)(this.gridDetalle.ObtenerControlColumna(3))).IsEnabled = false;
                ((VelleLio.Silverlight.Controls.CajaTexto)(this.gridDetalle.ObtenerControlColumna(4))).IsEnabled = false;
                ((VelleLio.Silverlight.Controls.CajaTexto)(this.gridDetalle.ObtenerControlColumna(5))).IsEnabled = false;
            }
            else {
                ((VelleLio.Silverlight.Controls.ctrlFecha)(this.gridDetalle.ObtenerControlColumna(2))).IsEnabled = true;
                ((VelleLio.Silverlight.Controls.CajaTexto)(this.gridDetalle.ObtenerControlColumna(3))).IsEnabled = true;
                ((VelleLio.Silverlight.Controls.CajaTexto)(this.gridDetalle.ObtenerControlColumna(4))).IsEnabled = true;
                ((VelleLio.Silverlight.Controls.CajaTexto)(this.gridDetalle.ObtenerControlColumna(5))).IsEnabled = true;
            }
        }

        private void gridDetalle_FinEdicionRenglon(object sender, System.EventArgs e) {
            ((VelleLio.Silverlight.Controls.Etiqueta)(this.gridDetalle.ObtenerControlColumna(6))).Text = sender.ToString();
            ((SuperADMINISTRADOR.UI.Core.PrestamoDetalle)(this.gridDetalle.ItemSeleccionado)).Numero = int.Parse(sender.ToString());
            ((VelleLio.Silverlight.Controls.CajaTexto)(this.gridDetalle.ObtenerControlColumna(3))).Foco(1);
        }

        private void gridDetalle_FinEdicionCelda(object sender, System.EventArgs e) {
            int indiceX = int.Parse(((object[])(sender))[1].ToString());
            if (((indiceX == 3) 
                        || ((indiceX == 4) 
                        || (indiceX == 5)))) {
                decimal vacio = ((VelleLio.Silverlight.Controls.CajaTexto)(this.gridDetalle.ObtenerControlColumna(5))).Text == "" ? new decimal(0) : decimal.Parse(((VelleLio.Silverlight.Controls.CajaTexto)(this.gridDetalle.ObtenerControlColumna(5))).Text);
                ((VelleLio.Silverlight.Controls.Etiqueta)(this.gridDetalle.ObtenerControlColumna(6))).Text = (decimal.Parse(((VelleLio.Silverlight.Controls.CajaTexto)(this.gridDetalle.ObtenerControlColumna(3))).Text) + (decimal.Parse(((VelleLio.Silverlight.Controls.CajaTexto)(this.gridDetalle.ObtenerControlColumna(4))).Text) + vacio)).ToString("#,##0.00");
                ((SuperADMINISTRADOR.UI.Core.PrestamoDetalle)(this.gridDetalle.ItemSeleccionado)).Total = decimal.Parse(((VelleLio.Silverlight.Controls.Etiqueta)(this.gridDetalle.ObtenerControlColumna(6))).Text);
            }
        }

        private void btnCalcular_Boton_Click(object sender, System.EventArgs e) {
            if (!string.IsNullOrEmpty(this.txtMontoPrestamo.Text)) {
                if (!string.IsNullOrEmpty(this.txtNumeroPlazos.Text)) {
                    SuperADMINISTRADOR.UI.Core.ListaPrestamoDetalle lista = new SuperADMINISTRADOR.UI.Core.ListaPrestamoDetalle();
                    decimal monto = decimal.Parse(this.txtMontoPrestamo.Text);
                    int plazos = int.Parse(this.txtNumeroPlazos.Text);
                    decimal interes = new decimal(0);
                    if (!string.IsNullOrEmpty(this.txtInteres.Text)) {
                        interes = decimal.Parse(this.txtInteres.Text);
                    }
                    System.Nullable<System.DateTime> fecha;
                    fecha = new System.Nullable<System.DateTime>();
                    for (int i = 0; (i < plazos); i = (i + 1)) {
                        SuperADMINISTRADOR.UI.Core.PrestamoDetalle detalle = new SuperADMINISTRADOR.UI.Core.PrestamoDetalle();
                        detalle.Numero = (i + 1);
                        if ((i == 0)) {
                            detalle.Fecha = this.ctrlFechaInicio.Fecha;
                            fecha = this.ctrlFechaInicio.Fecha;
                        }
                        else {
                            switch (this.cmbPlazos.SelectedId) {
                                case 1:
                                    detalle.Fecha = fecha.Value.AddDays(7);
                                    fecha = fecha.Value.AddDays(7);
                                    break;
                                case 2:
                                    detalle.Fecha = fecha.Value.AddDays(15);
                                    fecha = fecha.Value.AddDays(15);
                                    break;
                                case 3:
                                    detalle.Fecha = fecha.Value.AddMonths(1);
                                    fecha = fecha.Value.AddMonths(1);
                                    break;
                            }
                        }
                        if (!string.IsNullOrEmpty(this.txtInteres.Text)) {
                            detalle.Interes = (monto 
                                        * (interes / new decimal(100)));
                        }
                        detalle.Importe = (monto / new decimal(plazos));
                        detalle.Total = ((monto / new decimal(plazos)) 
                                    + detalle.Interes);
                        lista.Add(detalle);
                    }
                    this.gridDetalle.FuenteDatos = lista;
                }
                else {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe capturar el numero de plazos que se manejaran para el prestamo.", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Ninguno, delegate(object s, System.EventArgs a) {
                            }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                }
            }
            else {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe Capturar el monto del prestamo.", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Ninguno, delegate(object s, System.EventArgs a) {
                        }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
            }
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, System.EventArgs e) {
            this.cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)(this.cboEmpresas.SelectedItem)).Id), delegate(object s, System.EventArgs a) {
                    this.cboSucursales.Foco(0);
                }, null, "0");
        }

        private void cboSucursales_Hipervinculo_onClick(object sender, System.EventArgs e) {
            this.Principal.AbrirPantalla("Sucursales", null, null, "", false, true, null, 0, 1, false, 0, null, null, null, false);
        }

        private void cboEmpresas_Hipervinculo_onClick(object sender, System.EventArgs e) {
            this.Principal.AbrirPantalla("Empresas", null, null, "", false, true, null, 0, 1, false, 0, null, null, null, false);
        }

        private void Chequeras_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            if (this.cargandoForma) {
                if ((this.PaginaBase != null)) {
                    this.PaginaBase.RequestManager.FormComplete += new System.EventHandler(this.RequestManager_FormComplete);
                    this.PaginaBase.btnImprimir_onClick += new System.EventHandler(this.PaginaBase_btnImprimir_onClick);
                    this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new System.EventHandler(this.Chequeras_btnNuevo_onClick);
                    this.PaginaBase.AyudaPagina = "Ayuda07-12Tesoreria-Prestamos.htm";
                }
                this.cargandoForma = false;
                this.cboSucursales.ElementoSeleccionado += new System.EventHandler(this.cboSucursales_ElementoSeleccionado);
                this.txtInformacionGenerica.Aceptar_Click += new System.EventHandler(this.txtInformacionGenerica_Aceptar_Click);
                this.txtInformacionGenerica.AntesAbrirCaptura += new System.EventHandler(this.txtInformacionGenerica_AntesAbrirCaptura);
            }
        }

        private void ctrlAP_AntesGrabarEntidad(object sender, System.EventArgs e) {
            SuperADMINISTRADOR.UI.Core.Prestamo x = ((SuperADMINISTRADOR.UI.Core.Prestamo)(this.ctrlAP.Entidad));
            x.PrestamoDetalles = this.gridDetalle.ObtenerListaDatos();
            this.ctrlAP.EjecutarGrabar();
        }

        private void Chequeras_btnNuevo_onClick(object sender, System.EventArgs e) {
            this.nuevo = true;
        }

        private void LabelEditarFormato_Hipervinculo_onClick(object sender, System.EventArgs e) {
            SuperADMINISTRADOR.UI.Catalagos.Reporteador frm = new SuperADMINISTRADOR.UI.Catalagos.Reporteador(3);
            frm.CerroVentana += delegate(object s, System.EventArgs a) {
                    };
            frm.Show();
        }

        private void cboSucursales_ElementoSeleccionado(object sender, System.EventArgs e) {
        }

        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, System.EventArgs e) {
            this.txtInformacionGenerica.EntidadInformacionGenerica = ((SuperADMINISTRADOR.UI.Core.ChequeraTesoreria)(this.LayoutRoot_Fuente.DataContext)).InformacionGenerica;
            if ((((SuperADMINISTRADOR.UI.Core.ChequeraTesoreria)(this.LayoutRoot_Fuente.DataContext)).InformacionGenerica == null)) {
                this.txtInformacionGenerica.EntidadInformacionGenerica = new SuperADMINISTRADOR.UI.Core.InformacionGenerica();
            }
            this.txtInformacionGenerica.Barra = this.PaginaBase.ObtenerBarraBotones();
            this.txtInformacionGenerica.Ap = this.ctrlAP;
        }

        private void txtInformacionGenerica_Aceptar_Click(object sender, System.EventArgs e) {
            ((SuperADMINISTRADOR.UI.Core.ChequeraTesoreria)(this.LayoutRoot_Fuente.DataContext)).InformacionGenerica = ((SuperADMINISTRADOR.UI.Core.InformacionGenerica)(sender));
        }

        private void PaginaBase_btnImprimir_onClick(object sender, System.EventArgs e) {
            SuperADMINISTRADOR.UI.Tesoreria.Cheques.PopupImpresionChequeras ventana = new SuperADMINISTRADOR.UI.Tesoreria.Cheques.PopupImpresionChequeras(null, 1);
            ventana.Show();
        }

        private void RequestManager_FormComplete(object sender, System.EventArgs e) {
            this.ctrlAP.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.Clave, 0, ((("Empresa.Id=" 
                                + (this.Principal.DatosConexion.idEmpresa + "|Sucursal.Id=")) 
                                + (this.Principal.DatosConexion.idSucursal + "|Clave"))), this.busy_chequera, delegate(object s, System.EventArgs a) {
                    if ((((SuperADMINISTRADOR.UI.Core.Prestamo)(this.ctrlAP.Entidad)).Id == 0)) {
                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, delegate(object ss, System.EventArgs aa) {
                                this.cboEmpresas.SelectedId = this.Principal.DatosConexion.idEmpresa;
                                this.cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", this.Principal.DatosConexion.idEmpresa), delegate(object sss, System.EventArgs aaa) {
                                        if ((this.cboSucursales.ItemsSource.Count == 1)) {
                                            this.cboSucursales.SelectedId = this.cboSucursales.ItemsSource[0].Id;
                                            this.cboClave.Text = "1";
                                        }
                                        else {
                                            this.cboSucursales.Foco(1);
                                        }
                                    }, null, "0");
                            });
                    }
                    else {
                        this.cboClave.Foco(0);
                    }
                }, 0);
        }

        private void InicializarAP() {
            this.ctrlAP.Busy = this.busy_chequera;
            this.ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.Prestamo);
            this.ctrlAP.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaPrestamo);
            this.ctrlAP.ControlFoco = "cmbTipoPrestamo";
            this.ctrlAP.ControlValidarDuplicado = "txtNombre";
            this.ctrlAP.ControlClave = "cboClave";
            this.ctrlAP.PropiedadClave = "Clave";
            this.ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            this.ctrlAP.ResultadoObtenerBusquedaGenerica += new System.EventHandler(delegate(object s, System.EventArgs a) {
                    SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica(((VelleLio.Silverlight.Controls.AdministradorPersistencia)(s)), "Tesoreria-Cuenta_Bancaria_Checkera", "", null, false, null, null, "");
                });
            this.ctrlAP.ResultadoClaveSiguiente += new System.EventHandler(delegate(object s, System.EventArgs a) {
                    this.txtNombre.Focus();
                });
            this.ctrlAP.ResultadoBusqueda += new System.EventHandler(this.ctrlAP_ResultadoBusqueda);
            this.gridDetalle.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.PrestamoDetalle);
            this.gridDetalle.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaPrestamoDetalle);
            this.gridDetalle.ControlAnterior = this.btnCalcular;
            this.gridDetalle.AntesDibujarCelda += new System.EventHandler(this.gridDetalle_AntesDibujarCelda);
        }

        private void gridDetalle_AntesDibujarCelda(object sender, System.EventArgs e) {
            int indiceX = ((int)(((object[])(sender))[0]));
            if ((indiceX == this.renglones)) {
                for (int i = 0; (i < 4); i = (i + 1)) {
                    System.Windows.Controls.TextBlock tbNumero = ((System.Windows.Controls.TextBlock)(((object[])(sender))[3]));
                    if ((this.gridDetalle.ObtenerListaDatos().Count > 0)) {
                        this.gridDetalle.CumpleCondicionCombinarCelda = true;
                        tbNumero.FontWeight = System.Windows.FontWeights.Bold;
                        tbNumero.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                    }
                }
            }
        }

        private void ctrlAP_ResultadoBusqueda(object sender, System.EventArgs e) {
            this.ctrlAP.TotalRegistros();
            this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;
            if ((((SuperADMINISTRADOR.UI.Core.Prestamo)(this.ctrlAP.Entidad)).PrestamoDetalles != null)) {
                bool encontro = false;
                for (int i = 0; (i 
                            < ((SuperADMINISTRADOR.UI.Core.Prestamo)(this.ctrlAP.Entidad)).PrestamoDetalles.Count()); i = (i + 1)) {
                    if ((encontro == false)) {
                        System.DateTime fechaActual = System.DateTime.Now;
                        if ((System.DateTime.Parse(fechaActual.ToShortDateString()) <= System.DateTime.Parse(((SuperADMINISTRADOR.UI.Core.Prestamo)(this.ctrlAP.Entidad)).PrestamoDetalles[i].Fecha.Value.ToShortDateString()))) {
                            this.renglones = (i + 1);
                            encontro = true;
                        }
                    }
                    ((SuperADMINISTRADOR.UI.Core.Prestamo)(this.ctrlAP.Entidad)).PrestamoDetalles[i].Numero = (i + 1);
                }
            }
            this.gridDetalle.FuenteDatos = ((SuperADMINISTRADOR.UI.Core.Prestamo)(this.ctrlAP.Entidad)).PrestamoDetalles;
        }

        private void PaginaBase_Loaded(object sender, System.Windows.RoutedEventArgs e) {
        }

        private void txtInteres_Loaded(object sender, System.Windows.RoutedEventArgs e) {
        }

        private void txtFechaCancelacion_Loaded(object sender, System.Windows.RoutedEventArgs e) {
        }

        private void cboBanco_Hipervinculo_onClick(object sender, System.EventArgs e) {
            SuperADMINISTRADOR.UI.Servicios.ServiciosBanco.AbrirCatalogoBancos(delegate(object ss, System.EventArgs aa) {
                    this.cboBanco.Recargar(this.cboBanco.FiltroHQL, delegate(object sss, System.EventArgs aaa) {
                            this.cboBanco.Foco(0);
                        }, null, "0");
                }, false);
        }

        private void cboMonedaPrecio_Hipervinculo_onClick(object sender, System.EventArgs e) {
            this.Principal.AbrirPantalla("Monedas", null, null, "", false, true, null, 0, 1, false, 0, null, null, null, false);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (this._contentLoaded) {
                return;
            }
            this._contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Tesoreria/Prestamos.xaml", System.UriKind.Relative));
            this.busy_chequera = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_chequera")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.fieldset1 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset1")));
            this.txtNombre = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNombre")));
            this.cboClave = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboClave")));
            this.fieldset3 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset3")));
            this.ctrlAP = ((VelleLio.Silverlight.Controls.AdministradorPersistencia)(this.FindName("ctrlAP")));
            this.cboEmpresas = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboEmpresas")));
            this.cboSucursales = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboSucursales")));
            this.txtMontoPrestamo = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtMontoPrestamo")));
            this.cmbTipoPrestamo = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cmbTipoPrestamo")));
            this.txtFechaCancelacion = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("txtFechaCancelacion")));
            this.txtNumeroPlazos = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNumeroPlazos")));
            this.cmbPlazos = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cmbPlazos")));
            this.ctrlFechaInicio = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("ctrlFechaInicio")));
            this.ctrlFechaLimite = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("ctrlFechaLimite")));
            this.cboBanco = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboBanco")));
            this.cboMonedaPrecio = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboMonedaPrecio")));
            this.gridDetalle = ((VelleLio.Silverlight.Controls.ctrlGrid)(this.FindName("gridDetalle")));
            this.btnCalcular = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnCalcular")));
            this.txtInteres = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtInteres")));
            this.fieldset2 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset2")));
            this.txtInformacionGenerica = ((VelleLio.Silverlight.Controls.ctrlInformacionGenericaDatos)(this.FindName("txtInformacionGenerica")));
        }
    }
}
