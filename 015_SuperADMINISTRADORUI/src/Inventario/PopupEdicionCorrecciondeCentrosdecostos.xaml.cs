/*
 * Lets the user change the cost center of each detail line of an inventory movement, one line at a
 * time. On load, the movement's detail lines with a nonzero Id fill the line combo, numbered from
 * 1, and once the page's requests complete the first entry is selected. Selecting an entry loads
 * that line's cost center into the level control. Applying sends the line id and the chosen center
 * to the server, and updates the line in memory only when the server answers "0". Closing passes
 * the movement to CerroVentana listeners, or null when the user did not finish through the finish
 * button.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupEdicionCorrecciondeCentrosdecostos : Popup
    {
        /// <summary>
        /// Replaced by the movement passed to the constructor; successful saves change lines of
        /// this same object, which the Closed handler hands back.
        /// </summary>
        MovimientoInventario miiLocal = new MovimientoInventario();
        public event EventHandler CerroVentana;
        /// <summary>
        /// Set only by the finish button, so any other way of closing leaves it false and makes
        /// Closed pass null.
        /// </summary>
        bool _esAceptar;
        /// <summary>
        /// Holds the detail line picked in the combo; until a selection happens, applying works on
        /// this default instance.
        /// </summary>
        MovimientoInventarioDetalle midiSeleccionado = new MovimientoInventarioDetalle();

        public PopupEdicionCorrecciondeCentrosdecostos(MovimientoInventario mii)
        {
            InitializeComponent();
            miiLocal = mii;

            this.Loaded +=PopupEdicionCorrecciondeCentrosdecostos_Loaded;
            this.Closed += PopupEdicionCorrecciondeCentrosdecostos_Closed;
            cboListaenglones.ElementoSeleccionado += cboListaenglones_ElementoSeleccionado;
            btnAplicarCambio.Boton_Click += btnAplicarCambio_Boton_Click;
            btnTerminarEdicion.Boton_Click += btnTerminarEdicion_Boton_Click;


        }

        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre on each
        /// access; the result is not cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        void btnTerminarEdicion_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = true;
            this.Close();
        }

        void btnAplicarCambio_Boton_Click(object sender, EventArgs e)
        {
            long idMovInvDet = midiSeleccionado.Id;
            int idCC = controlNivelCentroCostoctr.ObtenerIdSeleccionado(true);
            String CCLineaImpresion = controlNivelCentroCostoctr.ObtenerLineaImpresion(); 
            // Both response branches clear the busy indicator, so it stays on until the server
            // answers.
            busy_PopupMonedasTiposDeCambioEnInventarios.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Inventarios/GuardarCambiosACentrosdeCostosenMovimientosdeInventarios",
                Params = new Dictionary<string, object>() { 
                    {"idMovInvDetalle", idMovInvDet},
                    {"idCentrodeCosto", idCC}, 
                    {"centrodeCostos", CCLineaImpresion } },
                AjaxResponse = (s, a) =>
                {
                    String Respuesta = a.Result;
                    // The server signals success with the literal text "0"; any other text is
                    // treated as a message and shown as a warning.
                    if (Respuesta == "0")
                    {
                        // The line is updated in memory only after success, and the movement
                        // returned on close carries the new center; the combo items built on load
                        // keep their old Extra and Extra2 values.
                        midiSeleccionado.CentroCosto = CCLineaImpresion;
                        midiSeleccionado.IdCentroCosto = idCC;
                        cboListaenglones.Foco(10);
                        busy_PopupMonedasTiposDeCambioEnInventarios.IsBusy = false;
                    }
                    else
                    {
                        CajaAlerta.Mostrar(Respuesta, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Derecha);
                        busy_PopupMonedasTiposDeCambioEnInventarios.IsBusy = false;
                    }
                }

            }.Request();
        }

        void cboListaenglones_ElementoSeleccionado(object sender, EventArgs e)
        {

            if (cboListaenglones.SelectedId > 0)
            {
                // Combo ids start at 1, so SelectedId 3 reads MovimientosDetalle[2].
                midiSeleccionado = miiLocal.MovimientosDetalle[cboListaenglones.SelectedId - 1];
                int IdCC = 0;
                // A line with no center keeps IdCC at 0, and that 0 is still passed to the lookup.
                if (midiSeleccionado.IdCentroCosto != 0)
                {
                    IdCC = midiSeleccionado.IdCentroCosto;
                }
                controlNivelCentroCostoctr.ObtenerObjetoNivelPorId(IdCC, (ss, aa) =>
                {
                    // When the lookup returns null the level control is left as it was.
                    if (ss != null)
                    {
                        CentroCosto item = (CentroCosto)ss;
                        controlNivelCentroCostoctr.AsignarNivel(item, 0, true);
                        controlNivelCentroCostoctr.Foco(150);
                    }
                });
            }
        }

        void PopupEdicionCorrecciondeCentrosdecostos_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                if (_esAceptar)
                {
                    CerroVentana(miiLocal, new EventArgs());
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
            }
        }

        void PopupEdicionCorrecciondeCentrosdecostos_Loaded(object sender, RoutedEventArgs e)
        {            
            // Each item's Id is a running counter that advances only for lines whose Id is
            // nonzero, so lines with Id 0 get no entry; for lines with Id 5, 0 and 8 the combo
            // shows ids 1 and 2.
            if (miiLocal.MovimientosDetalle.Count > 0)
            {
                ListaConsultaGenerica cg = new ListaConsultaGenerica();
                int i = 1;
                foreach (MovimientoInventarioDetalle mid in miiLocal.MovimientosDetalle)
                {
                    if (mid.Id != 0)
                    {
                        ConsultaGenerica item = new ConsultaGenerica();
                        item.Id = i;
                        item.Clave = mid.ArticuloServicio.Clave + " | " + mid.ArticuloServicio.Nombre;
                        item.Nombre = mid.ArticuloServicio.Nombre;
                        item.ClaveNombre = mid.ArticuloServicio.Clave + " | " + mid.ArticuloServicio.Nombre;
                        item.Extra = mid.IdCentroCosto.ToString();
                        item.Extra2 = mid.CentroCosto;
                        cg.Add(item);
                        i++;
                    }
                }
                cboListaenglones.ItemsSource = cg;
            }
            else
            {
                cboListaenglones.ItemsSource = null;
            }

            // The first selection is made when RequestManager raises FormComplete, not here in
            // Loaded.
            base.PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            if (miiLocal.MovimientosDetalle.Count >0)
            {
                // Selects the first numbered entry whenever the movement has any detail lines.
                cboListaenglones.SelectedId = 1 ;
                cboListaenglones.Foco();
            }

        }
    }
}
