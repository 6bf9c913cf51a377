using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupResultadoValidacionCF : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Full, unfiltered result set that every view is built from. It is never replaced after
        /// construction.
        /// </summary>
        private ListaCFDResultadoValidacion _lista = null;
        #region Eventos
        /// <summary>
        /// Raised by FuncionCerrar just before the popup closes, whether closing came from a click
        /// or from Enter.
        /// </summary>
        public event EventHandler Cerrar;
        #endregion
        #region Constructor
        public PopupResultadoValidacionCF(ListaCFDResultadoValidacion lista)
        {
            InitializeComponent();
            _lista = lista;            
            //Eventos Main
            this.Loaded += new RoutedEventHandler(PopupResultadoValidacionCF_Loaded);

            // A row click fills the detail grid and the status image from the clicked comprobante.
            gridlstComprobantes.RenglonClic += new EventHandler(gridComprobantes_RenglonClic);
            gridlstComprobantes.TipoEntidadCapturaLista = typeof(ListaCFDResultadoValidacion);

            //Botones
            btnVerTodos.MouseLeftButtonDown += (s, a) => { a.Handled = true;  btnVerTodos.Focus(); };
            // Every button is wired the same way. The mouse-down lambda above marks the event
            // handled and moves focus to the button, so btn_GotFocus/btn_LostFocus swap its
            // background. The action itself runs on mouse-up or on the Enter key.
            btnVerTodos.MouseLeftButtonUp += new MouseButtonEventHandler(btnVerTodos_MouseLeftButtonUp);
            btnVerTodos.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnVerTodos.LostFocus += new RoutedEventHandler(btn_LostFocus);
            btnVerTodos.KeyDown += (s, a) =>
            {
                if (a.Key == Key.Enter) CambiarVista(enumTipoVistaResultadoValidacion.Todos);
            };

            btnVerValidos.MouseLeftButtonDown += (s, a) => { a.Handled = true; btnVerValidos.Focus(); };
            btnVerValidos.MouseLeftButtonUp += new MouseButtonEventHandler(btnVerValidos_MouseLeftButtonUp);
            btnVerValidos.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnVerValidos.LostFocus += new RoutedEventHandler(btn_LostFocus);
            btnVerValidos.KeyDown += (s, a) =>
            {
                if (a.Key == Key.Enter) CambiarVista(enumTipoVistaResultadoValidacion.Validos);
            };

            btnVerRechazados.MouseLeftButtonDown += (s, a) => { a.Handled = true; btnVerRechazados.Focus(); };
            btnVerRechazados.MouseLeftButtonUp += new MouseButtonEventHandler(btnVerRechazados_MouseLeftButtonUp);
            btnVerRechazados.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnVerRechazados.LostFocus += new RoutedEventHandler(btn_LostFocus);
            btnVerRechazados.KeyDown += (s, a) =>
            {
                if (a.Key == Key.Enter) CambiarVista(enumTipoVistaResultadoValidacion.Rechazados);
            };

            btnCerrar.MouseLeftButtonDown += (s, a) => { a.Handled = true; btnCerrar.Focus(); };
            btnCerrar.MouseLeftButtonUp += (s, a) => { FuncionCerrar(); };
            btnCerrar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnCerrar.LostFocus += new RoutedEventHandler(btn_LostFocus);
            btnCerrar.KeyDown += (s, a) =>
            {
                if (a.Key == Key.Enter) { FuncionCerrar(); }
            };

            btnImprimirValidacion.MouseLeftButtonDown += (s, a) => { a.Handled = true; btnImprimirValidacion.Focus(); };
            btnImprimirValidacion.MouseLeftButtonUp += new MouseButtonEventHandler(btnImprimir_MouseLeftButtonUp);
            btnImprimirValidacion.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnImprimirValidacion.LostFocus += new RoutedEventHandler(btn_LostFocus);
            btnImprimirValidacion.KeyDown += (s, a) =>
            {
                if (a.Key == Key.Enter) MetodoImprimir();
            };
        }
        #endregion
        #region Metodos
        void PopupResultadoValidacionCF_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid gets its data only once the popup has loaded; before that it has no source.
            gridlstComprobantes.FuenteDatos = _lista;
        }
        void FuncionCerrar()
        {
            // Subscribers run while the popup is still open, because Close comes after the event.
            if (Cerrar != null) Cerrar(this, new EventArgs());
            this.Close();
        }
        void CambiarVista(enumTipoVistaResultadoValidacion vista)
        {
            ListaCFDResultadoValidacion lresval = new ListaCFDResultadoValidacion();
            if (vista == enumTipoVistaResultadoValidacion.Todos)
            {
                lresval = _lista;
            }
            else
            {
                string sValidacion = "OK";

                if (vista == enumTipoVistaResultadoValidacion.Rechazados)
                {
                    sValidacion = "NO";
                }

                foreach (CFDResultadoValidacion resVal in _lista)
                {
                    if (resVal.Status == sValidacion)
                    {
                        // The filtered list holds what Tools.Clonar returns for each match, not
                        // the items of _lista.
                        lresval.Add(Tools.Clonar(resVal));
                    }
                }
            }
            gridlstComprobantes.FuenteDatos = lresval;
            // Switching views clears the detail grid and hides the status image, so neither keeps
            // showing a comprobante from the previous view.
            gridComprobantesDetalle.FuenteDatos = new ListaCFDDetalleValidacion();
            imgResultadoValidacion.Visibility = Visibility.Collapsed;
        }
        #endregion
        #region Eventos
        void gridComprobantes_RenglonClic(object sender, EventArgs e)
        {
            // Reads the grid's current selection and casts it to CFDResultadoValidacion.
            CFDResultadoValidacion comprobanteSelecionado = (CFDResultadoValidacion)gridlstComprobantes.ItemSeleccionado;            
            gridComprobantesDetalle.FuenteDatos = comprobanteSelecionado.DetalleValidacion;

            imgResultadoValidacion.Visibility = Visibility.Visible;
            // The image URL is Tools.ServerUri() followed directly by the row's
            // StatusRenderGridUI, with nothing added between them.
            imgResultadoValidacion.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(Tools.ServerUri() + comprobanteSelecionado.StatusRenderGridUI));            
        }        
        void btnImprimir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MetodoImprimir();
        }       
        void MetodoImprimir()
        {
            // Prints the grid's current contents, so after a filter only the visible view (valid
            // or rejected rows) is printed. With zero rows it shows a warning and opens no print
            // popup.
            ListaCFDResultadoValidacion lresval = (ListaCFDResultadoValidacion)gridlstComprobantes.ObtenerListaDatos();
            if (lresval.Count == 0)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No hay datos para imprimir.", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, null);
                return;
            }
            PopupImpresionResultadoValidacionCF popupImpresionResultadoValidacion = new PopupImpresionResultadoValidacionCF(lresval);
            popupImpresionResultadoValidacion.Show();            
        }
        void btnVerTodos_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CambiarVista(enumTipoVistaResultadoValidacion.Todos);
        }
        void btnVerValidos_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CambiarVista(enumTipoVistaResultadoValidacion.Validos);
        }
        void btnVerRechazados_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CambiarVista(enumTipoVistaResultadoValidacion.Rechazados);
        }
        void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((VelleLio.Silverlight.Controls.Boton)sender, false);
        }
        void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((VelleLio.Silverlight.Controls.Boton)sender, true);
        }
        void cambiarFondo(VelleLio.Silverlight.Controls.Boton btn, bool seleccionado)
        {
            // Assumes the button's Content is a StackPanel; any other content makes this cast
            // throw.
            StackPanel sp = (StackPanel)btn.Content;
            string sRecurso = seleccionado ? "lgbBase_over" : "lgbBase";
            // The two brushes are looked up by key in this popup's own Resources: "lgbBase_over"
            // while focused and "lgbBase" otherwise.
            LinearGradientBrush lgb = (LinearGradientBrush)Resources[sRecurso];
            sp.Background = lgb;
        }
        #endregion
    }
}
