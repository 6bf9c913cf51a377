/*
 * Window for capturing or maintaining a salesperson's bonus budget for one year and month, made of
 * detail rows of product line and unit. The constructor keeps a clone of any bono passed in, fixes
 * the user whose bonuses are read, and wires the combo, grid and button handlers. On Loaded the
 * year and month combos are filled from the service first. Then either the bonus for the current
 * period is fetched or the passed bono is shown. ObtenerBono and AsignarBono share `_bono`: the
 * first replaces it with the service result, and the second binds it, fills the grid and sets the
 * status label and buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.OtrasComisiones
{
    public partial class MantenimientoBonosVendedoresDetalle
    {
        #region Eventos
        /// <summary>
        /// Raised with a null sender right before the window closes, both after a confirmed save
        /// and on cancel, but not after authorizing.
        /// </summary>
        public event EventHandler CerroPantalla;
        #endregion

        #region Miembros
        /// <summary>
        /// The bonus currently on screen; replaced on every ObtenerBono result, and its Detalle is
        /// overwritten from the grid when saving.
        /// </summary>
        private BonoVendedor _bono;
        private Home.Principal _principal;
        /// <summary>
        /// User whose years and bonuses are queried: the passed bono's owner, otherwise the
        /// connected user.
        /// </summary>
        private int _idUsuario;
        /// <summary>
        /// True only when a bono was passed in; it makes the grid read-only and lets AsignarBono
        /// toggle the authorize button.
        /// </summary>
        private bool _esMantenimiento;
        #endregion

        #region Construtores
        public MantenimientoBonosVendedoresDetalle(Home.Principal principal,BonoVendedor bono=null)
        {
            InitializeComponent();


            Loaded += MantenimientoBonosVendedoresDetalle_Loaded;
            btnAutorizar.Visibility = Visibility.Collapsed;

            if (bono != null)
            {
                // The clone keeps edits in this window off the caller's object; the authorize
                // button appears only for an unauthorized bono.
                _bono = VelleLio.Silverlight.Base.Tools.Clonar(bono); btnAutorizar.Visibility = _bono.Autorizado ? Visibility.Collapsed : Visibility.Visible; _esMantenimiento = true;
            }

            _principal = principal;
            _idUsuario = _bono != null ? _bono.Usuario.Id : _principal.DatosConexion.idUsuario;

            Titulo = bono==null? _principal.DatosConexion.NombreUsuarioActual: bono.Usuario.Nombre;

            // An id of 0 means the typed text matches no listed year, so the text is parsed, added
            // as a new item and selected; typing "2030" adds and selects 2030.
            cboAnio.ElementoSeleccionado += (s, a) =>
            {
                if (cboAnio.SelectedId == 0)
                {
                    var anio = DateTime.Now.Year;
                    int.TryParse(cboAnio.Text, out anio);

                    AgregarItemCombo(cboAnio, anio, anio.ToString());
                    cboAnio.SelectedId = anio;
                }
            };

            // Every month selection reloads the bonus for the year text and the chosen month,
            // replacing whatever was on screen.
            cboMes.ElementoSeleccionado += (s, a) =>
            {
                var anio = DateTime.Now.Year;
                int.TryParse(cboAnio.Text, out anio);

                ObtenerBono(anio, cboMes.SelectedId, null);
            };

            gridLineas.TipoEntidadCaptura = typeof(BonoVendedorDetalle);
            gridLineas.TipoEntidadCapturaLista = typeof(ListaBonoVendedorDetalle);
            // On each edit start, column 0 is limited to first-level lines and column 2, the unit
            // combo, becomes mandatory and the last editor of the row.
            gridLineas.InicioEdicion += (s, a) =>
            {
                var nivel = (ctrlNivel)gridLineas.ObtenerControlColumna(0); nivel.EsObligatorio = true;nivel.CapturarUltimoNivel=false; nivel.CapturarSoloPrimerNivel = true;
                var cbo = (ComboText)gridLineas.ObtenerControlColumna(2); cbo.EsObligatorio = true; cbo.EsUltimoControlEditor = true;
            };
            gridLineas.FinEdicionCelda += (s, a) =>
            {
                // The sender is an object array whose second element is the edited column index.
                var col = Convert.ToInt32(((object[])s)[1]);

                if (col == 0)
                {
                    var nivel = (ctrlNivel)gridLineas.ObtenerControlColumna(col);
                    if (nivel.SelectedItem != null)
                    {
                        var entidad = (BonoVendedorDetalle)gridLineas.ItemSeleccionado;
                        // Builds the row's Linea from the selected level item, mapping its Extra
                        // value to LineaImpresion.
                        entidad.Linea = new Linea { Id = ((dynamic)nivel.SelectedItem).Id, LineaImpresion = ((dynamic)nivel.SelectedItem).Extra, Nombre = ((dynamic)nivel.SelectedItem).Nombre };
                    }
                }

                if(col==2)
                {
                    var cbo = (ComboText)gridLineas.ObtenerControlColumna(2);
                    var entidad = (BonoVendedorDetalle)gridLineas.ItemSeleccionado;
                    // The unit is rebuilt from the combo's selected id and the selected item's
                    // Nombre.
                    entidad.Unidad = new BonoVendedorUnidad { Id=cbo.SelectedId, Nombre=((dynamic)cbo.SelectedItem).Nombre };
                }

            };

            // In maintenance mode the grid is read-only and offers no blank trailing row.
            gridLineas.EsEditor = !_esMantenimiento; gridLineas.ProponerUltimoRenglon = !_esMantenimiento;
            gridLineas.FuenteDatos = new ListaBonoVendedorDetalle();

            btnGuardar.Boton_Click += (s, a) =>
            {
                // Copies the grid rows back into the bono so the saved detail is what the user
                // edited, not the clone made in AsignarBono.
                _bono.Detalle = gridLineas.ObtenerListaDatos();

                ServiciosBonoVendedor.GuardarBonoVendedor(_bono, (ss, aa) =>
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Se Guardo el Presupuesto", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (rs, ra) =>
                    {
                        if(CerroPantalla!=null)
                            CerroPantalla(null,new EventArgs());

                        // The window closes only after the confirmation alert is accepted.
                        this.Close();
                    });
                });
            };

            btnAutorizar.Boton_Click += (s, a) =>
            {
                ServiciosBonoVendedor.AutorizarBonoVendedor(_bono.Id, (ss, aa) =>
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Se Autorizo el Presupuesto", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (rs, ra) =>
                    {
                        // After authorizing, the period is reread so the status label and buttons
                        // show the new authorized state; nothing else runs afterward.
                        ObtenerBono(cboAnio.SelectedId, cboMes.SelectedId, (so, ao) =>
                        {

                        });
                    });
                });
            };

            btnCancelar.Boton_Click += (s, a) =>
            {
                if (CerroPantalla != null)
                    CerroPantalla(null, new EventArgs());

                this.Close();
            };

            // Year and month can be changed only when no bono was passed in.
            cboAnio.IsEnabled= bono == null;
            cboMes.IsEnabled= bono == null;
            lblMensajeNuevo.Visibility = Visibility.Collapsed;

            TieneBotonSalir = false;
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Selections are made inside the CargarCombos callback because the combos have no items
        /// until the service answers.
        /// </summary>
        void MantenimientoBonosVendedoresDetalle_Loaded(object sender, RoutedEventArgs e)
        {
            CargarCombos((s, a) =>
            {
                if(_bono==null)
                {
                    // A new capture starts at today's year and month, for example month 3 for
                    // March, then loads that period from the service.
                    cboAnio.SelectedId = DateTime.Now.Year;
                    cboMes.SelectedId = DateTime.Now.Month;
                    ObtenerBono(cboAnio.SelectedId, cboMes.SelectedId, (so, ao) =>
                    {

                    });
                }
                else
                {
                    // An existing bono is shown as passed, with no service call.
                    AsignarBono(_bono);
                    cboAnio.SelectedId = _bono.Anio;
                    cboMes.SelectedId = _bono.Mes;
                    LayoutRoot_Fuente.DataContext = _bono;
                }
            });
        }

        #endregion

        #region Metodos
        /// <summary>
        /// Years come from the service for `_idUsuario`, while months are always 1 to 12 with
        /// Spanish names; the callback runs only after both are filled.
        /// </summary>
        void CargarCombos(EventHandler callback = null)
        {
            ServiciosBonoVendedor.ObtenerAnios(_idUsuario, (s, a) =>
            {
                var anios = (List<int>)s;

                foreach (var item in anios)
                {
                    AgregarItemCombo(cboAnio, item, item.ToString());
                }

                AgregarItemCombo(cboMes, 1, "Enero");
                AgregarItemCombo(cboMes, 2, "Febrero");
                AgregarItemCombo(cboMes, 3, "Marzo");
                AgregarItemCombo(cboMes, 4, "Abril");
                AgregarItemCombo(cboMes, 5, "Mayo");
                AgregarItemCombo(cboMes, 6, "Junio");
                AgregarItemCombo(cboMes, 7, "Julio");
                AgregarItemCombo(cboMes, 8, "Agosto");
                AgregarItemCombo(cboMes, 9, "Septiembre");
                AgregarItemCombo(cboMes, 10, "Octubre");
                AgregarItemCombo(cboMes, 11, "Noviembre");
                AgregarItemCombo(cboMes, 12, "Diciembre");

                if (callback != null)
                    callback(null, new EventArgs());
            });
        }

        void ObtenerBono(int anio, int mes, EventHandler callback = null)
        {
            ServiciosBonoVendedor.ObtenerBonoVendedor(anio, mes, _idUsuario, (ss, aa) =>
            {
                // Only the first bono in the returned list is used, and it becomes the shared
                // `_bono`.
                _bono = ((ListaBonoVendedor)ss)[0];

                AsignarBono(_bono);

                if (callback != null)
                    callback(_bono, new EventArgs());
            });
        }

        /// <summary>
        /// Binds the bono to the form and sets which actions are available from its Id and
        /// Autorizado values.
        /// </summary>
        void AsignarBono(BonoVendedor bono)
        {
            _bono = bono;
            cboAnio.SelectedId = bono.Anio;
            cboMes.SelectedId = bono.Mes;
            LayoutRoot_Fuente.DataContext = bono;

            // The grid gets a copy of the detail, so grid edits reach the bono only when saving
            // copies them back.
            var detalle = VelleLio.Silverlight.Base.Tools.Clonar(bono.Detalle);

            // Id 0 marks a bonus not yet stored, so it is labelled new and can be saved.
            if (_bono.Id == 0)
            {
                lblMensajeText.Text = " Nuevo ";
                btnGuardar.Visibility = Visibility.Visible;
            }
            else
            {
                // A stored bonus can still be saved only while unauthorized, and the authorize
                // button is changed only in maintenance mode.
                lblMensajeText.Text = _bono.Autorizado ? " Autorizado " : " No Autorizado ";
                if (_esMantenimiento)
                {
                    btnAutorizar.Visibility = _bono.Autorizado ? Visibility.Collapsed : Visibility.Visible;
                }
                btnGuardar.Visibility = _bono.Autorizado?Visibility.Collapsed:Visibility.Visible;
            }

            lblMensajeNuevo.Visibility = Visibility.Visible;

            gridLineas.FuenteDatos = detalle;
        }

        /// <summary>
        /// Creates the combo's item list on first use and shows each item as its id padded to two
        /// digits plus the name: id 3 "Marzo" becomes "03 Marzo", and year 2024 becomes "2024
        /// 2024".
        /// </summary>
        void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();

            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
                {
                    Id=id,
                    Clave= id.ToString(),
                    ClaveNumero=id,
                    ClaveNombre = string.Format("{0} {1}", id.ToString("0#"), nombre),
                    Nombre =nombre
                });
        }
        #endregion
    }
}
