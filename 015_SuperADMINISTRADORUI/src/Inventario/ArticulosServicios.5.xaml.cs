/*
 * Checks and prepares an ArticuloServicio record before the adminP control saves it, stopping with
 * an alert whenever a rule fails. It first fixes up the supplier, SAT key and tariff fraction. It
 * then refuses to save on the backup system and, when EsSOLTEDEX is true, without a weight. After
 * that it copies the grid histories into the bound DataContext and fills defaults into the price
 * history. The last checks wait on the line-level control's validity callback, and only that
 * callback calls adminP.EjecutarGrabar, so the save depends on every earlier check passing.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.CajaSoporte;
using ControlesAvanzados = VelleLio.Silverlight.Controls.Avanzados;
using System.Linq;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ArticulosServicios : PaginaBase
    {
        #region Eventos

        /// <summary>
        /// Reads from both adminP.Entidad and the LayoutRoot_Fuente DataContext. Each early return
        /// or failed check leaves the article unsaved, because the save happens only through the
        /// explicit EjecutarGrabar calls further down.
        /// </summary>
        private void adminP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            #region Variables

            Decimal _pesoKilos;

            #endregion

            // The level callback below captures this flag; the kit and conversion checks clear it,
            // which skips the later checks and the save.
            Boolean _procesoValido = true;

            // The supplier is kept only when the box has both text and a value; if either is
            // empty, the entity's supplier is cleared.
            if (string.IsNullOrEmpty(this.txtProveedorAsignado.Text) || string.IsNullOrEmpty(this.txtProveedorAsignado.Valor.ToString()))
            {
                ((ArticuloServicio)this.adminP.Entidad).ProveedorAsignado = null;
            }
            // The SAT product/service key is required. A missing key object and a key whose Clave
            // is null both raise the same alert and stop. When the key is present, the DataContext
            // gets a new c_ClaveProdServ that carries only the Id.
            if (((ArticuloServicio)this.adminP.Entidad).ClaveProductoServicioSAT != null)
            {
                if (((ArticuloServicio)this.adminP.Entidad).ClaveProductoServicioSAT.Clave != null)
                {
                    ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).ClaveProductoServicioSAT = new c_ClaveProdServ() { Id = ((ArticuloServicio)this.adminP.Entidad).ClaveProductoServicioSAT.Id };
                }
                else
                {
                    CajaAlerta.Mostrar("Debe de indicar la Clave SAT.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                    {
                        // Puts focus back on the key box once the user accepts the alert.
                        this.txtClaveProductoServicioSAT.Foco(0);
                    });
                    return;
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe de indicar la Clave SAT.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                {
                    this.txtClaveProductoServicioSAT.Foco(0);
                });
                return;
            }
            // The tariff fraction is optional; when it is set, it is replaced by a new instance
            // that holds only its Id, in the same way as the SAT key.
            if (((ArticuloServicio)this.adminP.Entidad).FraccionArancelaria != null)
            {
                ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).FraccionArancelaria = new FraccionArancelaria() { Id = ((ArticuloServicio)this.adminP.Entidad).FraccionArancelaria.Id };
            }

            // This check runs after the SAT key and tariff fraction have been reassigned on the
            // DataContext, so those changes remain even when the backup-system alert stops the
            // save.
            if (PaginaPrincipal.PermisosUsuario.EsSistemaDeRespaldo)
            {
                CajaAlerta.Mostrar("No se puede grabar/actualizar un Artículo en el sistema de respaldo, solo puede actualizar datos.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { });
                return;
            }

            // The weight is required only when EsSOLTEDEX returns true.
            if (this.EsSOLTEDEX())
            {
                // Empty text counts as zero, so an empty box and a typed 0 both raise the weight
                // alert.
                _pesoKilos = string.IsNullOrEmpty(this.txtPesoEnKilos.Text) ? 0 : decimal.Parse(this.txtPesoEnKilos.Text);

                if (_pesoKilos == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar el peso en Kilos.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                    {
                        // Selects the catalog tab before focusing, so the weight box is on screen
                        // when it gets focus.
                        this.tabCatalogos.IsSelected = true;
                        this.txtPesoEnKilos.Foco(150);
                    });
                    return;
                }
            }

            // When ValidarCambiosIds returns false, the handler ends here with no message from
            // this code and no save.
            if (this.ValidarCambiosIds())
            {
                ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricoPresupuestos = this.presupuesto1.ListaPresupuesto;
                ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta = this.gridPrecios.ObtenerListaDatos();
                ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosOferta = this.gridOfertas.ObtenerListaDatos();
                // Kit components are copied only for kit products; otherwise ArticuloKit is set to
                // null, so rows left in the components grid are not stored on a non-kit article.
                if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).EsProductoKit)
                {
                    ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).ArticuloKit = this.gridComponentes.ObtenerListaDatos();
                }
                else
                {
                    ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).ArticuloKit = null;
                }

                // A selected id of 0 clears the special purchase-suggestion list on the article.
                if (this.cmbListaEspecialCompraSugerida.SelectedId == 0)
                {
                    ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).ArticuloListaEspecialCS = null;
                }

                // With an empty price history and no price-list handling, the user is asked for a
                // sale price, and this branch never calls EjecutarGrabar. The history is still
                // seeded: Count is below 1 here, so the entry added below always makes the
                // single-entry branch run.
                if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta.Count < 1 && !((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).ManejaListaPrecio)
                {
                    CajaAlerta.Mostrar("Debe de indicar un precio de Venta en el Historico", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        this.tabCatalogos.IsSelected = true;
                        this.gridPrecios.Foco(150);
                    });
                    if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta.Count == 0)
                    {
                        ArticuloHistoricoPrecioVenta juanita = new ArticuloHistoricoPrecioVenta();
                        ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta.Add(juanita);
                    }

                    if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta.Count == 1)
                    {
                        // resultado is read and not used afterward.
                        var resultado = ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta[0].Desde;
                        // A seeded entry dated in year 1900 gets today's date. Only exactly 1900
                        // matches here, while the branch further down resets any year up to 1900.
                        if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta[0].Desde.Year == 1900)
                        {
                            ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta[0].Desde = DateTime.Now;
                        }
                        // An Impuesto with Id 0 is replaced by one with Id 1; a null Impuesto is
                        // left unchanged.
                        if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta[0].Impuesto != null && ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta[0].Impuesto.Id == 0)
                        {
                            ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta[0].Impuesto = new SuperADMINISTRADOR.UI.Core.ArticuloImpuestoAplicable() { Id = 1 };
                        }

                    }
                    else if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta.Count > 1)
                    {
                        // With several entries, only the Impuesto default is applied; the Desde
                        // dates are left as they are.
                        foreach (ArticuloHistoricoPrecioVenta listHistorico in ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta)
                        {
                            if (listHistorico.Impuesto != null && listHistorico.Impuesto.Id == 0)
                            {
                                listHistorico.Impuesto = new SuperADMINISTRADOR.UI.Core.ArticuloImpuestoAplicable() { Id = 1 };
                            }
                        }
                    }


                }
                else
                {
                    // This is the same seeding as the branch above, but on this path the save can
                    // go ahead. For example, an empty history gets one new entry, whose Desde is
                    // then set to now if its year is 1900 or earlier.
                    if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta.Count == 0)
                    {
                        SuperADMINISTRADOR.UI.Core.ArticuloHistoricoPrecioVenta rapidHistorico = new SuperADMINISTRADOR.UI.Core.ArticuloHistoricoPrecioVenta();
                        ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta.Add(rapidHistorico);
                    }

                    if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta.Count == 1)
                    {
                        var resultado = ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta[0].Desde;
                        if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta[0].Desde.Year <= 1900)
                        {
                            ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta[0].Desde = DateTime.Now;
                        }
                        if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta[0].Impuesto != null && ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta[0].Impuesto.Id == 0)
                        {
                            ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta[0].Impuesto = new SuperADMINISTRADOR.UI.Core.ArticuloImpuestoAplicable() { Id = 1 };
                        }
                    }
                    else if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta.Count > 1)
                    {
                        // With several entries, each Impuesto with Id 0 becomes Id 1, for example
                        // a history of three rows where only the second has Id 0 changes just that
                        // row.
                        foreach (ArticuloHistoricoPrecioVenta listHistorico in ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta)
                        {
                            if (listHistorico.Impuesto != null && listHistorico.Impuesto.Id == 0)
                            {
                                listHistorico.Impuesto = new SuperADMINISTRADOR.UI.Core.ArticuloImpuestoAplicable() { Id = 1 };
                            }
                        }
                    }


                    // EsSeleccionValida fills cboInvalido through its out parameter, and the
                    // invalid-level alert focuses it.
                    ControlesAvanzados.ComboText cboInvalido = null;
                    Boolean esNivelValido = false;

                    // Validity comes back through the callback's sender, converted to a Boolean; a
                    // null sender leaves it false. Every remaining check and the save run inside
                    // this callback.
                    controlNivel.EsSeleccionValida(out cboInvalido, null, delegate(object se, EventArgs ar)
                    {

                        if (se != null)
                        {
                            esNivelValido = Convert.ToBoolean(se);
                        }

                        if (esNivelValido)
                        {

                            // Creates the line if it is missing, then sets its Id through a cast
                            // to Nivel from the deepest selected level.
                            if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).Linea == null)
                            {
                                ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).Linea = new Linea();
                            }

                            ((Nivel)((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).Linea).Id = this.controlNivel.ObtenerIdSeleccionado(true);


                            // Null names become empty so Replace cannot fail on them. Each "&"
                            // becomes the literal text ampersamm, so "Tornillo & Tuerca" is stored
                            // as "Tornillo ampersamm Tuerca". NombreCorto gets the same treatment
                            // below.
                            if (string.IsNullOrEmpty(((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).Nombre))
                            {
                                ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).Nombre = string.Empty;
                            }
                            ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).Nombre = ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).Nombre.Replace("&", "ampersamm");

                            if (string.IsNullOrEmpty(((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).NombreCorto))
                            {
                                ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).NombreCorto = string.Empty;
                            }
                            ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).NombreCorto = ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).NombreCorto.Replace("&", "ampersamm");

                            // A kit needs more than one row in the components grid: a grid with
                            // one row fails this check, while two rows pass.
                            if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).EsProductoKit && this.gridComponentes.FuenteDatos.Cast<ArticuloKIT>().ToList().Count <= 1)
                            {
                                _procesoValido = false;
                                CajaAlerta.Mostrar("Debe de indicar al menos un componente del Producto Kit", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                                {
                                    this.tabProducto.IsSelected = true;
                                    this.gridComponentes.Foco(150);
                                });
                            }

                            // The conversion check runs only if the kit check left the process
                            // valid, so at most one of these two alerts appears.
                            if (((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).ActivarConversiones)
                            {
                                if (_procesoValido)
                                {
                                    // At least one conversion unit must be set and the four values
                                    // must not sum to zero. For example, Conversion1 set with
                                    // values 5, 0, 0, 0 passes. All-zero values fail even with a
                                    // unit set, and so do values 3 and -3, because their sum is 0.
                                    Boolean existeValoresConversion = ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).Conversion1 != null || ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).Conversion2 != null || ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).Conversion3 != null || ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).Conversion4 != null;
                                    Decimal sumaValoresConversion = ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).ValorConversion1 + ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).ValorConversion2 + ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).ValorConversion3 + ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).ValorConversion4;

                                    if (!existeValoresConversion || sumaValoresConversion == 0)
                                    {
                                        _procesoValido = false;
                                        CajaAlerta.Mostrar("Debe de indicar al menos una Conversión", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                                        {
                                            this.tabDiversos.IsSelected = true;
                                            this.txtValorConversion1.Foco(300);
                                        });
                                    }
                                }
                            }


                            // Stores the id of the first-level combo as the article's top-level
                            // line.
                            if (_procesoValido)
                            {
                                ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).IdLineaPrimerNivel = this.controlNivel.ObtenerControlPorNivel(1).SelectedId;

                                // The question appears only for a new article (Id 0) and only when
                                // the page flag is set. Both answers save; they differ only in
                                // GrabarEnTodasLasSucursales.
                                if (this._preguntarDardeAltaArticuloNuevoEntodaslasSucursales && ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).Id == 0)
                                {
                                    CajaAlerta.Mostrar("Desea dar de alta el Articulo en todas las sucursales", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.SiNo, (sendi, argis) =>
                                    {
                                        // The dialog's answer arrives as the sender and is
                                        // compared with the text "Si"; any other value counts as
                                        // no.
                                        if (sendi.ToString() == "Si")
                                        {
                                            ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).GrabarEnTodasLasSucursales = true;
                                            this.adminP.EjecutarGrabar();
                                        }
                                        else
                                        {
                                            ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).GrabarEnTodasLasSucursales = false;
                                            this.adminP.EjecutarGrabar();
                                        }
                                    }, "Alta de Artículos en multiples sucursales");

                                }
                                else
                                {
                                    ((ArticuloServicio)this.LayoutRoot_Fuente.DataContext).GrabarEnTodasLasSucursales = false;
                                    // Existing articles, and new ones when the flag is off, are
                                    // saved for the current branch only.
                                    this.adminP.EjecutarGrabar();
                                }

                            }
                        }
                        else
                        {
                            // Reached when the level control reports an invalid selection. The
                            // alert switches to the general tab and focuses the combo that
                            // EsSeleccionValida returned.
                            CajaAlerta.Mostrar("Si la Linea tiene niveles inferiores, debe de indicar todos los niveles", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                            {
                                this.tabGenerales.IsSelected = true;
                                cboInvalido.Foco(0);
                            });
                        }
                    });
                }
            }
        }


        #endregion
    }
}
