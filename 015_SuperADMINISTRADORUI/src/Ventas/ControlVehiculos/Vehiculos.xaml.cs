/*
 * Edits a vehicle record on a Silverlight page through ctrlAP, with tabs for the fuel log,
 * scheduled services and completed services, plus tyre positions per axle and a photo. The
 * constructor wires control events and configures ctrlAP. Loaded runs once and subscribes to the
 * host page's FormComplete, which selects the connected company and branch and asks ctrlAP for a
 * vehicle. Each ctrlAP search result goes through ctrlAP_ResultadoBusqueda, which lays out the
 * axles and syncs the company and branch combos before ResultadoBusqueda binds the entity to
 * LayoutRoot_Fuente and the grids. Before a save, grid rows are copied back into the entity, and
 * after the save a chosen JPG is uploaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base.Ayudante;
using SuperADMINISTRADOR.UI.Material;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.IO;
using VelleLio.Silverlight.Controls.Popups;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class Vehículos : PaginaBase
    {
        /// <summary>
        /// Set on the first Loaded so the handler wiring in Vehículos_Loaded runs only once, even
        /// if Loaded fires again when the page is re-attached.
        /// </summary>
        private bool _cargando;
        /// <summary>
        /// Set to true when a save starts and not reset anywhere shown. While it is true,
        /// ctrlAP_ResultadoBusqueda keeps _imagen instead of discarding it, so the stream survives
        /// the reload that follows a save.
        /// </summary>
        private bool _grabando;
        /// <summary>
        /// Read stream of the JPG picked in lblCambiarImagen_Hipervinculo_onClick. It is non-null
        /// only while an upload is pending. SubirImagen writes it to the server after a save and
        /// then closes it and sets it back to null.
        /// </summary>
        private System.IO.Stream _imagen;
        /// <summary>
        /// The current right-click menu for the scheduled-services grid. A new one is built on
        /// every right click. Clicks on the page, tab changes, row clicks and menu choices all hide
        /// it.
        /// </summary>
        private MenuClickDerecho _contextMenu;
        /// <summary>
        /// Shared re-entry guard for the three print and template image handlers. Only one of their
        /// popups can be opened at a time, and each popup's Closed event clears the flag.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Re-entry guard for the company/branch change popup. It is cleared when that popup closes
        /// or when the "save first" alert is dismissed.
        /// </summary>
        private bool _editando;
        /// <summary>
        /// Resolved on every access by walking up the parent chain with
        /// AdministradorPersistencia.ObtenerPadre, so it is not cached. Callers use it for
        /// DatosConexion (the connected company and branch) and for AbrirPantalla.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal { get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, ""); } }
        /// <summary>
        /// Also looked up through the parent chain on every access. It can be null when no such
        /// ancestor exists, which is why some callers test it before use.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase { get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); } }
        /// <summary>
        /// The vehicle being edited is whatever object is bound as DataContext of
        /// LayoutRoot_Fuente. Many methods below cast that DataContext directly instead of using
        /// this property; both refer to the same object.
        /// </summary>
        public SuperADMINISTRADOR.UI.Core.Vehiculo VehiculoActual { get { return (SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext;} set { LayoutRoot_Fuente.DataContext = value; } }
        public Vehículos()
        {
            InitializeComponent();
            // InicializarAP uses ctrlAP and busy_vehiculo, which are created by
            // InitializeComponent, so it has to come after it.
            InicializarAP();
            this.Loaded += new RoutedEventHandler(Vehículos_Loaded);
            #region LLANTAS
            // Each of the 14 tyre combos opens PopupCambioLlanta with the vehicle Id, the constant
            // 1, the current tyre id, its own position field (idLlanta1…idLlanta14) and the
            // odometer read with int.Parse from txtOdometro, which throws on empty or non-numeric
            // text. On close, a null result leaves the combo as is. A positive id selects that
            // tyre. Zero or a negative value shows the "tyre removed" alert and then clears the
            // selection.
            cbo1Eje1.Hipervinculo_onClick += (aa, ss) => {
                // For example, with txtOdometro showing "125000" and tyre 7 mounted at the first
                // position of axle 1, the popup gets (Id, 1, 7, "idLlanta1", 125000).
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo1Eje1.SelectedId, "idLlanta1",int.Parse( this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo1Eje1.SelectedId = resul;
                        else
                        {
                            // The selection is cleared inside the alert callback, so the combo
                            // keeps showing the old tyre until the user dismisses the message.
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo1Eje1.SelectedId = 0;
                            });
                        }
                    }
                };
                pl.Show();
            };

            // Same flow as the first combo. Only the combo and the position field ("idLlanta2")
            // differ, and this pattern repeats through idLlanta14.
            cbo2Eje1.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo2Eje1.SelectedId, "idLlanta2", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo2Eje1.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo2Eje1.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            cbo1Eje2.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo1Eje2.SelectedId, "idLlanta3", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo1Eje2.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo1Eje2.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            cbo2Eje2.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo2Eje2.SelectedId, "idLlanta4", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo2Eje2.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo2Eje2.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            cbo3Eje2.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo3Eje2.SelectedId, "idLlanta5", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo3Eje2.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo3Eje2.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            // Axle 2 has four positions (idLlanta3 to idLlanta6), while axle 1 has two. Axles 3
            // and 4 also have four each, up to idLlanta14.
            cbo4Eje2.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo4Eje2.SelectedId, "idLlanta6", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo4Eje2.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo4Eje2.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            cbo1Eje3.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo1Eje3.SelectedId, "idLlanta7", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo1Eje3.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo1Eje3.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            cbo2Eje3.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo2Eje3.SelectedId, "idLlanta8", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo2Eje3.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo2Eje3.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            cbo3Eje3.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo3Eje3.SelectedId, "idLlanta9", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo3Eje3.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo3Eje3.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            cbo4Eje3.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo4Eje3.SelectedId, "idLlanta10", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo4Eje3.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo4Eje3.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            // Axle 4 combos are only visible when ctrlAP_ResultadoBusqueda decides the vehicle has
            // enough axles or an extra axle, but their handlers are wired regardless.
            cbo1Eje4.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo1Eje4.SelectedId, "idLlanta11", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo1Eje4.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo1Eje4.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            cbo2Eje4.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo2Eje4.SelectedId, "idLlanta12", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo2Eje4.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo2Eje4.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            cbo3Eje4.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo3Eje4.SelectedId, "idLlanta13", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo3Eje4.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo3Eje4.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            cbo4Eje4.Hipervinculo_onClick += (aa, ss) => {
                PopupCambioLlanta pl = new PopupCambioLlanta(VehiculoActual.Id, 1, cbo4Eje4.SelectedId, "idLlanta14", int.Parse(this.txtOdometro.Text));
                pl.CerroVentana += (ssa, aas) => {
                    if (ssa != null)
                    {
                        int resul = (int)ssa;
                        if (resul > 0)
                            cbo4Eje4.SelectedId = resul;
                        else
                            CajaAlerta.Mostrar("¡Se quito la llanta del Vehículo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (aass, ssaa) =>
                            {
                                cbo4Eje4.SelectedId = 0;
                            });
                    }
                };
                pl.Show();
            };

            // Opens the tyre catalog. When it closes, cat_Closed reloads every position combo so
            // they pick up catalog changes.
            cboLlantas.Hipervinculo_onClick += new EventHandler(cboLlantas_Hipervinculo_onClick);
            #endregion

            // Any left click that reaches the page hides an open context menu. The image handlers
            // in Vehículos_Loaded mark their button-down as handled so their clicks stop there.
            MouseLeftButtonDown += (s, a) =>
            {
                if (_contextMenu != null)
                    _contextMenu.Mostrar(false);
            };

            // After ctrlAP saves, a pending photo is uploaded under the saved vehicle's Id.
            ctrlAP.DespuesGrabarEntidad += new System.EventHandler(ctrlAP_DespuesGrabarEntidad);
            txtInformacionGenerica.Aceptar_Click += new System.EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
            cboTipo.Hipervinculo_onClick += new System.EventHandler(cboTipo_Hipervinculo_onClick);
            cboDepartamento.Hipervinculo_onClick += new System.EventHandler(cboDepartamento_Hipervinculo_onClick);
            #region BOTONES EMPRESA Y SUCURSAL
            // Company and branch selections cascade. Picking a company reloads its branches, and
            // picking a branch reloads drivers, helpers and the vehicle key list, then loads a
            // vehicle.
            cboEmpresas.Hipervinculo_onClick += (s, a) =>
                this.PaginaPrincipal.AbrirPantalla("Empresas");
            cboSucursales.ElementoSeleccionado += new System.EventHandler(cboSucursales_ElementoSeleccionado);
            cboSucursales.Hipervinculo_onClick += (s, a) =>
                this.PaginaPrincipal.AbrirPantalla("Sucursales");
            #endregion
            cboEmpresas.ElementoSeleccionado += new System.EventHandler(cboEmpresas_ElementoSeleccionado);
            lblEliminarImagen.Hipervinculo_onClick += new System.EventHandler(lblEliminarImagen_Hipervinculo_onClick);
            #region CAPACIDADES

            // The capacity field's hyperlink opens the fuel-type catalog bound to
            // cboTipoCombustible, not a capacity editor.
            txtCapacidadCombustible.Hipervinculo_onClick += (s, a) =>
            {
                ServiciosTipoCombustible.MostrarPopupCatalogo(cboTipoCombustible);
            };
            tabPadre.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(tabPadre_SelectionChanged);
            #endregion
            lblCambiarImagen.Hipervinculo_onClick += new System.EventHandler(lblCambiarImagen_Hipervinculo_onClick);
            // Right-click builds the context menu, and a plain row click hides it.
            gridProgramaServicios.RenglonDerechoClic += new MouseButtonEventHandler(gridProgramaServicios_RenglonDerechoClic);
            gridProgramaServicios.RenglonClic += new System.EventHandler(gridProgramaServicios_RenglonClic);
            // The capture types tell each grid which entity and list classes to create for new
            // rows, so ObtenerListaDatos returns typed lists for the casts used later.
            gridProgramaServicios.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle);
            gridProgramaServicios.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaServicioProgramadoDetalle);
            gridProgramaServicios.AntesDibujarCelda += new System.EventHandler(gridProgramaServicios_AntesDibujarCelda);
            gridDetalle.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.LogCombustibleVehiculoDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaLogCombustibleVehiculoDetalle);
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            gridDetalle.TerminoEdicionRenglon += new EventHandler(gridDetalle_TerminoEdicionRenglon);
            gridDetalle.DespuesEliminarRegistro += new EventHandler(gridDetalle_DespuesEliminarRegistro);
            gridServiciosRealizados.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.ServicioVehiculoRealizado);
            gridServiciosRealizados.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaServicioVehiculoRealizado);
            // Starting with an empty list means ObtenerListaDatos already has a list when
            // ColocarTotales or a save runs before any vehicle is loaded.
            gridServiciosRealizados.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaServicioVehiculoRealizado();
            // Deleting the last completed-service row swaps in a fresh empty list instead of
            // keeping the emptied one.
            gridServiciosRealizados.DespuesEliminarRegistro += (s, a) => {
                if (this.gridServiciosRealizados.FuenteDatos.Count == 0)
                    this.gridServiciosRealizados.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaServicioVehiculoRealizado();
            };
            // The sender is an object array whose element 1 is the edited column index. Column 1
            // holds a ComboText of service types, and its selected id and name are copied into a
            // new ServicioVehiculo on the selected row.
            this.gridServiciosRealizados.FinEdicionCelda += (s, a) =>
            {
                int renglon = int.Parse(((object[])s)[1].ToString());
                if (renglon == 1)
                {
                    SuperADMINISTRADOR.UI.Core.ServicioVehiculoRealizado srr = (SuperADMINISTRADOR.UI.Core.ServicioVehiculoRealizado)this.gridServiciosRealizados.ItemSeleccionado;
                    SuperADMINISTRADOR.UI.Core.ServicioVehiculo vehiculooservicio = new SuperADMINISTRADOR.UI.Core.ServicioVehiculo()
                    {
                        Id = ((VelleLio.Silverlight.Controls.ComboText)this.gridServiciosRealizados.ObtenerControlColumna(renglon)).SelectedId,
                        Nombre = ((VelleLio.Silverlight.Controls.ComboText)this.gridServiciosRealizados.ObtenerControlColumna(renglon)).SelectedItem.Nombre
                    };
                    srr.TipoServicioVehiculo = vehiculooservicio;
                }
            };
            // When a completed-service row finishes editing, the column 1 combo is read again. A
            // selection above zero becomes the row's service type; otherwise TipoServicioRender is
            // set to null. ColocarTotales then refreshes the tab count and total cost.
            this.gridServiciosRealizados.FinEdicionRenglon += (s, a) =>
            {
                int res = System.Convert.ToInt32(s);
                int renglon = 0;
                SuperADMINISTRADOR.UI.Core.ServicioVehiculoRealizado srr = (SuperADMINISTRADOR.UI.Core.ServicioVehiculoRealizado)this.gridServiciosRealizados.ItemSeleccionado;
                renglon = 1;
                VelleLio.Silverlight.Controls.ComboText cboServicios = (VelleLio.Silverlight.Controls.ComboText)this.gridServiciosRealizados.ObtenerControlColumna(renglon);
                if (cboServicios.SelectedId > 0)
                {
                    SuperADMINISTRADOR.UI.Core.ServicioVehiculo vehiculooservicio = new SuperADMINISTRADOR.UI.Core.ServicioVehiculo()
                    {
                        Id = cboServicios.SelectedId,
                        Nombre = cboServicios.SelectedItem.Nombre
                    };
                    srr.TipoServicioVehiculo = vehiculooservicio;
                }
                else
                {
                    srr.TipoServicioRender = null;
                }
                ColocarTotales();
            };
        }

        private void Vehículos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargando)
            {
                _cargando = true;
                ((VelleLio.Silverlight.Controls.ControlBase)txtOdometro).ControlSiguiente = cajaTexto1;
                #region REFERENCIAS DE IMAGEN DE LA SUCURSAL
                // The button-down on each image is marked handled so it does not bubble up to
                // parent handlers, including the page-level one that hides the menu. The actual
                // action runs on button-up.
                imgEditarSucursal.MouseLeftButtonDown += (s, a) =>
                {
                    a.Handled = true;
                };
                imgEditarSucursal.MouseLeftButtonUp += new MouseButtonEventHandler(imgEditarSucursal_MouseLeftButtonUp);
                #endregion
                #region REFERENCIAS DE IMPRIMIR COMBUSTIBLE
                imgImprimiCombustible.MouseLeftButtonDown += (s, a) =>
                {
                    a.Handled = true;
                };
                imgImprimiCombustible.MouseLeftButtonUp += new MouseButtonEventHandler(imgImprimiCombustible_MouseLeftButtonUp);
                #endregion REFERENCIAS DE IMPRIMIR COMBUSTIBLE
                #region REFERENCIAS DE IMPRIMIR PROGRAMAS SERVICIOS
                imgImprimirServiciosProgramados.MouseLeftButtonDown += (s, a) =>
                {
                    a.Handled = true;
                };
                imgImprimirServiciosProgramados.MouseLeftButtonUp += new MouseButtonEventHandler(imgImprimirServiciosProgramados_MouseLeftButtonUp);
                #endregion
                #region REFERENCIAS DE IMPRIMIR PLANTILLAS SERVICIOS
                imgPlantillasServicios.MouseLeftButtonDown += (s, a) =>
                {
                    a.Handled = true;
                };
                imgPlantillasServicios.MouseLeftButtonUp += new MouseButtonEventHandler(imgPlantillasServicios_MouseLeftButtonUp);
                #endregion
                txtSerieBateria.Hipervinculo_onClick += new System.EventHandler(txtSerieBateria_Hipervinculo_onClick);
                #region IMPRESION Y LINK A AYUDA
                // The host page's print button opens PopupImpresionVehiculo for this screen.
                this.PaginaBase.btnImprimir_onClick += new System.EventHandler(PaginaBase_btnImprimir_onClick);
                if (this.PaginaBase != null)
                {
                    // FormComplete starts the first data load (company, branch, key list, vehicle)
                    // once the host page reports it is ready. AyudaPagina names the help page for
                    // this screen.
                    this.PaginaBase.RequestManager.FormComplete += new System.EventHandler(RequestManager_FormComplete);
                    this.PaginaBase.AyudaPagina = "Ayuda02-09-1Ventas-Vehiculos.htm";
                }
                #endregion
                // The busy indicator stays on from here until the FormComplete chain loads a
                // vehicle.
                busy_vehiculo.IsBusy = true;
            }
        }

        /// <summary>
        /// Battery serial changes need a saved vehicle. A cboClave.SelectedId of 0 means none is
        /// loaded, so the user is warned and focus goes to txtNombre. A non-null popup result is
        /// the new serial string, written to the bound vehicle.
        /// </summary>
        private void txtSerieBateria_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            if (cboClave.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Primero debe de guardar el Vehiculo", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Normal, (aa, ss) =>
                {
                    this.txtNombre.Foco();
                });
                return;
            }
            PopupCambioBateria op = new PopupCambioBateria(this.cboClave.SelectedId, this.txtSerieBateria.Text);
            op.CerroVentana += (ssa, aas) =>
            {
                if (ssa != null)
                {
                    this.VehiculoActual.SerieBateria = (string)ssa;
                }
            };
            op.Show();
        }

        private void gridProgramaServicios_RenglonClic(object sender, System.EventArgs e)
        {
            OcultarMenu();
        }

        /// <summary>
        /// Hides any previous menu, then builds a new one with four items. Their Nombre values
        /// (Nuevo, Modificar, Eliminar, Terminado) pair with the itemMenu… cases in
        /// _contextMenu_ClickMenu.
        /// </summary>
        private void gridProgramaServicios_RenglonDerechoClic(object sender, MouseButtonEventArgs e)
        {
            if (_contextMenu != null)
                _contextMenu.Mostrar(false);
            _contextMenu = new MenuClickDerecho()
            {
                Visibility = System.Windows.Visibility.Visible,
                Fondo = null,
                FocoItem = null,
            };
            _contextMenu.Items.Add(new VelleLio.Silverlight.Controls.Core.ClickDerechoItem()
            {
                ToolTip = "Nuevo Servicio Programado",
                Nombre = "Nuevo",
                Texto = "Nuevo",
                Icono = new Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/add.png", UriKind.RelativeOrAbsolute))
                }
            });
            _contextMenu.Items.Add(new VelleLio.Silverlight.Controls.Core.ClickDerechoItem()
            {
                ToolTip = "Modificar Servicio Programado",
                Nombre = "Modificar",
                Texto = "Modificar",
                Icono = new Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/refresh.png", UriKind.RelativeOrAbsolute))
                }
            });
            _contextMenu.Items.Add(new VelleLio.Silverlight.Controls.Core.ClickDerechoItem()
            {
                ToolTip = "Eliminar Servicio Programado",
                Nombre = "Eliminar",
                Texto = "Eliminar",
                Icono = new Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/equis.png", UriKind.RelativeOrAbsolute))
                }
            });
            _contextMenu.Items.Add(new VelleLio.Silverlight.Controls.Core.ClickDerechoItem()
            {
                ToolTip = "Marcar como terminado, se asigna en automático nueva fecha",
                Nombre = "Terminado",
                Texto = "Terminado",
                Icono = new Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/accept.png", UriKind.RelativeOrAbsolute))
                }
            });
            _contextMenu.ClickMenu += new System.EventHandler(_contextMenu_ClickMenu);
            _contextMenu.LostFocus += (s,a) => {

                _contextMenu.Mostrar(false);
            };
            // Hides the menu, places it at the mouse position relative to the root, enables item 1
            // and shows it.
            _contextMenu.Mostrar(false);
            _contextMenu.PosicionarXY(e.GetPosition(null).X, e.GetPosition(null).Y);
            _contextMenu.HabilitarMenu(1, true);
            _contextMenu.Mostrar(true);
            // Reads the browser's document.body.clientHeight through JavaScript. If the menu's
            // height plus 20 extends past it, the menu moves up by the overflow. Example: height
            // 600, menu 130 (so 150), click at Y 500 → 650 > 600, so the new Y is 500 − 50 = 450.
            double alt = double.Parse(HtmlPage.Window.Eval("document.body.clientHeight").ToString());
            double elemAlt = _contextMenu.ObtenerAlto + 20;
            double sumakuy = e.GetPosition(null).Y;
            if (elemAlt + sumakuy > alt)
            {
                _contextMenu.PosicionarXY(e.GetPosition(null).X, sumakuy - (elemAlt + sumakuy - alt));
            }
        }

        /// <summary>
        /// The sender array holds [0] row index, [1] column index, [3] the cell's TextBlock and [4]
        /// the row's ServicioProgramadoDetalle. A service with no FechaTerminado whose
        /// FechaSiguienteServicio is today or earlier is drawn bold red. Every other case sets
        /// normal black explicitly.
        /// </summary>
        private void gridProgramaServicios_AntesDibujarCelda(object sender, System.EventArgs e)
        {
            int rengIndex = (Int32)((Object[])sender)[0];
            int colIndex = (Int32)((Object[])sender)[1];
            System.Windows.Controls.TextBlock texto = (System.Windows.Controls.TextBlock)((Object[])sender)[3];
            SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle renglon = (SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle)((Object[])sender)[4];
            if (!renglon.FechaTerminado.HasValue)
            {
                if (renglon.FechaSiguienteServicio.HasValue)
                {
                    if (renglon.FechaSiguienteServicio.Value <= DateTime.Today)
                    {
                        texto.FontWeight = FontWeights.Bold;
                        texto.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    else
                    {
                        texto.FontWeight = FontWeights.Normal;
                        texto.Foreground = new SolidColorBrush(Colors.Black);
                    }
                }
                else
                {
                    texto.FontWeight = FontWeights.Normal;
                    texto.Foreground = new SolidColorBrush(Colors.Black);
                }
            }
            else
            {
                texto.FontWeight = FontWeights.Normal;
                texto.Foreground = new SolidColorBrush(Colors.Black);
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's string and hides the menu afterwards. Nuevo and
        /// Modificar pass the bound vehicle's Odometro and Hora to PopupAgregarServicioProgramado.
        /// Its CerroVentana sender is an array of [0] accepted flag and [1] the resulting detail.
        /// </summary>
        private void _contextMenu_ClickMenu(object sender, System.EventArgs e)
        {
            switch (sender.ToString())
            {
                case "itemMenuNuevo":
                    PopupAgregarServicioProgramado n = new PopupAgregarServicioProgramado(null, ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Odometro, ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Hora);
                    n.CerroVentana += (s, a) =>
                    {
                        bool resultado = (bool)((object[])s)[0];
                        if (resultado)
                        {
                            SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle serviciooo = (SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle)((object[])s)[1];
                            // After adding the new service, the list is rebuilt without rows
                            // lacking TipoServicio. This drops the blank placeholder row that
                            // ResultadoBusqueda inserts when there are no scheduled services. The
                            // toolbar is then marked as modified.
                            SuperADMINISTRADOR.UI.Core.ListaServicioProgramadoDetalle lista = gridProgramaServicios.ObtenerListaDatos();
                            lista.Add(serviciooo);
                            SuperADMINISTRADOR.UI.Core.ListaServicioProgramadoDetalle lista2 = new SuperADMINISTRADOR.UI.Core.ListaServicioProgramadoDetalle();
                            foreach (SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle d in lista)
                            {
                                if (d.TipoServicio != null)
                                    lista2.Add(d);
                            }
                            gridProgramaServicios.FuenteDatos = lista2;
                            this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                        }
                    };
                    n.Show();
                    break;
                case "itemMenuModificar":
                    PopupAgregarServicioProgramado mo = new PopupAgregarServicioProgramado((SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle)gridProgramaServicios.ItemSeleccionado, ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Odometro, ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Hora);
                    mo.CerroVentana += (s, a) =>
                    {
                        bool resultado = (bool)((object[])s)[0];
                        if (resultado)
                        {
                            SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle serviciooo = (SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle)((object[])s)[1];
                            // IndiceSeleccionado is treated as 1-based, so selecting the second
                            // row gives 2 and replaces list item 1. IniciarGrid(false) then
                            // redraws from the changed list.
                            int ind = gridProgramaServicios.IndiceSeleccionado;
                            gridProgramaServicios.ObtenerListaDatos()[ind - 1] = serviciooo;
                            gridProgramaServicios.IniciarGrid(false);
                            this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                        }
                    };
                    mo.Show();
                    break;
                case "itemMenuEliminar":
                    // Only rows with a service type can be deleted, which protects the blank
                    // placeholder. The same 1-based index conversion is used.
                    SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle renglon = (SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle)gridProgramaServicios.ItemSeleccionado;
                    if (renglon != null)
                    {
                        if (renglon.TipoServicio != null)
                            gridProgramaServicios.EliminarRenglon(gridProgramaServicios.IndiceSeleccionado - 1, true, false, false);
                    }
                    break;
                case "itemMenuTerminado":
                    SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle rengloooon = (SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle)gridProgramaServicios.ItemSeleccionado;
                    // Opens the completion popup prefilled with the row's earlier completion data.
                    // Its result array holds [0] accepted, [1] date, [2] odometer, [3] cost and
                    // [4] notes.
                    PopupServicioRealizado ss = new PopupServicioRealizado(rengloooon.FechaTerminado, rengloooon.OdometroTerminado, rengloooon.Costo, rengloooon.ObservacionesTerminado);
                    ss.CerroVentana += (s, a) =>
                    {
                        object[] res = (object[])s;
                        bool respuesta = System.Convert.ToBoolean(res.GetValue(0));
                        if (respuesta)
                        {
                            SuperADMINISTRADOR.UI.Core.ServicioVehiculoRealizado vehiculop = new SuperADMINISTRADOR.UI.Core.ServicioVehiculoRealizado()
                            {
                                Fecha = System.Convert.ToDateTime(res.GetValue(1)),
                                Odometro = System.Convert.ToInt32(res.GetValue(2)),
                                Costo = System.Convert.ToDecimal(res.GetValue(3)),
                                Observaciones = res.GetValue(4).ToString(),
                                TipoServicioVehiculo = rengloooon.TipoServicio
                            };
                            // An accepted completion is appended to the completed-services grid.
                            // The scheduled row then gets FechaSiguienteServicio from
                            // ServiciosVehiculo.SiguienteServicio using the completion date, and
                            // UltimoServicio and OdometroTerminado from the new record. The grid
                            // is redrawn, tab 3 is selected and the toolbar is marked as modified.
                            SuperADMINISTRADOR.UI.Core.ListaServicioVehiculoRealizado lista = gridServiciosRealizados.ObtenerListaDatos();
                            lista.Add(vehiculop);
                            gridServiciosRealizados.FuenteDatos = lista;
                            ((SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle)gridProgramaServicios.ItemSeleccionado).FechaSiguienteServicio
                                    = SuperADMINISTRADOR.UI.Servicios.ServiciosVehiculo.SiguienteServicio(
                                        rengloooon,
                                        vehiculop.Fecha.Value
                                    );
                            ((SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle)gridProgramaServicios.ItemSeleccionado).UltimoServicio = vehiculop.Fecha;
                            ((SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle)gridProgramaServicios.ItemSeleccionado).OdometroTerminado = vehiculop.Odometro;
                            gridProgramaServicios.IniciarGrid(true);
                            this.tabPadre.SelectedIndex = 3;
                            this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                        }
                    };
                    ss.Show();
                    break;
            }
            _contextMenu.Mostrar(false);
        }

        /// <summary>
        /// Copies grid contents back into the entity and then asks ctrlAP to save. The fuel and
        /// scheduled lists are deep-copied with a JSON round trip before the entity's lists are
        /// cleared. This matters because ResultadoBusqueda hands those same entity lists to the
        /// grids as FuenteDatos.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, System.EventArgs e)
        {
            _grabando = true;
            SuperADMINISTRADOR.UI.Core.ListaLogCombustibleVehiculoDetalle listaCorrecta = new SuperADMINISTRADOR.UI.Core.ListaLogCombustibleVehiculoDetalle();
            SuperADMINISTRADOR.UI.Core.ListaServicioRealizadoDetalle listaSr = new SuperADMINISTRADOR.UI.Core.ListaServicioRealizadoDetalle();
            if (gridDetalle.FuenteDatos != null)
            {
                if (gridDetalle.FuenteDatos.Count > 0)
                {
                    listaCorrecta = (SuperADMINISTRADOR.UI.Core.ListaLogCombustibleVehiculoDetalle)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaLogCombustibleVehiculoDetalle), JsonManager.ConvertObjectToJSON(gridDetalle.ObtenerListaDatos()));
                }
            }
            SuperADMINISTRADOR.UI.Core.ListaServicioProgramadoDetalle listaSp = (SuperADMINISTRADOR.UI.Core.ListaServicioProgramadoDetalle)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaServicioProgramadoDetalle), JsonManager.ConvertObjectToJSON(gridProgramaServicios.ObtenerListaDatos()));
            if (((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).LogCombustible != null)
                ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).LogCombustible.Clear();
            if (((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).ServiciosProgramados != null)
                ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).ServiciosProgramados.Clear();
            // Only scheduled services with a TipoServicio are kept, so the blank placeholder row
            // is never saved. The entity list is created on first use.
            foreach (SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle uno in listaSp)
            {
                if (uno.TipoServicio != null)
                {
                    if (((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).ServiciosProgramados == null)
                        ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).ServiciosProgramados = new SuperADMINISTRADOR.UI.Core.ListaServicioProgramadoDetalle();

                    ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).ServiciosProgramados.Add(uno);
                }
            }
            // A null or empty completed-services source becomes a fresh list. An empty result is
            // stored on the entity as null rather than as an empty list.
            if (gridServiciosRealizados.FuenteDatos == null)
                gridServiciosRealizados.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaServicioVehiculoRealizado();
            if (gridServiciosRealizados.FuenteDatos.Count == 0)
                gridServiciosRealizados.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaServicioVehiculoRealizado();
            if (gridServiciosRealizados.ObtenerListaDatos().Count > 0)
            {
                VehiculoActual.ServiciosRealizados = gridServiciosRealizados.ObtenerListaDatos();
            }
            else
            {
                VehiculoActual.ServiciosRealizados = null;
            }
            // Fuel entries with Cantidad of 0 or less are left out of the save. With rows of 30
            // and 0 litres, only the first is kept.
            foreach (SuperADMINISTRADOR.UI.Core.LogCombustibleVehiculoDetalle re in listaCorrecta)
            {
                if (re.Cantidad > 0)
                {
                    if (((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).LogCombustible == null)
                        ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).LogCombustible = new SuperADMINISTRADOR.UI.Core.ListaLogCombustibleVehiculoDetalle();
                    ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).LogCombustible.Add(re);
                }
            }
            // EjecutarGrabar runs only after the entity is filled. The toolbar is then marked as
            // unmodified.
            ctrlAP.EjecutarGrabar();
            this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
        }

        /// <summary>
        /// The sender array's element 1 is the edited column. The grid columns are 0 date, 1
        /// odometer, 2 distance, 3 quantity, 4 unit and 7 efficiency. Editing column 1 or 5
        /// recomputes Rendimiento and DistanciaRecorrida for the selected row, and column 4 sets
        /// its unit.
        /// </summary>
        private void gridDetalle_FinEdicionCelda(object sender, System.EventArgs e)
        {
            int renglon = int.Parse(((Object[])sender)[1].ToString());
            if (renglon == 1 || renglon == 5)
            {
                SuperADMINISTRADOR.UI.Core.ListaLogCombustibleVehiculoDetalle lista = gridDetalle.ObtenerListaDatos();
                VelleLio.Silverlight.Controls.ctrlFecha fecha = (VelleLio.Silverlight.Controls.ctrlFecha)gridDetalle.ObtenerControlColumna(0);
                VelleLio.Silverlight.Controls.CajaTexto odometro = (VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1);
                VelleLio.Silverlight.Controls.CajaTexto recorrido = (VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(2);
                VelleLio.Silverlight.Controls.CajaTexto cantidad = (VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(3);
                VelleLio.Silverlight.Controls.CajaTexto eficiencia = (VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(7);
                if (renglon == 1)
                {
                    // Distance is this odometer minus that of the latest entry dated strictly
                    // before this row's date; with no earlier entry, the odometer itself is used.
                    // Example: an earlier entry at 10,000 and this one at 10,450 give 450.
                    var consulta = lista.Where(P => P.Fecha < fecha.Fecha.Value);
                    var orden = consulta.OrderByDescending(P => P.Fecha);
                    var list = orden.ToList();
                    var ultimo = list.FirstOrDefault();
                    if (ultimo != null)
                    {
                        recorrido.Text = (Decimal.Parse(string.IsNullOrEmpty(odometro.Text) ? "0" : odometro.Text) - ultimo.Odometro).ToString();
                    }
                    else
                    {
                        recorrido.Text = odometro.Text;
                    }
                }
                // Efficiency is distance divided by quantity, stored in Rendimiento rounded to 2
                // decimals. For example, 450 / 30 = 15.00. A quantity of zero or less stores 0
                // instead of dividing.
                if (Decimal.Parse(string.IsNullOrEmpty(cantidad.Text) ? "0" : cantidad.Text) > new decimal(0))
                {
                    eficiencia.Text = (Decimal.Parse(string.IsNullOrEmpty(recorrido.Text) ? "0" : recorrido.Text) / Decimal.Parse(string.IsNullOrEmpty(cantidad.Text) ? "0" : cantidad.Text)).ToString();
                    ((SuperADMINISTRADOR.UI.Core.LogCombustibleVehiculoDetalle)gridDetalle.ItemSeleccionado).Rendimiento = Math.Round(Decimal.Parse(eficiencia.Text), 2);
                }
                else
                {
                    ((SuperADMINISTRADOR.UI.Core.LogCombustibleVehiculoDetalle)gridDetalle.ItemSeleccionado).Rendimiento = new decimal(0);
                }
                ((SuperADMINISTRADOR.UI.Core.LogCombustibleVehiculoDetalle)gridDetalle.ItemSeleccionado).DistanciaRecorrida = int.Parse(string.IsNullOrEmpty(recorrido.Text) ? "0" : recorrido.Text);
            }
            if (renglon == 4)
            {
                // A chosen unit becomes a new UnidadMedidaCombustible whose Clave is parsed as an
                // int from the combo's displayed text.
                VelleLio.Silverlight.Controls.ComboText cboU = (VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(4);
                if (cboU.SelectedId > 0)
                {
                    ((SuperADMINISTRADOR.UI.Core.LogCombustibleVehiculoDetalle)gridDetalle.ItemSeleccionado).UnidadMedidaCombustible = new UnidadMedidaCombustible()
                    {
                        Id = cboU.SelectedId,
                        Clave = int.Parse(cboU.Text)
                    };
                }
            }
        }

        private void gridDetalle_DespuesEliminarRegistro(object sender, System.EventArgs e)
        {
            ColocarTotales();
        }

        private void gridDetalle_TerminoEdicionRenglon(object sender, System.EventArgs e)
        {
            ColocarTotales();
        }

        /// <summary>
        /// When a row starts editing without a date, or with a date at DateTime.MinValue or
        /// earlier, it gets today's date and the first unit in the column 4 combo. This gives new
        /// fuel rows defaults.
        /// </summary>
        private void gridDetalle_InicioEdicion(object sender, System.EventArgs e)
        {
            VelleLio.Silverlight.Controls.ctrlFecha fecha = (VelleLio.Silverlight.Controls.ctrlFecha)gridDetalle.ObtenerControlColumna(0);
            if (!fecha.Fecha.HasValue)
            {
                fecha.Fecha = DateTime.Today;
                VelleLio.Silverlight.Controls.ComboText combo = (VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(4);
                combo.SelectedId = combo.ObtenerPrimerId();
            }
            else
            {
                if (fecha.Fecha.Value <= DateTime.MinValue)
                {
                    fecha.Fecha = DateTime.Today;
                    VelleLio.Silverlight.Controls.ComboText combo = (VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(4);
                    combo.SelectedId = combo.ObtenerPrimerId();
                }
            }
        }

        /// <summary>
        /// Only a saved vehicle (Id &gt; 0) can have its image deleted. The question uses the
        /// inverted button order, and only AceptarSi calls EliminarImagen.
        /// </summary>
        private void lblEliminarImagen_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            if (((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Id > 0)
            {
                CajaAlerta.Mostrar("¿Está seguro de eliminar la imagen.?", enumTipoAlerta.PreguntaSiNo, enumTipoSecuenciaBotones.Invertida, (s, a) =>
                {
                    if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.AceptarSi))
                        EliminarImagen(((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Id);
                });
            }
        }

        /// <summary>
        /// Posts idVehiculo to Ventas/EliminarImagenVehiculo and parses the reply as a
        /// ServerResult. The image is cleared only when success is true; otherwise the user is
        /// asked to retry. The busy indicator is turned off before the result is checked.
        /// </summary>
        private void EliminarImagen(int idVehiculo)
        {
            busy_vehiculo.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Ventas/EliminarImagenVehiculo",
                Params = new Dictionary<string, object>()
                {
                    {"idVehiculo", idVehiculo}
                },
                AjaxResponse = (s, a) =>
                {
                    busy_vehiculo.IsBusy = false;
                    SuperADMINISTRADOR.UI.Core.ServerResult serverResult = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                    if (serverResult.success)
                    {
                        imgVehiculo.Source = null;
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se pudo eliminar la imagen, intente de nuevo.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, null); 
                    }
                }
            }.Request();
        }

        /// <summary>
        /// The upload waits until after the save so the file is named from the saved Id.
        /// </summary>
        private void ctrlAP_DespuesGrabarEntidad(object sender, System.EventArgs e)
        {
            if (_imagen != null)
            {
                SubirImagen(((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Id);
            }
        }

        /// <summary>
        /// Any earlier selection is discarded first. The dialog filters to .Jpg, and the
        /// upper-cased file name must contain ".JPG" after its first character. Two read streams
        /// are opened: one is kept in _imagen for the upload and one feeds the preview. Marking the
        /// toolbar modified prompts a save, which triggers the upload.
        /// </summary>
        private void lblCambiarImagen_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            _imagen = null;
            OpenFileDialog open = new OpenFileDialog();
            open.Multiselect = false;
            open.Filter = "Archivos Jpg|*.Jpg";
            if (open.ShowDialog().Value)
            {
                if (open.File.Name.ToUpper().IndexOf(".JPG") > 0)
                {
                    _imagen = open.File.OpenRead();
                    System.Windows.Media.Imaging.BitmapImage imagen = new System.Windows.Media.Imaging.BitmapImage();
                    imagen.SetSource(open.File.OpenRead());
                    imgVehiculo.Source = imagen;
                    if (this.PaginaBase != null)
                    {
                        var barra = this.PaginaBase.ObtenerBarraBotones();
                        barra.ModificarBarra(true);
                    }
                }
                else
                {
                    _imagen = null;
                }
            }
            else
            {
                _imagen = null;
            }

        }

        /// <summary>
        /// Switching tabs hides the context menu. Tab 0 also puts focus on txtCapacidad, passing 10
        /// to Foco.
        /// </summary>
        private void tabPadre_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (_contextMenu != null)
                _contextMenu.Mostrar(false);
            switch (tabPadre.SelectedIndex)
            {
                case 0:
                    txtCapacidad.Foco(10);
                    break;
            }
        }

        /// <summary>
        /// A new branch clears the key list, then reloads drivers and helpers filtered by company
        /// and branch. Once the key list reloads, the last item in ListaItems is loaded. With no
        /// vehicles, the key is set to "1" and a new record is started. Both paths turn off the
        /// busy indicator and focus cboClave.
        /// </summary>
        private void cboSucursales_ElementoSeleccionado(object sender, System.EventArgs e)
        {
            this.cboClave.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            cboChofer.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (aa, ss) =>
            {

            }, null,"0");

            cboAyudante.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (aa, ss) =>
            {

            }, null, "0");
            cboClave.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id ={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (s, a) =>
            {
                if (cboClave.NumeroRegistros > 0)
                {
                    ctrlAP.BuscarEntidadPorId(cboClave.ListaItems[cboClave.ListaItems.Count - 1].Id, true, (sd, asd) =>
                    {
                        busy_vehiculo.IsBusy = false;
                        cboClave.Foco(100);
                    });
                }
                else
                {
                    cboClave.Text = "1";
                    ctrlAP.NuevoRegistro(true);
                    busy_vehiculo.IsBusy = false;
                    cboClave.Foco(100);
                }
            },null, "0");
        }

        /// <summary>
        /// A company change reloads only its branches and then focuses the branch combo. The
        /// branch's own ElementoSeleccionado handler does the rest.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, System.EventArgs e)
        {
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (ss, aa) =>
            {
                cboSucursales.Foco();
            },null, "0");
        }

        /// <summary>
        /// Opens the generic catalog for AreaDepartamento bound to cboDepartamento. The type
        /// handler below does the same for TipoVehiculo.
        /// </summary>
        private void cboDepartamento_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(SuperADMINISTRADOR.UI.Core.AreaDepartamento), cboDepartamento);
        }

        private void cboTipo_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(SuperADMINISTRADOR.UI.Core.TipoVehiculo), cboTipo);
        }

        /// <summary>
        /// Moving a vehicle to another company or branch needs a saved record. The popup gets the
        /// vehicle's Id, Clave and current company and branch Ids, and dereferences Empresa and
        /// Sucursal. When it closes, the key list for the selected combos is reloaded and the last
        /// vehicle is loaded. With none left, a new record with the next key is started.
        /// </summary>
        private void imgEditarSucursal_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_editando)
                return;

            _editando = true;
            //No se debe de poder editar el vehículo si no se ha guardado
            if (((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Id > 0)
            {
                PopupCambioEmpresaSucursalVehiculo popupSucursal = new PopupCambioEmpresaSucursalVehiculo(((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Id,
                                                                        ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Clave,
                                                                        ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Empresa.Id,
                                                                        ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Sucursal.Id);
                popupSucursal.Closed += (s, a) =>
                {
                    _editando = false;
                    busy_vehiculo.IsBusy = true;
                    this.cboClave.Recargar("entidad.Empresa.Id = " + this.cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + this.cboSucursales.SelectedId, (ss, aa) =>
                    {
                        if (cboClave.NumeroRegistros > 0)
                        {
                            ctrlAP.BuscarEntidadPorId(cboClave.ListaItems[cboClave.ListaItems.Count - 1].Id, true, (sd, asd) =>
                            {
                                busy_vehiculo.IsBusy = false;
                            });
                        }
                        else
                        {
                            busy_vehiculo.IsBusy = false;
                            cboClave.Text = "1";
                            ctrlAP.NuevoRegistro(true);
                            ctrlAP.BuscarSiguienteClave(true, true);
                        }
                    }, null, "0");
                };
                popupSucursal.Show();
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe de grabar el registro.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Normal, (S, a) =>
                {
                    _editando = false;
                });
            }

        }

        /// <summary>
        /// Shares the _imprimiendo guard and clears it on both Closed and CerroVentana. An accepted
        /// result carries the template id in element 1, followed by a confirmation alert.
        /// </summary>
        private void imgPlantillasServicios_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_imprimiendo)
                return;
            _imprimiendo = true;
            PopupSeleccionarPlantillaServicios pr = new PopupSeleccionarPlantillaServicios();
            pr.Closed += (s, a) => { _imprimiendo = false; };
            pr.CerroVentana += (s, a) =>
            {
                _imprimiendo = false;
                bool resultado = (bool)((object[])s)[0];
                if (resultado)
                {
                    int idPlantilla = (int)((object[])s)[1];
                    CajaAlerta.Mostrar("Se eliminarán todos los servicios programados y se cargarán los de la pantilla, ¿desea continuar?.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Invertida, (ss, aa) =>
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.AceptarSi))
                        {
                        }
                    });

                }
            };
            pr.Show();
        }

        /// <summary>
        /// Prints the bound vehicle's detail by passing 2 and its Id to
        /// PopupImprimirDetalleVehiculo. The fuel handler below passes 1 instead.
        /// </summary>
        private void imgImprimirServiciosProgramados_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //Acciones que hacer imprimir
            if (_imprimiendo)
                return;
            _imprimiendo = true;
            PopupImprimirDetalleVehiculo op = new PopupImprimirDetalleVehiculo(2, ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Id);
            op.Closed += (s, a) => { _imprimiendo = false; };
            op.Show();
        }

        private void imgImprimiCombustible_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //Acciones que hacer imprimir
            if (_imprimiendo)
                return;
            _imprimiendo = true;
            PopupImprimirDetalleVehiculo op = new PopupImprimirDetalleVehiculo(1, ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).Id);
            op.Closed += (s, a) => { _imprimiendo = false; };
            op.Show();
        }

        /// <summary>
        /// Runs an async chain. It selects the connected company, reloads its branches and selects
        /// the connected branch, then reloads the key list. Finally it asks ctrlAP for the first
        /// vehicle matching "Empresa.Id=…|Sucursal.Id=…". Busy is set after each call starts and
        /// cleared only in the innermost callback.
        /// </summary>
        private void RequestManager_FormComplete(object sender, System.EventArgs e)
        {
            int idEmp = this.PaginaPrincipal.DatosConexion.idEmpresa;
            int idSuc = this.PaginaPrincipal.DatosConexion.idSucursal;
            this.cboEmpresas.SelectedId = idEmp;
            this.cboSucursales.Recargar("entidad.Empresa.Id = " + idEmp, (ss, aa) =>
            {
                this.cboSucursales.SelectedId = idSuc;
                this.cboClave.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", idEmp, idSuc), (sss, aaa) =>
                {
                    ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Filtro, 0, string.Format("Empresa.Id={0}|Sucursal.Id={1}", idEmp, idSuc), null, (s, a) =>
                    {
                        busy_vehiculo.IsBusy = false;
                        cboClave.Foco();
                    }, 0);
                    busy_vehiculo.IsBusy = true;
                }, null, "0");
                busy_vehiculo.IsBusy = true;
            },null, "0");
            busy_vehiculo.IsBusy = true;
        }

        private void PaginaBase_btnImprimir_onClick(object sender, System.EventArgs e)
        {
            PopupImpresionVehiculo popupImpresionVehiculo = new PopupImpresionVehiculo(this.PaginaPrincipal, this.PaginaBase);
            popupImpresionVehiculo.Show();
        }

        /// <summary>
        /// The capture control gets the vehicle's InformacionGenerica, or a new empty one when it
        /// is null. It also gets the toolbar and ctrlAP.
        /// </summary>
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, System.EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((SuperADMINISTRADOR.UI.Core.Vehiculo)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtInformacionGenerica.Barra = this.PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        /// <summary>
        /// The sender is the edited InformacionGenerica, stored on ctrlAP.Entidad.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, System.EventArgs e)
        {
            ((SuperADMINISTRADOR.UI.Core.Vehiculo)ctrlAP.Entidad).InformacionGenerica = (SuperADMINISTRADOR.UI.Core.InformacionGenerica)sender;
        }

        /// <summary>
        /// true collapses both axle 1 tyre combos, and false shows them again.
        /// </summary>
        private void ManejaEjeExtra(bool siManeja)
        {
            if (siManeja)
            {
                this.cbo1Eje1.Visibility = System.Windows.Visibility.Collapsed;
                this.cbo2Eje1.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.cbo1Eje1.Visibility = System.Windows.Visibility.Visible;
                this.cbo2Eje1.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Runs after every ctrlAP search. A pending image is dropped unless a save has run. Axle
        /// combos are then laid out, the company and branch combos are synced with the entity, and
        /// the entity is bound through ResultadoBusqueda.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, System.EventArgs e)
        {
            if (!_grabando)
            {
                _imagen = null;
            }
            ctrlAP.TotalRegistros();
            SuperADMINISTRADOR.UI.Core.Vehiculo entity = (SuperADMINISTRADOR.UI.Core.Vehiculo)ctrlAP.Entidad;
            // With a positive NumeroDeEjes, axles 3 and 4 and etiqueta3 are visible only for 3 or
            // more axles. For example, 2 collapses them and 3 shows them.
            if (entity.NumeroDeEjes > 0)
            {
                this.cbo1Eje4.Visibility = entity.NumeroDeEjes < 3 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                this.cbo2Eje4.Visibility = entity.NumeroDeEjes < 3 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                this.cbo3Eje4.Visibility = entity.NumeroDeEjes < 3 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                this.cbo4Eje4.Visibility = entity.NumeroDeEjes < 3 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                this.cbo4Eje3.Visibility = System.Windows.Visibility.Collapsed;
                this.cbo3Eje3.Visibility = System.Windows.Visibility.Collapsed;
                this.etiqueta3.Visibility = System.Windows.Visibility.Collapsed;
                this.cbo2Eje3.Visibility = System.Windows.Visibility.Collapsed;
                this.cbo1Eje3.Visibility = System.Windows.Visibility.Collapsed;
                this.etiqueta3.Visibility = System.Windows.Visibility.Collapsed;
                this.cbo1Eje3.Visibility = entity.NumeroDeEjes < 3 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                this.cbo2Eje3.Visibility = entity.NumeroDeEjes < 3 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                this.cbo3Eje3.Visibility = entity.NumeroDeEjes < 3 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                this.cbo4Eje3.Visibility = entity.NumeroDeEjes < 3 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                this.etiqueta3.Visibility = entity.NumeroDeEjes < 3 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
            }
            // The extra-axle flag runs after the axle count and overrides it. When set, axles 2
            // and 3 shift right (left margins 509 and 271) and axles 3 and 4 are shown while axle
            // 1 is hidden. When not set, the default margins (271 and 29) are restored, axle 1 is
            // shown and axle 4 is hidden. So 3 axles without the flag still hide axle 4.
            if (entity.ManejaEjeExtra)
            {
                this.cbo1Eje2.Margin = new Thickness(509, 88, 0, 0);
                this.cbo2Eje2.Margin = new Thickness(509, 107, 0, 0);
                this.cbo3Eje2.Margin = new Thickness(509, 142, 0, 0);
                this.cbo4Eje2.Margin = new Thickness(509, 162, 0, 0);
                this.cbo1Eje3.Margin = new Thickness(271, 87, 0, 0);
                this.cbo2Eje3.Margin = new Thickness(271, 107, 0, 0);
                this.cbo3Eje3.Margin = new Thickness(271, 142, 0, 0);
                this.cbo4Eje3.Margin = new Thickness(271, 162, 0, 0);
                this.etiqueta3.Visibility = System.Windows.Visibility.Visible;
                this.cbo4Eje3.Visibility = System.Windows.Visibility.Visible;
                this.cbo3Eje3.Visibility = System.Windows.Visibility.Visible;
                this.cbo2Eje3.Visibility = System.Windows.Visibility.Visible;
                this.cbo1Eje3.Visibility = System.Windows.Visibility.Visible;
                this.etiqueta3.Visibility = System.Windows.Visibility.Visible;
                this.cbo4Eje4.Visibility = System.Windows.Visibility.Visible;
                this.cbo3Eje4.Visibility = System.Windows.Visibility.Visible;
                this.cbo2Eje4.Visibility = System.Windows.Visibility.Visible;
                this.cbo1Eje4.Visibility = System.Windows.Visibility.Visible;
                this.cbo2Eje1.Visibility = System.Windows.Visibility.Collapsed;
                this.cbo1Eje1.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.cbo1Eje2.Margin = new Thickness(271, 88, 0, 0);
                this.cbo2Eje2.Margin = new Thickness(271, 107, 0, 0);
                this.cbo3Eje2.Margin = new Thickness(271, 142, 0, 0);
                this.cbo4Eje2.Margin = new Thickness(271, 162, 0, 0);
                this.cbo1Eje3.Margin = new Thickness(29, 87, 0, 0);
                this.cbo2Eje3.Margin = new Thickness(29, 107, 0, 0);
                this.cbo3Eje3.Margin = new Thickness(29, 142, 0, 0);
                this.cbo4Eje3.Margin = new Thickness(29, 162, 0, 0);
                this.cbo2Eje1.Visibility = System.Windows.Visibility.Visible;
                this.cbo1Eje1.Visibility = System.Windows.Visibility.Visible;
                this.cbo4Eje4.Visibility = System.Windows.Visibility.Collapsed;
                this.cbo3Eje4.Visibility = System.Windows.Visibility.Collapsed;
                this.cbo2Eje4.Visibility = System.Windows.Visibility.Collapsed;
                this.cbo1Eje4.Visibility = System.Windows.Visibility.Collapsed;
            }
            // A new record (Id 0) takes its company and branch from the combos, falling back to
            // the connection data when a combo is 0. It also fills Empresa and Sucursal on the
            // entity if they are missing. From here on entity.Sucursal and entity.Empresa are
            // dereferenced directly.
            int idEmpresa = entity.Empresa != null ? entity.Empresa.Id : cboEmpresas.SelectedId;
            int idSucursal = entity.Sucursal != null ? entity.Sucursal.Id : cboSucursales.SelectedId;
            if (entity.Id == 0)
            {
                idEmpresa = cboEmpresas.SelectedId == 0 ? PaginaPrincipal.DatosConexion.idEmpresa : cboEmpresas.SelectedId;
                idSucursal = cboSucursales.SelectedId == 0 ? PaginaPrincipal.DatosConexion.idSucursal : cboSucursales.SelectedId;
                if (((SuperADMINISTRADOR.UI.Core.Vehiculo)ctrlAP.Entidad).Empresa == null)
                    ((SuperADMINISTRADOR.UI.Core.Vehiculo)ctrlAP.Entidad).Empresa = new EmpresaDTO() { Id = idEmpresa };
                if (((SuperADMINISTRADOR.UI.Core.Vehiculo)ctrlAP.Entidad).Sucursal == null)
                    ((SuperADMINISTRADOR.UI.Core.Vehiculo)ctrlAP.Entidad).Sucursal = new SucursalDTO() { Id = idSucursal };
            }
            // When the entity's branch differs from the combo, the company and branch are set and
            // drivers, helpers and the key list are reloaded. Binding waits until the key list has
            // reloaded. Otherwise the entity is bound at once.
            if (cboSucursales.SelectedId != entity.Sucursal.Id)
            {
                this.cboEmpresas.SelectedId = entity.Empresa.Id;
                this.cboSucursales.Recargar("entidad.Empresa.Id = " + entity.Empresa.Id, (s, a) =>
                {
                    this.cboSucursales.SelectedId = entity.Sucursal.Id;
                    cboChofer.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (aa, ss) =>
                    {

                    }, null);

                    cboAyudante.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (aa, ss) =>
                    {

                    }, null, "0");
                    cboClave.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", entity.Empresa.Id, entity.Sucursal.Id), (ss, aa) =>
                    {
                        ResultadoBusqueda(entity);
                    },null, "0");
                }, null, "0");
            }
            else
            {
                ResultadoBusqueda(entity);
            }
        }

        /// <summary>
        /// Binds the vehicle and feeds the grids. Saved vehicles take the grids from the entity
        /// lists, with a single blank scheduled-service row when there are none. That blank row has
        /// no TipoServicio, which the save and the Nuevo handler filter out.
        /// </summary>
        private void ResultadoBusqueda(SuperADMINISTRADOR.UI.Core.Vehiculo entity)
        {
            LayoutRoot_Fuente.DataContext = entity;
            if (entity.Id > 0)
            {
                gridDetalle.FuenteDatos = entity.LogCombustible;
                gridProgramaServicios.FuenteDatos = entity.ServiciosProgramados;
                gridServiciosRealizados.FuenteDatos = entity.ServiciosRealizados;
                if (entity.ServiciosProgramados == null)
                {
                    gridProgramaServicios.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaServicioProgramadoDetalle() { new SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle() };
                }
                else if (entity.ServiciosProgramados.Count == 0)
                {
                    gridProgramaServicios.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaServicioProgramadoDetalle() { new SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle() };
                }
                // After 2000 ms the photo loads from the server's VehiculosImagenes folder as
                // "{Id}.jpg", the same file name SubirImagen sends.
                Int32 mil = 2000;
                Tools.TimerUnaSolaVez(mil, (ss, aa) =>
                {
                    Uri ds = new Uri(VelleLio.Silverlight.Base.Tools.ServerUri() + "VehiculosImagenes/" + entity.Id + ".jpg");
                    imgVehiculo.Source = new System.Windows.Media.Imaging.BitmapImage(ds);
                });
            }
            else
            {
                // A new record gets an empty fuel list, one blank scheduled row and no image.
                gridDetalle.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaLogCombustibleVehiculoDetalle();
                gridProgramaServicios.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaServicioProgramadoDetalle() { new SuperADMINISTRADOR.UI.Core.ServicioProgramadoDetalle() };
                imgVehiculo.Source = null;
            }
            // Totals are refreshed, and the key text is written last so it shows the bound
            // entity's Clave.
            ColocarTotales();
            this.cboClave.Text = entity.Clave.ToString();
        }

        private void OcultarMenu()
        {
            if (_contextMenu != null)
                _contextMenu.Mostrar(false);
        }

        /// <summary>
        /// Resets tab headers and labels, then appends counts and totals from the three grid lists.
        /// Costs use the "#,##0.00" format. The scheduled count includes any blank placeholder row.
        /// </summary>
        private void ColocarTotales()
        {
            SuperADMINISTRADOR.UI.Core.ListaLogCombustibleVehiculoDetalle rrr = gridDetalle.ObtenerListaDatos();
            SuperADMINISTRADOR.UI.Core.ListaServicioProgramadoDetalle revicenr = gridProgramaServicios.ObtenerListaDatos();
            SuperADMINISTRADOR.UI.Core.ListaServicioVehiculoRealizado revicencr = gridServiciosRealizados.ObtenerListaDatos();
            tabCombustibles.Header = "Historial de combustible";
            tabProgramasServicio.Header = "Servicios programados";
            tabServicios.Header = "Servicios realizados";
            lblCostoServicios.Text = "Total costo: " + "0.00";
            if (revicenr != null)
            {
                if (revicenr.Count > 0)
                    tabProgramasServicio.Header = "Servicios programados" + " (" + revicenr.Count + ")";
            }
            if (revicencr != null)
            {
                if (revicencr.Count > 0)
                {
                    tabServicios.Header = "Servicios realizados" + " (" + revicencr.Count + ")";
                    lblCostoServicios.Text = "Total costo: " + revicencr.Sum(P => P.Costo).ToString("#,##0.00");
                }
            }
            if (rrr != null)
            {
                lblCosto.Text = "Total costo: " + rrr.Sum(P => P.Costo).ToString("#,##0.00");
                // Average efficiency divides the sum of Rendimiento by the number of rows with
                // Rendimiento above 0, so zero rows add nothing to either part. Example: 12.5, 0
                // and 15.5 give 28 / 2 = 14.00.
                decimal sumaD = rrr.Sum(P => P.Rendimiento);
                decimal sumaN = rrr.Where(P => P.Rendimiento > new decimal(0)).Count();
                if (sumaN > new decimal(0))
                {
                    lblEficiencia.Text = "Rendimiento promedio: " + (sumaD / sumaN).ToString("#,##0.00");
                }
                else
                {
                    lblEficiencia.Text = "Rendimiento promedio: " + "0.00";
                }
                if (rrr.Count > 0)
                    tabCombustibles.Header = "Historial de combustible" + " (" + rrr.Count + ")";
            }
            else
            {
                lblEficiencia.Text = "Rendimiento promedio: " + "0.00";
                lblCosto.Text = "Total costo: " + "0.00";
            }
        }

        /// <summary>
        /// Opens a write stream to Ventas/SubirImagenVehiculo with nombreArchivo={id}.jpg as the
        /// query. When the stream is ready, the picked JPG is copied in and both streams are
        /// closed, which completes the request. _imagen is then cleared and the busy indicator
        /// turned off.
        /// </summary>
        private void SubirImagen(int idVehiculo)
        {
            busy_vehiculo.IsBusy = true;

            UriBuilder fileUrl = new UriBuilder(Tools.ServerUri() + "Ventas/SubirImagenVehiculo");
            fileUrl.Query = "nombreArchivo=" + idVehiculo + ".jpg";

            WebClient req = new WebClient();
            req.OpenWriteCompleted += (sender, e) =>
            {
                PushData(_imagen, e.Result);
                e.Result.Close();
                _imagen.Close();
                _imagen = null;
                busy_vehiculo.IsBusy = false;
            };
            req.OpenWriteAsync(fileUrl.Uri);
        }

        /// <summary>
        /// Rewinds the input so the whole file is sent even if it was read before. It then copies
        /// in 4096-byte chunks until Read returns 0. For example, a 10,000-byte file goes as 4096,
        /// 4096 and 1808.
        /// </summary>
        private void PushData(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096];
            input.Position = 0;
            int bytesRead;

            while ((bytesRead = input.Read(buffer, 0, buffer.Length))
              != 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        /// <summary>
        /// Configures ctrlAP with the busy indicator and the entity and list types. It names the
        /// focus control, the key control and property, and the company and branch combos as
        /// SubClaves. It also hooks generic search, next-key focus, search results and the pre-save
        /// step. ControlValidarDuplicado is set to an empty string.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_vehiculo;
            ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.Vehiculo);
            ctrlAP.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaVehiculo);
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Entregas y Flotillas - Vehículos");
            };
            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
                {
                    txtNombre.Focus();
                };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.AntesGrabarEntidad += new System.EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.ControlValidarDuplicado = "";
        }

        /// <summary>
        /// Requests Ventas/ObtenerListaCelulares and deserializes the reply into a local
        /// ListaConsultaGenerica. It then calls cb with a null sender and empty EventArgs, so the
        /// callback only signals that the request finished.
        /// </summary>
        private void CargarCelulares(EventHandler cb)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerListaCelulares",
                AjaxResponse = (s, a) =>
                {
                    VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica lconsulta = (VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica), a.Result);
                    cb(null, new EventArgs());
                }
            }.Request();
        }

        private void fiels_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void tabPadre_SelectionChanged_1(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }

        private void comboText11_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void etiqueta4_Hipervinculo_onClick(object sender, System.EventArgs e)
        {

        }

        #region LLANTAS

        /// <summary>
        /// Opens the generic tyre catalog bound to cboLlantas, sorted by Clave. Each ColumnaGrid
        /// maps a header to a Llanta property. Clave is the only unique column: a 3-digit integer.
        /// </summary>
        private void cboLlantas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico cat = new ctrlCatalogoGenerico(cboLlantas)
            {
                Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuClientesDeudores.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Llanta (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 774,
                EtiquetaClave = "Llanta",
                EtiquetaTotales = "Llantas",
                TituloReporte = "Llantas",
                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.Llanta),
                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaLlanta),
                Columnas =
                    new ListaColumnaGrid(){
                    new ColumnaGrid(){ 
                        Unico = true,
                        TipoEditor = enumTipoEditor.Texto,
                        Encabezado = "Clave",
                        EsObligatorio = false,
                        Longitud = 3,
                        TipoDato = enumTipoDato.NumeroEntero,
                        PropiedadMapeo = "Clave"
                    },
                    new ColumnaGrid(){ 
                        Unico = false,
                        TipoEditor = enumTipoEditor.Texto,
                        Encabezado = "Marca",
                        EsObligatorio = false,
                        Longitud = 50,
                        TipoDato = enumTipoDato.Alfabetico,
                        Width=250,
                        PropiedadMapeo = "Nombre"
                    },
                    new ColumnaGrid(){
                        Unico = false,
                        TipoEditor = enumTipoEditor.Texto,
                        Encabezado = "Medida",
                        EsObligatorio = false,
                        Longitud = 30,
                        TipoDato = enumTipoDato.Alfabetico,
                        Width = 70,
                        PropiedadMapeo = "Medida"
                    },
                    new ColumnaGrid(){ 
                        Unico = false,
                        TipoEditor = enumTipoEditor.Texto,
                        Encabezado = "Odometro Inicial",
                        EsObligatorio = false,
                        Longitud = 20,
                        TipoDato = enumTipoDato.AlfabeticoNumerico,
                        Width=100,
                        PropiedadMapeo = "OdometroInicial"
                    },
                    new ColumnaGrid(){ 
                        Unico = false,
                        TipoEditor = enumTipoEditor.Texto,
                        Encabezado = "Recorrido",
                        EsObligatorio = false,
                        Longitud = 20,
                        TipoDato = enumTipoDato.AlfabeticoNumerico,
                        Width=100,
                        PropiedadMapeo = "Recorrido"
                    },
                    new ColumnaGrid(){ 
                        Unico = false,
                        TipoEditor = enumTipoEditor.Texto,
                        Encabezado = "Milimetros",
                        EsObligatorio = false,
                        Longitud = 20,
                        TipoDato = enumTipoDato.AlfabeticoNumerico,
                        Width=100,
                        PropiedadMapeo = "Milimetros"
                    },
                    new ColumnaGrid(){ 
                        Unico = false,
                        TipoEditor = enumTipoEditor.Texto,
                        Encabezado = "Costo",
                        EsObligatorio = false,
                        Longitud = 20,
                        TipoDato = enumTipoDato.AlfabeticoNumerico,
                        Width=100,
                        PropiedadMapeo = "Costo"
                    },
                    new ColumnaGrid(){ 
                        Unico = false,
                        TipoEditor = enumTipoEditor.Logico,
                        Encabezado = "Renovacion",
                        EsObligatorio = false,
                        Longitud = 20,
                        TipoDato = enumTipoDato.AlfabeticoNumerico,
                        Width=100,
                        PropiedadMapeo = "Renovacion"
                    },
                    new ColumnaGrid(){ 
                        Unico = false,
                        TipoEditor = enumTipoEditor.Texto,
                        Encabezado = "CostoRenovacion",
                        EsObligatorio = false,
                        Longitud = 20,
                        TipoDato = enumTipoDato.AlfabeticoNumerico,
                        Width=100,
                        PropiedadMapeo = "CostoRenovacion"
                    },
                    new ColumnaGrid(){ 
                        Unico = false,
                        TipoEditor = enumTipoEditor.Fecha,
                        Encabezado = "Fecha",
                        EsObligatorio = false,
                        Longitud = 20,
                        TipoDato = enumTipoDato.AlfabeticoNumerico,
                        Width=100,
                        PropiedadMapeo = "Fecha"
                    }
                }
            };
            // Closing the catalog, however it closes, reloads the tyre position combos.
            cat.Closed += new System.EventHandler(cat_Closed);
            cat.Show();
        }

        /// <summary>
        /// Reloads every position combo with an empty filter so added, renamed or deleted tyres
        /// show up in all of them.
        /// </summary>
        void cat_Closed(object sender, System.EventArgs e)
        {
            this.cbo1Eje1.Recargar("");
            this.cbo2Eje1.Recargar("");
            cbo1Eje2.Recargar("");
            cbo2Eje2.Recargar("");
            cbo3Eje2.Recargar("");
            cbo4Eje2.Recargar("");
            cbo1Eje3.Recargar("");
            cbo2Eje3.Recargar("");
            cbo3Eje3.Recargar("");
            cbo4Eje3.Recargar("");
            cbo1Eje4.Recargar("");
            cbo2Eje4.Recargar("");
            cbo3Eje4.Recargar("");
            cbo4Eje4.Recargar("");
        }
        #endregion
    }
}
