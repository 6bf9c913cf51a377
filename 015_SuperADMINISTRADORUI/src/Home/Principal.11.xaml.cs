/*
 * Wires the CRM sales-funnel part of the Principal screen. It chains grids and filter controls to
 * their next and previous controls, and saves or reads each user's chart choice in isolated
 * storage. It also handles hyperlink clicks in the calls, meetings and opportunities grids: a
 * click either opens an edit popup or, after a yes/no alert, deactivates the row and reloads that
 * grid. An opportunity click can call MostrarCicloVidaPorOportunidad, which asks the server for
 * the opportunity's stages, rebuilds the accordion with one header per stage and switches tabCrm
 * to index 1. Selecting an accordion item reads the opportunity id back from that header and loads
 * the calls for the chosen stage.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ControlesUsuario;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.CRM;
using SuperADMINISTRADOR.UI.Excel;
using Visifire.Charts;
using Lite.Library.Communications;
using Lite.Library.Configuration;
using Lite.ExcelLibrary.BinaryFileFormat;
using VelleLio.SuperCALCULADORA;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Resources;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal
    {
        #region Métodos de Carga Inicial

        /// <summary>
        /// Each link is set on both sides, next on one control and previous on the other, so the
        /// chain can be walked both ways. The order runs grdLlamadas, gridReuniones,
        /// gridOportunidades, then the chart and comparison date ranges, the chart combos, the
        /// stage and user filters, the date and invoice date filters, and ends at
        /// btnGenerarGrafica. Inserting a control means updating both neighbours.
        /// </summary>
        void AsignarNavegacionEmbudo()
        {
            #region Navegacion Embudo de Ventas

            grdLlamadas.ControlSiguiente = gridReuniones;
            gridReuniones.ControlAnterior = grdLlamadas;
            gridReuniones.ControlSiguiente = gridOportunidades;
            gridOportunidades.ControlAnterior = gridReuniones;

            // The first chart date control has no previous control, so moving back from it
            // switches tabCrm to index 2 instead.
            ctrlFechaGraficaDesde.OnControlAtras += (s, a) =>
            {
                tabCrm.SelectedIndex = 2;
            };

            ctrlFechaGraficaDesde.ControlSiguiente = ctrlFechaGraficaHasta;
            ctrlFechaGraficaHasta.ControlAnterior = ctrlFechaGraficaDesde;

            ctrlFechaGraficaHasta.ControlSiguiente = ctrlFechaComparaDesde;
            ctrlFechaComparaDesde.ControlAnterior = ctrlFechaGraficaHasta;
            ctrlFechaComparaDesde.ControlSiguiente = ctrlFechaComparaHasta;
            ctrlFechaComparaHasta.ControlAnterior = ctrlFechaComparaDesde;

            cboTipoGrafica.ControlSiguiente = cboDimensiones;
            cboDimensiones.ControlAnterior = cboTipoGrafica;

            cboDimensiones.ControlSiguiente = txtFiltroEtapa;
            txtFiltroEtapa.ControlAnterior = cboDimensiones;

            txtFiltroEtapa.ControlSiguiente = txtFiltroUsuario;
            txtFiltroUsuario.ControlAnterior = txtFiltroEtapa;

            txtFiltroUsuario.ControlSiguiente = cfFechaDesde;
            cfFechaDesde.ControlAnterior = txtFiltroUsuario;

            cfFechaDesde.ControlSiguiente = cfFechaHasta;
            cfFechaHasta.ControlAnterior = cfFechaDesde;

            cfFechaHasta.ControlSiguiente = cfFechaFacturaDesde;
            cfFechaFacturaDesde.ControlAnterior = cfFechaHasta;

            cfFechaFacturaDesde.ControlSiguiente = cfFechaFacturaFinal;
            cfFechaFacturaFinal.ControlAnterior = cfFechaFacturaDesde;

            cfFechaFacturaFinal.ControlSiguiente = btnGenerarGrafica;
            btnGenerarGrafica.ControlAnterior = cfFechaFacturaFinal;
            #endregion
        }

        /// <summary>
        /// The result of TryParse is ignored. A name that is not a RenderAs member, including an
        /// empty or null string or one with different letter case, leaves the out value at
        /// default(RenderAs), the member with value 0.
        /// </summary>
        private RenderAs ObtenerTipoGrafica(string nombreGrafica)
        {
            RenderAs _tipoGrafica;
            Enum.TryParse(nombreGrafica, out _tipoGrafica);
            return _tipoGrafica;
        }

        /// <summary>
        /// Guarda la gráfica actualmente seleccionada por el usuario
        /// en el almacenamiento aislado
        /// </summary>
        private void RegistrarGraficaSeleccionada()
        {
            #region Guarda la gráfica, Usuario en el almacenamiento asilado
            // The file name must match the one built in ObtenerGraficaSegunUsuario, or saved
            // choices are never read back. For example, idUsuario 7 gives
            // "GraficasVentas_Usuario_7".
            string nombreArchivo = string.Format("GraficasVentas_Usuario_{0}", _datosConexion.idUsuario);
            // Only the visible Text of the four combos is kept, in the order Lineas, Categorias,
            // Sucursales, Vendedores that the reader's switch relies on.
            var grafica = new SeleccionGrafica
            {
                Lineas = cboTipoGrafica1.Text,
                Categorias = cboTipoGrafica2.Text,
                Sucursales = cboTipoGrafica3.Text,
                Vendedores = cboTipoGrafica4.Text,
                idUsuario = _datosConexion.idUsuario
            };

            // The selection is serialized to JSON before storage, and ObtenerGraficaSegunUsuario
            // deserializes it back into SeleccionGrafica.
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(grafica), nombreArchivo);
            #endregion
        }

        /// <summary>
        /// Retorna lo que agraficará
        /// </summary>
        /// <returns></returns>
        private string ObtenerGraficaSegunUsuario(int tipoGrafica)
        {
            string nombreArchivo = string.Format("GraficasVentas_Usuario_{0}", _datosConexion.idUsuario);
            string graficaUsuario = IsolatedStorage.LeerArchivo(nombreArchivo);

            // A missing or empty file skips the switch, and the method returns an empty string.
            if (!string.IsNullOrEmpty(graficaUsuario))
            {
                SeleccionGrafica grafica = (SeleccionGrafica)JsonManager.ConvertJsonToObject(typeof(SeleccionGrafica), graficaUsuario);

                // The numbers 1 to 4 follow cboTipoGrafica1 to cboTipoGrafica4. Any other value
                // falls out of the switch and also yields an empty string.
                switch (tipoGrafica)
                {
                    case 1:
                        return grafica.Lineas;                        
                    case 2:
                        return grafica.Categorias;                        
                    case 3:
                        return grafica.Sucursales;                        
                    case 4:
                        return grafica.Vendedores;                        
                }
            }

            return "";            
        }

        #endregion        

        #region Interac. con los controles

        private void gridReuniones_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            // The grid passes an object array as sender: index 0 is the row and index 1 is the
            // column. The EventArgs carry nothing used here.
            int columna = (int)((object[])sender)[1];
            int fila = (int)((object[])sender)[0];

            // The row is selected first so that ItemSeleccionado below returns the clicked meeting
            // and not a previously selected one.
            gridReuniones.SeleccionarRenglon(fila, false, false, false, false, true, false);
            Reunion item = (Reunion)gridReuniones.ItemSeleccionado;

            // Column 0 opens the meeting for editing. Every other hyperlink column asks whether to
            // deactivate it.
            if(columna == 0)
                AbrirPopupReuniones(item.Id);
            else
            {
                string texto = "¿Desea desactivar la Reunión?";
                enumTipoAlerta tipo = enumTipoAlerta.SIYNO;
                enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.YESNO;

                // The alert passes the pressed button as sender. Only YES deactivates the meeting
                // and reloads the meetings list. The lambda captures item, so the id is the
                // clicked one even if the selection changes while the alert is open.
                EventHandler boton_click = (s, a) =>
                {
                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.YES)
                    {
                        DesActivarReunion(item.Id);
                        ObtenerReunionesPorUsuarioEmpresaSucursal(false);
                    }
                };
                CajaAlerta.Mostrar(texto, tipo, secuenciaBotones, boton_click);
            }
        }

        private void btnGenerarGrafica_Boton_Click(object sender, EventArgs e)
        {
            // A stage is required. The alert's callback puts focus back in txtFiltroEtapa, and the
            // method returns before any filter or request is built.
            if (string.IsNullOrEmpty(txtFiltroEtapa.Text))
            {
                string texto = "Debe de indicar una Etapa para obtener el Ciclo de Vida.";
                enumTipoAlerta tipo = enumTipoAlerta.ACEPTAR;
                enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.ACEPTAR;

                EventHandler boton_click = (s, a) =>
                {
                    txtFiltroEtapa.Foco(100);
                };
                CajaAlerta.Mostrar(texto, tipo, secuenciaBotones, boton_click);
                return;
            }

            string sql;
            string _ordenEtapa = "";

            IList<object> _controlesFiltro = new List<object>();
            _controlesFiltro.Add(txtFiltroEtapa);
            _controlesFiltro.Add(txtFiltroUsuario);

            var servicio = new ServiciosImpresionGenerica();
            // ObtenerFiltros fills sql with a clause built from the stage and user filter controls
            // under the entity alias "ent", and fills _ordenEtapa with an ordering fragment.
            servicio.ObtenerFiltros(out sql, out _ordenEtapa, "Oportunidad", "", "", _controlesFiltro, false, "ent", "", false, 0, "", false, false, false);

            sql += _ordenEtapa;
            // Empty filter groups come back as "where ( )" or "and ( )" and are removed here. If
            // no where remains, " where 1=1 " is appended so the statement still has a where
            // clause. For example, with no user filter the "and ( )" part disappears.
            sql = "select ent.Etapa.Orden " + sql.Replace("where ( )", "").Replace("and ( )", "");
            if (sql.IndexOf("where") == -1)
            {
                sql += " where 1=1 ";
            }

            var _parametros = new Dictionary<string, object>();
            // The typed stage text is sent to the server under the key claveOportunidad.
            _parametros.Add("claveOportunidad", txtFiltroEtapa.Text);

            var cliente = new AjaxRequest
            {
                Uri = "Crm/ObtenerCiclosPorEtapa",
                Params = _parametros,

                AjaxResponse = (s, a) =>
                {
                }
            };

            cliente.Request(null);
        }

        void AbrirPopupVisitas(int idVisita = 0)
        {
            // Unlike the other popups, the visits popup also receives the user's EsVendedor
            // permission. All of them take company, branch, record id and user from
            // _datosConexion.
            PopupVisitas popup = new PopupVisitas(_datosConexion.idEmpresa, _datosConexion.idSucursal, idVisita, 
                                                    _datosConexion.idUsuario, 0, 0, _permisosUsuario.EsVendedor);
            popup.Show();
        }

        void AbrirPopupReuniones(int idReunion = 0)
        {
            PopupReuniones popup = new PopupReuniones(_datosConexion.idEmpresa, _datosConexion.idSucursal, idReunion, _datosConexion.idUsuario, 0, 0);
            popup.Show();
        }

        void AbrirPopupTarea(int idTarea = 0)
        {
            PopupTareas popup = new PopupTareas(_datosConexion.idEmpresa, _datosConexion.idSucursal, idTarea, _datosConexion.idUsuario, 0, 0);
            popup.Show();
        }

        private void gridOportunidades_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            //Obteniendo la columna 
            //Columna
            //0.- Editar
            //1.- Ventas

            int columna = (int)((object[])sender)[1];
            int fila = (int)((object[])sender)[0];

            gridOportunidades.SeleccionarRenglon(fila, false, false, false, false, true, false);
            Oportunidad item = (Oportunidad)gridOportunidades.ItemSeleccionado;

            // Column 1 shows the opportunity's life cycle and passes its current stage order and
            // Clave. Any other column opens the opportunity window.
            if(columna == 1)
                MostrarCicloVidaPorOportunidad(item.Id, item.Etapa.Orden, item.Nombre, item.Clave);
            else
                AbrirVentanaOportunidades(item.Id);
        }

        private void grdLlamadas_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            int columna = (int)((object[])sender)[1];
            int fila = (int)((object[])sender)[0];

            grdLlamadas.SeleccionarRenglon(fila, false, false, false, false, true, false);
            Llamada item = (Llamada)grdLlamadas.ItemSeleccionado;

            // Same pattern as the meetings grid: column 0 edits the call. Any other column
            // confirms, deactivates the call and reloads the calls list.
            if (columna == 0)
                AbrirPopupLlamadas(item.Id);
            else
            {
                string texto = "¿Desea desactivar la Llamada?";
                enumTipoAlerta tipo = enumTipoAlerta.SIYNO;
                enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.YESNO;

                EventHandler boton_click = (s, a) =>
                {
                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.YES)
                    {
                        DesActivarLlamada(item.Id);
                        ObtenerLlamadasPorUsuarioEmpresaSucursal(false);
                    }
                };
                CajaAlerta.Mostrar(texto, tipo, secuenciaBotones, boton_click);
            }
        }

        /// <summary>
        /// The sender array carries the row at index 0, the column at index 1, the cell TextBlock
        /// at index 3 and the Llamada bound to the row at index 4.
        /// </summary>
        private void grdLlamadas_AntesDibujarCelda(object sender, EventArgs e)
        {
            int fila = (int)((object[])sender)[0];
            int columna = (int)((object[])sender)[1];

            // Only the third column is styled. A call whose start time is already past, for
            // example 9:00 drawn at 10:00, turns bold red. Otherwise the cell is set back to
            // normal black, so the style always matches the current time when the cell is drawn.
            if (columna == 2)
            {
                TextBlock control = (TextBlock)((object[])sender)[3];
                Llamada valor = (Llamada)((object[])sender)[4];

                if (valor != null)
                {
                    if (valor.FechaHoraInicio < DateTime.Now)
                    {
                        control.FontWeight = FontWeights.Bold;
                        control.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    else
                    {
                        control.FontWeight = FontWeights.Normal;
                        control.Foreground = new SolidColorBrush(Colors.Black);
                    }
                }
            }
        }

        /// <summary>
        /// Items.Clear in MostrarCicloVidaPorOportunidad can leave nothing selected, which is why a
        /// null item is ignored.
        /// </summary>
        private void acordion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            AccordionItem selectedItem = (AccordionItem)acordion.SelectedItem;
            if (selectedItem != null)
            {
                // The header is a Border whose child StackPanel holds, in order, the icon, the
                // order number, the name, the hidden id TextBlock and the description. Index 3 is
                // therefore the opportunity id, so changing the order in which
                // MostrarCicloVidaPorOportunidad adds children breaks this cast and parse.
                TextBlock lbl_IdOportunidad = (TextBlock)(((StackPanel)((Border)selectedItem.Header).Child).Children[3]);
                // SelectedIndex is the zero-based position of the stage in the accordion, and it
                // is passed on as the stage order.
                int orden = acordion.SelectedIndex;

                ObtenerLlamadasPorEtapaOportunidad(int.Parse(lbl_IdOportunidad.Text), orden, selectedItem);
            }
        }

        public void MostrarCicloVidaPorOportunidad(int idOportunidad, int etapaActual = 1, string nombreOportunidad = "", int claveOportunidad = 0, int etapaActivar = 0)
        {
            // The arguments are kept in fields before the request starts, so they stay available
            // to other members after the response rebuilds the accordion.
            _claveOportunidad = claveOportunidad;
            _idOportunidadCicloVenta = idOportunidad;
            _nombreOportunidadCicloVenta = nombreOportunidad;
            _ordenOportunidadCicloVenta = etapaActual;

            var _parametros = new Dictionary<string, object>();
            _parametros.Add("idOportunidad", idOportunidad);

            var cliente = new AjaxRequest
            {
                Uri = "Crm/ObtenerEtapasPorOportunidad",
                Params = _parametros,

                AjaxResponse = (s, a) =>
                {
                    acordion.Items.Clear();
                    ListaEtapaVenta _lstEtapaVenta = (ListaEtapaVenta)JsonManager.ConvertJsonToObject(typeof(ListaEtapaVenta), a.Result);

                    // etapa_Actual counts the position of each returned stage, starting at 1 and
                    // following list order. The stage's own Orden value is only displayed.
                    int etapa_Actual = 1;
                    lblNombreOportunidadCiclo.Text = string.Format("Oportunidad: \"{0}\"", nombreOportunidad);
                    stackEtiquetas.Visibility = Visibility.Collapsed;

                    foreach (EtapaVenta _etapaVenta in _lstEtapaVenta)
                    {
                        StackPanel _stackPanel = new StackPanel();
                        _stackPanel.Orientation = Orientation.Horizontal;
                        _stackPanel.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                        _stackPanel.HorizontalAlignment = HorizontalAlignment.Left;
                        _stackPanel.Background = new SolidColorBrush((Tools.ObtenerColorPorHexa("#7EA1C6")));

                        // stackPadre is another reference to the same panel, so the children added
                        // through it end up inside the Border's child.
                        StackPanel stackPadre = _stackPanel;

                        Image imageEtapa = new Image()
                        {
                            Margin = new Thickness(1, 1, 1, 1),
                            Height = 16,
                            Width = 16
                        };

                        // Stages up to the current one get a check icon and are enabled. Later
                        // stages get a cross and are disabled. With etapaActual 3 and five stages,
                        // stages 1 to 3 are checked and enabled, and stages 4 and 5 show a cross
                        // and cannot be opened.
                        string imagenMostrar = (etapa_Actual <= etapaActual) ? "/SuperADMINISTRADOR.UI;component/Content/css/iconos/check.png" :
                                                                        "/SuperADMINISTRADOR.UI;component/Content/css/iconos/equis.png";

                        bool estaHabilitado = ((etapa_Actual > etapaActual) ? false : true);
                        var resourceImagen = new BitmapImage(new Uri(imagenMostrar, UriKind.Relative));

                        imageEtapa.Source = resourceImagen;

                        stackPadre.Children.Add(imageEtapa);
                        stackPadre.Children.Add(new TextBlock()
                        {
                            Foreground = new SolidColorBrush(Colors.White),
                            Text = _etapaVenta.Orden + ".- ",
                            FontWeight = FontWeights.Bold,
                            Margin = new Thickness(2, 0, 2, 0),
                            Width = 20
                        });
                        stackPadre.Children.Add(new TextBlock()
                        {
                            Foreground = new SolidColorBrush(Colors.White),
                            Text = _etapaVenta.Nombre,
                            FontWeight = FontWeights.Bold,
                            Margin = new Thickness(2, 0, 2, 0),
                            Width = 300
                        });

                        // This transparent, zero-sized TextBlock carries the opportunity id in the
                        // header, where acordion_SelectionChanged reads it back at child index 3.
                        stackPadre.Children.Add(new TextBlock()
                        {
                            Foreground = new SolidColorBrush(Colors.Transparent),
                            Text = idOportunidad.ToString(),
                            Width = 0,
                            Height = 0
                        });

                        // The description is wrapped in parentheses only when present. The tooltip
                        // repeats the full text, which may not fit in the 450-wide block.
                        var control = new TextBlock()
                        {
                            Text = string.IsNullOrEmpty(_etapaVenta.Descripcion) ? "" : "( " + _etapaVenta.Descripcion + " )",
                            Width = 450,
                            FontWeight = System.Windows.FontWeights.Normal,
                            Margin = new Thickness(2, 0, 2, 0)
                            
                        };

                        ToolTipService.SetToolTip(control, control.Text);
                        stackPadre.Children.Add(control); 

                        Border _borderEtapa = new Border()
                        {
                            Cursor = Cursors.Hand,
                            VerticalAlignment = VerticalAlignment.Top,
                            HorizontalAlignment = HorizontalAlignment.Left,
                            Child = _stackPanel,
                            BorderThickness = new Thickness(1),
                            Margin = new Thickness(0, -5, 0, 6),
                            CornerRadius = new CornerRadius(3),
                            BorderBrush = new SolidColorBrush(Colors.Black)
                        };


                        acordion.Items.Add(new AccordionItem()
                        {
                            Header = _borderEtapa,
                            IsEnabled = estaHabilitado
                        });

                        etapa_Actual++;
                    }

                    // Switches to tabCrm index 1 so the rebuilt accordion is on screen.
                    tabCrm.SelectedIndex = 1;
                    // Without etapaActivar, the accordion selects the current stage, converted to
                    // a zero-based index. With it, that stage is selected and its calls are loaded
                    // explicitly. For example, etapaActivar 4 selects index 3 and loads calls for
                    // order 3.
                    if (etapaActivar == 0)
                    {
                        acordion.SelectedIndex = etapaActual - 1;
                    }
                    else
                    {
                        acordion.SelectedIndex = etapaActivar - 1;
                        ObtenerLlamadasPorEtapaOportunidad(idOportunidad, (etapaActivar - 1), (AccordionItem)acordion.SelectedItem);
                    }

                    // The accordion is sized to grdPantallasCrm, and UpdateLayout applies the new
                    // items and size immediately.
                    acordion.Height = grdPantallasCrm.Height;
                    acordion.Width = grdPantallasCrm.Width;
                    acordion.UpdateLayout();
                }
            };

            cliente.Request(null);
        }        

        #endregion
    }
}
