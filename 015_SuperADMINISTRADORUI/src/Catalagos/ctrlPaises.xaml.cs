/*
 * Popup that edits the country catalogue in a grid: on load it fetches the list from the server,
 * lets the user add, delete and print rows, and sends the whole list back when the toolbar's exit
 * button is pressed. Every server call goes through AjaxRequest with busyIndicator, and the
 * follow-up work runs in its response callback, so reloads, saves and closing happen only after
 * the server answers. Deleting a saved row posts its id and then reloads the list at the former
 * position. Clicking a row's link opens the states editor for that country once it is saved.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlPaises : VelleLio.Silverlight.Controls.Popup
    {

        #region Atributos 

        /// <summary>
        /// Optional address control; when not null, its country list is reloaded before this popup
        /// closes.
        /// </summary>
        private ctrlDireccion           _direccion;
        /// <summary>
        /// Combo that gets focus after closing, used only on the path where _direccion is not null.
        /// </summary>
        private ComboText               _paises;
        #endregion

        #region Constructores 

        public ctrlPaises(ctrlDireccion direccion, ComboText paises)
        {
            InitializeComponent();
            _direccion = direccion;
            _paises = paises;
            // The grid needs both the row type and the list type to create rows and to build the
            // list later cast to ListaPais.
            gridPaises.TipoEntidadCaptura = typeof(VelleLio.Silverlight.Controls.Core.Pais);
            gridPaises.TipoEntidadCapturaLista = typeof(VelleLio.Silverlight.Controls.Core.ListaPais);
            // Toolbar handlers and the first load are set up in Loaded rather than here.
            this.Loaded += new RoutedEventHandler(ctrlPaises_Loaded);
        } 
        #endregion

        #region Metodos Eventos 

        private void ctrlPaises_Loaded(object sender, RoutedEventArgs e)
        {
            barra.MostrarBoton(enumTipoBoton.Editar, false);
            barra.MostrarBoton(enumTipoBoton.Guardar, true);
            barra.MostrarBoton(enumTipoBoton.Nuevo, true);
            barra.MostrarBoton(enumTipoBoton.Imprimir, true);
            barra.MostrarBoton(enumTipoBoton.Eliminar, true);
            barra.MostrarBoton(enumTipoBoton.Cerrar, true);
            barra.btnSalir_onClick += new EventHandler(barra_btnSalir_onClick);
            barra.btnEliminar_onClick += new EventHandler(barra_btnEliminar_onClick);
            barra.btnNuevo_onClickNormal += new EventHandler(barra_btnNuevo_onClick);
            barra.btnImprimir_onClick += new EventHandler(barra_btnImprimir_onClick);

            // Loads the list and selects row 1 once it arrives.
            ObtenerListaPaises(1);
            gridPaises.HipervinculoCeldaClic += new EventHandler(gridPaises_HipervinculoCeldaClic);
            gridPaises.DespuesEliminarRegistro += new EventHandler(gridPaises_EliminarRegistro);
        }

        private void gridPaises_EliminarRegistro(object sender, EventArgs e)
        {
            // The grid passes the deleted row itself as sender, so its Id is read from it.
            EliminarPais(((Pais)sender).Id);
        }

        private void ObtenerListaPaises(int? indiceSeleccionar = null)
        {
            new AjaxRequest
            {
                Uri = "Control/ComboTextPaisesSL",
                AjaxResponse = (s, a) =>
                {
                    // The response is deserialized as ListaPais and bound to the grid as is.
                    var listado = JsonManager.ConvertJsonToObject(typeof(ListaPais), a.Result) as ListaPais;
                    gridPaises.FuenteDatos = listado;

                    // Selection waits 150 ms so the grid has time to bind the new source before a
                    // row is picked; with no index nothing is selected.
                    Tools.TimerUnaSolaVez(150, (ss, aa) =>
                    {
                        if (indiceSeleccionar.HasValue)
                        {
                            gridPaises.SeleccionarRenglon(indiceSeleccionar.Value, false, false, false, false, true, false);
                        }
                    });
                    // The count shown is one less than the number of items in the list.
                    txtRegistros.Text = String.Format("Registros: {0}", listado.Count - 1);
                }
            }.Request(busyIndicator);
        }
        private void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }
        private void Imprimir()
        {
            new AjaxRequest
            {
                // The server is called first, and the report viewer opens only after it replies.
                Uri = "Control/GuardarParametrosPaises",
                AjaxResponse = (s, a) =>
                {
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request(busyIndicator);
        }
        private void barra_btnNuevo_onClick(object sender, EventArgs e)
        {
            if (!gridPaises.EsEdicion && !gridPaises.EsEdicion)
            {
                // The sender is cast to bool; this flag picks between inserting with
                // ProponerUltimoRenglon off for the call and then back on, or with it on
                // throughout.
                if ((bool)sender)
                {
                    gridPaises.ProponerUltimoRenglon = false;
                    // With a row selected, the new row goes at IndiceSeleccionado - 1; otherwise
                    // editing starts at the position equal to the total row count.
                    if (gridPaises.IndiceSeleccionado > 0)
                    {
                        gridPaises.InsertarRegistro(gridPaises.IndiceSeleccionado - 1, false);
                    }
                    else
                    {
                        gridPaises.IniciarEdicion(gridPaises.ObtenerTotalRegistros());
                    }
                    gridPaises.ProponerUltimoRenglon = true;
                }
                else
                {
                    gridPaises.ProponerUltimoRenglon = true;
                    if (gridPaises.IndiceSeleccionado > 0)
                    {
                        gridPaises.InsertarRegistro(gridPaises.IndiceSeleccionado - 1);
                    }
                    else
                    {
                        gridPaises.IniciarEdicion(gridPaises.ObtenerTotalRegistros());
                    }
                }
            }
        }
        private void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            // A negative index means no row is selected.
            if (gridPaises.IndiceSeleccionado < 0)
            {
                CajaAlerta.Mostrar("Debe seleccionar un País", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Normal);
                return;
            }

            // Nothing is removed when the selected index equals the total row count.
            if (gridPaises.IndiceSeleccionado != gridPaises.ObtenerTotalRegistros())
            {
                gridPaises.EliminarRenglon(gridPaises.IndiceSeleccionado - 1);
            }
        }
        private void EliminarPais(int idPais)
        {
            // The index is taken before the request, so after the reload the same position is
            // selected again.
            int indiceEliminar = gridPaises.IndiceSeleccionado;
            // Rows with Id 0 or less get no server call; only their grid removal stands.
            if (idPais > 0)
            {
                new AjaxRequest
                {
                    Uri = "Control/EliminarPais",
                    Params = new Dictionary<string, object>{{ "pais", idPais}},
                    AjaxResponse = (s, a) =>
                    {
                        ObtenerListaPaises(indiceEliminar);
                    }
                }.Request(busyIndicator);
            }
        }

        private void barra_btnSalir_onClick(object sender, EventArgs e)
        {
            GuardarActualizar();
        }
        private void GuardarActualizar()
        {
            // The row being inserted is removed first so that it is not sent with the list.
            gridPaises.EliminarRenglonInsertado();
            ListaPais listaPais = (ListaPais)gridPaises.ObtenerListaDatos();

            new AjaxRequest
            {
                Uri = "Control/GuardarActualizarPaisSL",
                Params = new Dictionary<string, object> { { "Paises", JsonManager.ConvertObjectToJSON(listaPais) } },
                AjaxResponse = (s, a) =>
                {
                    // The popup closes only after the save has answered.
                    SalirCatalogo();

                }
            }.Request(busyIndicator);
        }
        private void SalirCatalogo()
        {
            if (_direccion != null)
            {
                // Closing waits for the address control to reload its countries, then focus moves
                // to the combo after 400 ms.
                _direccion.CargarPaises((s, a) =>
                {
                    this.Close();
                    Tools.TimerUnaSolaVez(400, (sender, args) =>
                    {
                        _paises.Foco();
                    });
                });
            }
            else
            {
                this.Close();
            }
        }
        private void gridPaises_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            if (gridPaises.IndiceSeleccionado < 0)
            {
                CajaAlerta.Mostrar("Debe seleccionar un País", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Normal);
                return;
            }
            // The sender is an object array whose first item is the clicked row index.
            int fila = (int)((object[])sender)[0];
            gridPaises.SeleccionarRenglon(fila, false, false, false, false, true, false);
            Pais pais = (Pais)gridPaises.ItemSeleccionado;

            // Id 0 marks a row not yet saved, so it has no states to edit.
            if (pais.Id.Equals(0))
            {
                CajaAlerta.Mostrar("Para poder dar de alta estados, debe de grabar los registros.", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Normal);
                return;
            }

            // The states editor gets the country's id and name.
            new ctrlEstados(pais.Id, pais.Nombre).Show();
        }
        #endregion
    }


}
