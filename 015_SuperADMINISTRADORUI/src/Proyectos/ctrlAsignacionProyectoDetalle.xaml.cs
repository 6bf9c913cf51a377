/*
 * A hidden panel with a combo box for choosing a project budget detail for a phase. Mostrar asks
 * the server for the details of idFase. It shows the panel when the list is not empty. Otherwise
 * it shows a warning and raises SinPresupuestoProyecto once the warning closes. Moving forward in
 * the combo with a selection raises aceptarAsignacionProyectoDetalle. Moving back raises
 * cancelarAsignacionProyectoDetalle. Both of these paths hide the panel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Core;
using Microsoft.Maps.MapControl;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.ToolBar;

namespace SuperADMINISTRADOR.UI.Proyectos
{
    public partial class ctrlAsignacionProyectoDetalle : UserControl
    {
        public event EventHandler cancelarAsignacionProyectoDetalle;
        public event EventHandler aceptarAsignacionProyectoDetalle;
        public event EventHandler SinPresupuestoProyecto;

        public ctrlAsignacionProyectoDetalle()
        {
            InitializeComponent();
            // A SelectedId of 0 is treated as no selection, so moving forward without a choice
            // does nothing.
            cboProyectoDetalle.OnControlAdelante += (s, a) =>
            {
                if (cboProyectoDetalle.SelectedId != 0)
                {
                    // Subscribers receive the id wrapped in an object array as the event's sender.
                    Aceptar(new object[] { cboProyectoDetalle.SelectedId });
                }
                    
            };
            cboProyectoDetalle.OnControlAtras += (s, a) =>
            {
                // The back handler passes the default true to CancelarConversion and then hides
                // the panel.
                CancelarConversion();
                this.Visibility = Visibility.Collapsed;
            };
            this.Loaded += new RoutedEventHandler(ctrlAsignacionProyectoDetalle_Loaded);
        }


        private void ctrlAsignacionProyectoDetalle_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Método que dispara el evento de que es lo que se seleccionó
        /// </summary>
        /// <param name="obj"></param>
        private void Aceptar(object[] obj)
        {
            if (aceptarAsignacionProyectoDetalle != null)
                aceptarAsignacionProyectoDetalle(obj, new EventArgs());
            this.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Cancela la conversión
        /// </summary>
        public void CancelarConversion(bool enviarFoco = true)
        {
            if (cancelarAsignacionProyectoDetalle != null)
                cancelarAsignacionProyectoDetalle(enviarFoco, new EventArgs());
        }
        /// <summary>
        /// Método que permite mostrar todos las asignaciones de proyecto a detalle 
        /// para determinar cuál se estará asignando.
        /// </summary>
        public void Mostrar(int idFase)
        {
            // The response is handled asynchronously, so Mostrar returns before the panel becomes
            // visible.
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Proyectos/LlenarComboAsignacionPresupuestoProyectoDetalle",
                Params = new Dictionary<string, object>()
                    {                       
                        {"idFase", idFase}
                    },
                AjaxResponse = (s, a) =>
                {
                    // The JSON result is converted into a ListaConsultaGenerica, which becomes the
                    // combo's item source.
                    ListaConsultaGenerica listaConsultaGenerica = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    if (listaConsultaGenerica.Count != 0)
                    {
                        cboProyectoDetalle.ItemsSource = listaConsultaGenerica;
                        Visibility = Visibility.Visible;
                    }
                    else
                    {
                        // With no details the panel stays hidden. Subscribers learn of it only
                        // after the alert's callback runs.
                        CajaAlerta.Mostrar("Debe de Asignar Presupuestos detalles antes de capturar los Artículos.", enumTipoAlerta.Advertencia, callback: (ss, aa) =>
                        {
                            if (SinPresupuestoProyecto != null)
                                SinPresupuestoProyecto(this, new EventArgs());
                        });
                    }
                    
                }
            };
            request.Request();
        }


        #region Propiedades
        private bool _esLostFocus;

        /// <summary>
        /// esLostFocus, art and diferenteClave are plain stored values that this class never reads.
        /// They are set and read by callers.
        /// </summary>
        public bool esLostFocus
        {
            get { return _esLostFocus; }
            set { _esLostFocus = value; }
        }

        private ArticuloServicio _art;

        public SuperADMINISTRADOR.UI.Core.ArticuloServicio art
        {
            get { return _art; }
            set { _art = value; }
        }

        private bool _diferenteClave;

        public bool diferenteClave
        {
            get { return _diferenteClave; }
            set { _diferenteClave = value; }
        }
        

        #endregion
     
    }
}
