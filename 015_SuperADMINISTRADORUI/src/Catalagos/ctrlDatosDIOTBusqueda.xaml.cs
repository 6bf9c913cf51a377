/*
 * A popup that lists DIOT search results for one invoice and UUID, highlights the rows whose UUID
 * equals the one searched, and gates a Continue action on that match. The constructor stores the
 * list, invoice and UUID and wires the Loaded and button handlers. Loaded binds the grid and,
 * after a delay, colors rows and sets _existeCoincidencia. The Continue click reads that flag
 * through ValidaCoincidencia, which either asks for confirmation or goes straight on to raise
 * ClickContinuar and close the popup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlDatosDIOTBusqueda : global::VelleLio.Silverlight.Controls.Popup
    {
        #region << Eventos >>

        /// <summary>
        /// Raised with a null sender, and only once the user has chosen to continue: either no row
        /// matched, or a match was confirmed with Aceptar.
        /// </summary>
        public event EventHandler ClickContinuar;
        #endregion

        #region << Propiedades >>
        private ListaDatosDIOTBusqueda _list { get; set; }
        private string _factura { get; set; }
        private string _UUID { get; set; }
        /// <summary>
        /// Set to true only by the delayed highlight pass in Loaded. It stays false when the UUID
        /// is null or empty or no row matches, and then Continue needs no confirmation.
        /// </summary>
        private bool _existeCoincidencia { get; set; }
        #endregion

        #region << Constructores >>
        public ctrlDatosDIOTBusqueda(ListaDatosDIOTBusqueda list, string factura, string UUID)
        {
            InitializeComponent();
            _list = list;
            _factura = factura;
            _UUID = UUID;
            Loaded += ctrlDatosDIOTBusqueda_Loaded;
            btnContinuarC.Boton_Click += btnContinuarC_Boton_Click;
            _existeCoincidencia = false;
        }
        #endregion

        #region << Metodos >>
        void ctrlDatosDIOTBusqueda_Loaded(object sender, RoutedEventArgs e) {
         
            gridResultado.FuenteDatos = _list;
            // The row coloring runs inside the callback given to Tools.TimerUnaSolaVez with 100,
            // not inline. If Continue is pressed before that callback runs, the flag is still
            // false.
            Tools.TimerUnaSolaVez(100, (s, a) =>
            {
                if (!string.IsNullOrEmpty(_UUID))
                {
                    int index = 0;
                    foreach (DatosDIOTBusqueda x in _list)
                    {                       
                        // Every row is first reset to white background and black text, then a
                        // matching row is recolored green. Grid rows are addressed from 1, so list
                        // item 0 is row 1.
                        gridResultado.CambiarColorRenglon("#ffffff", "#000000", index+1);
                        if (x.UUID == _UUID) {
                            // For example, with three items where only the second has this UUID,
                            // row 2 turns green and the flag becomes true. Several matches are all
                            // highlighted.
                            gridResultado.CambiarColorRenglon("#b8ff66", "#000000", index + 1);
                            _existeCoincidencia = true;
                        }
                        index++;
                    }
                }
            });

            fsTitulo.Etiqueta = string.Format("Buscando Coincidencias, Factura: {0}, UUID: {1}", _factura, _UUID);
        }

        void btnContinuarC_Boton_Click(object sender, EventArgs e)
        {
            // The popup closes only inside this callback. If the confirmation is declined, the
            // popup stays open.
            ValidaCoincidencia((s, a) =>
                                   {
                                       if (ClickContinuar != null)
                                       {
                                           ClickContinuar(null, new EventArgs());
                                       }
                                       Close();
                                   });
        }

        /// <summary>
        /// With no match, the callback runs at once. With a match, it runs only when the alert
        /// returns Aceptar; any other button does nothing.
        /// </summary>
        private void ValidaCoincidencia(EventHandler callback = null) {
            if (_existeCoincidencia)
            {
                CajaAlerta.Mostrar("Existen coincidencias con el UUID. ¿Estas seguro de continuar?", enumTipoAlerta.Atencion,
                             enumTipoSecuenciaBotones.CancelarAceptar, (rs, ra) =>
                                                                           {
                                                                               if (((enumTipoBotonAlerta)rs) == enumTipoBotonAlerta.Aceptar)
                                                                                   if (callback != null)
                                                                                       callback(null, new EventArgs());
                                                                           }, "", "", "Pagar Otra Vez", "_No", "_Cancelar");
                return;
            }
            if (callback != null)
                callback(null, new EventArgs());
        }
        #endregion


    }
}
