using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using Lite.Library;
using Lite.Library.Core;
namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class CapturaMetasMensualesProduccion :PaginaBase {
        public CapturaMetasMensualesProduccion() {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(ProduccionMetaPronosticoAnual_Loaded);
            this.ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            this.ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler(delegate (object s, EventArgs a) {
                //mostrar la busqueda generica de entidad
                SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica(sender: (AdministradorPersistencia)s, _catalogo: "AsignaciónPresupuestoSucursal");
			}
			);
            this.txtAnio.LostFocus += new RoutedEventHandler(txtAnio_LostFocus);
            this.txtEnero.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEnero_CajaTexto_KeyDown);

            this.txtFebrero.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEnero_CajaTexto_KeyDown);

            this.txtMarzo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEnero_CajaTexto_KeyDown);

            this.txtAbril.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEnero_CajaTexto_KeyDown);

            this.txtMayo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEnero_CajaTexto_KeyDown);

            this.txtJunio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEnero_CajaTexto_KeyDown);

            this.txtJulio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEnero_CajaTexto_KeyDown);

            this.txtAgosto.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEnero_CajaTexto_KeyDown);

            this.txtSeptiembre.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEnero_CajaTexto_KeyDown);

            this.txtOctubre.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEnero_CajaTexto_KeyDown);

            this.txtNoviembre.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEnero_CajaTexto_KeyDown);
            
            this.txtDiciembre.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEnero_CajaTexto_KeyDown);
        }

        /// <summary>
        /// One handler serves all twelve month boxes; the name only reflects where it was written
        /// first.
        /// </summary>
        private void txtEnero_CajaTexto_KeyDown(object sender, KeyEventArgs e) {
            //el usuario oprimio enter o flecha abajo
            if (e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Down)) {
                //sumar el total de las metas,
                //cada vez que el usuario avance en las cajas de texto
                this.SumarTotalCapturado();
            }
        }

        private const string NOMBRE_ARCHIVO = "Asignacion_Presupuesto_Sucursal_Temporal.txt";
        private bool _estaGrabando;//si ya se esta grabando la entidad

        //obtener la pagina base
        private PaginaBase PaginaBase {
            get {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        //obtener la barra de botones de la pagina
        private BarraBotones Barra {
            get {
                PaginaBase _pagina = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.txtAnio);
                BarraBotones barra = _pagina.ObtenerBarraBotones();
                return barra;
            }
        }

        private void ProduccionMetaPronosticoAnual_Loaded(object sender, RoutedEventArgs e) {
            this.InicializarAP();
            // An empty year becomes 0; any other non-numeric text makes int.Parse throw.
            int anio = this.txtAnio.Text == "" ? 0 : int.Parse(this.txtAnio.Text);
            // The year argument is not used; the initial search always asks for the current
            // calendar year.
            this.inicializa(anio);
            //validar el cambio de la barra a nuevo
            this.Barra.btnNuevo_onClickNormal += new EventHandler(Barra_btnNuevo_onClickNormal);

            //si tiene pagina la cual sea
            if (this.PaginaBase != null) {
                //procedimiento para obtener la ayuda en html
                string ayudaPagina = "Ayuda02-05Ventas-AsignacionPptoSucursal.htm";
                //actualizar la ayuda de la página
                this.PaginaBase.AyudaPagina = ayudaPagina;
            }
        }

        //la barra de botones hizo clic en el boton nuevo
        private void Barra_btnNuevo_onClickNormal(object sender, EventArgs e) {
            //guardar el año anterior de la página
            string anio = this.txtAnio.Text;
            //si al presionar el botón nuevo se lanza evento
            bool _buscarAutomatico = (bool)sender;

            //consultar el ultimo mes capturado del año
            new AjaxRequest {
                Uri = "Ventas/ObtenerUltimoMesProduccionMetaPronosticoAnual",
                Params = new Dictionary<string, object> { { "anio", this.txtAnio.Text } },
                AjaxResponse = delegate (object ss, UploadStringCompletedEventArgs aa) {
                    //si ya se capturo todo el año
                    if (int.Parse(aa.Result) == 13) {
                        //cargar el año anterior
                        this.txtAnio.Text = anio;
                        //enviar el mensaje al usuario
                        CajaAlerta.Mostrar("Ya se capturaron los Presupuestos de este año se cargara la ultima (Diciembre).",
                            enumTipoAlerta.Error,
                            enumTipoSecuenciaBotones.AceptarSiNoCancelar,
                            delegate { //esta ventana es la de aceptar
                                //cargar la meta del año capturado
                                this.BuscarEntidadPorAnioMes();
                            }
                        );
                    } else {
                        //crear una entidad nueva
                        this.ctrlAP.Entidad = new ProduccionMetaPronosticoAnual();
                        ((FrameworkElement)this.LayoutRoot_Fuente).DataContext = this.ctrlAP.Entidad;
                        //mostrar el boton nuevo
                        this.ctrlAP.MostrarNuevo();
                        //actualizar el año actual
                        this.txtAnio.Text = anio;
                        // Recalculate from the new empty entity so the total does not show the
                        // previous plan's sum.
                        this.SumarTotalCapturado();
                        //colocar el foco
                        this.txtAnio.Foco(0);
                        //mostrar la barra en modo nuevo
                        this.Barra.ModificarBarra(true);
                    }
                }
            }.Request();
        }

        //cargar la entidad inicial de la pagina
        private void inicializa(int anio) {
            //cargar al iniciar las metas del año en curso
            var criterio = "Anio=" + DateTime.Now.Year;

            // Position 0 with a Base64 criterion; the result arrives through ResultadoBusqueda, so
            // the callback is left empty.
            this.ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Base64, 0, criterio, this.busy_asignacionPresupuesto, delegate (object s, EventArgs a) {
            });
        }

        private void InicializarAP() {
            ctrlAP.Busy = this.busy_asignacionPresupuesto;
            //configurar el componente del ctrlpersistencia
            ctrlAP.TipoEntidad = typeof(ProduccionMetaPronosticoAnual);
            ctrlAP.TipoEntidadLista = typeof(ListaProduccionMetaPronosticoAnual);
            ctrlAP.ControlFoco = this.txtAnio.Name;
            // The year is the key; one plan exists per year.
            ctrlAP.PropiedadClave = "Anio";

            // Saving goes through this handler, which posts the entity itself.
            ctrlAP.AntesGrabarEntidad += new EventHandler(this.ctrlAP_AntesGrabarEntidad);

            //control clave
            ctrlAP.ControlClave = this.txtAnio.Name;

            //inicializar siempre el control de busy
            this.busy_asignacionPresupuesto.IsBusy = false;

            //cargar la cantidad de registros que tiene la tabla
            ctrlAP.TotalRegistros();
        }

        //grabar las metas mensuales del año
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e) {
            //validar que no se este grabando el mismo registro
            if (!_estaGrabando) {
                //marcar siempre de que se comenzo a grabar
                _estaGrabando = true;

                // Save whatever the form is bound to, which may differ from ctrlAP.Entidad if a
                // load replaced it.
                var _entity = (ProduccionMetaPronosticoAnual)((FrameworkElement)this.LayoutRoot_Fuente).DataContext;

                //llamar al metodo guardar o actualizar el registro
                new AjaxRequest {
                    Uri = "Produccion/GuardarActualizarProduccionMetaPronosticoAnual",
                    Params = new Dictionary<string, object> { { "obj", JsonManager.ConvertObjectToJSON(_entity) } },
                    AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a) {
                        //regresar el object de tipo ProduccionMetaPronosticoAnual
                        _entity = (ProduccionMetaPronosticoAnual)JsonManager.ConvertJsonToObject(typeof(ProduccionMetaPronosticoAnual), a.Result);
                        //actualizar la entidad global
                        this.ctrlAP.Entidad = _entity;
                        //actualizar el id anterior
                        this.ctrlAP.IdAnterior = _entity.Id;
                        ((FrameworkElement)this.LayoutRoot_Fuente).DataContext = this.ctrlAP.Entidad;
                        //ocultar el botón nuevo
                        this.ctrlAP.OcultarNuevo();
                        // Re-enable the bar that the save left disabled.
                        this.PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                        //marcar ya no se esta guardando
                        _estaGrabando = false;
                        //cambiar a modo edición la barra de botones
                        this.Barra.ModificarBarra(false);
                        // Total recomputed from the server copy, which may differ from what was
                        // typed.
                        this.SumarTotalCapturado();
                    }
                }.Request();
            }
        }

        //resultado de la busqueda
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e) {
            ((FrameworkElement)this.LayoutRoot_Fuente).DataContext = (ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad;
            // Recompute before the year fix-up; the sum does not depend on the year.
            this.SumarTotalCapturado();
            //actualizar el año si viene vacio
            if (((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Anio == 0) {
                //colocar el año actual
                this.txtAnio.Text = DateTime.Now.Year.ToString();
            }
        }

        //buscar la entidad por año
        private void txtAnio_LostFocus(object sender, RoutedEventArgs e) {
            // Move to January only after the search answers, so its focus is not lost to
            // rebinding.
            this.BuscarEntidadPorAnioMes(delegate {
                this.txtEnero.Foco(100);
            });
        }

        //buscar la entidad por año
        private void BuscarEntidadPorAnioMes(EventHandler _callback = null) {
            //validar que el año tenga cuatro digitos
            if (this.txtAnio.Text.Length == 4) {
                //llamar al metodo que busca la entidad de este año
                new AjaxRequest {
                    Uri = "Produccion/BuscarMetaAnualProduccion",
                    Params = new Dictionary<string, object> { { "anio", int.Parse(this.txtAnio.Text) } },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a) {
                        // The server is expected to return an object for any year; Id 0 means no
                        // plan is stored for that year yet.
                        var _result = (ProduccionMetaPronosticoAnual)JsonManager.ConvertJsonToObject(typeof(ProduccionMetaPronosticoAnual), a.Result);
                        //validar que este bien el resultado
                        if (((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Id != 0 && _result.Id == 0
                            ||
                            _result.Id != 0) {
                            //insertar el registro en objeto
                            this.ctrlAP.Entidad = _result;
                            if (((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Id != 0) {
                                this.ctrlAP.IdAnterior = ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Id;
                            } else {
                                //es nuevo registro, aqui le coloco el año para que no aparezca vacio
                                ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Anio = int.Parse(this.txtAnio.Text);
                            }
                            //cargar el datacontext de los controles
                            ((FrameworkElement)this.LayoutRoot_Fuente).DataContext = this.ctrlAP.Entidad;
                            this.SumarTotalCapturado();
                            //validar si el resultado es vacio
                            if (_result.Id != 0) {
                                //ocultar el boton nuevo y poner la barra en modo edicion
                                this.ctrlAP.OcultarNuevo();
                                // Edit mode for a stored year; the new mode below for an unsaved
                                // one.
                                this.Barra.ModificarBarra(false);
                            } else {
                                //mostrar el nuevo boton y actualizar la barra
                                this.ctrlAP.MostrarNuevo();
                                this.Barra.ModificarBarra(true);
                            }
                        }

                        // The callback runs after every response, even when the entity was not
                        // replaced, so the focus still moves to January.
                        if (_callback != null) {
                            _callback(this, new EventArgs());
                        }
                    }
                }.Request();
            } else {
                // Raised for any year not exactly four characters long, including an empty box on
                // leaving it.
                CajaAlerta.Mostrar("¡Debe capturar el campo año.! ",
                    enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.AceptarSiNoCancelar,
                    delegate { //esta ventana es la de aceptar
                        this.txtAnio.Foco(0);
                    }
                );
            }
        }

        //sumar el total capturado en las metas mensuales
        private void SumarTotalCapturado() {
            // Reads the bound entity, not the text boxes, so the total only reflects values the
            // two-way bindings have already pushed. Example: 1,000.5 monthly across twelve months
            // shows "12,006.00".
            this.txtTotalAnual.Text = (
                    ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Mes1
                    + ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Mes2
                    + ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Mes3
                    + ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Mes4
                    + ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Mes5
                    + ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Mes6
                    + ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Mes7
                    + ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Mes8
                    + ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Mes9
                    + ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Mes10
                    + ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Mes11
                    + ((ProduccionMetaPronosticoAnual)this.ctrlAP.Entidad).Mes12
                ).ToString("##,###,##0.00");
        }
    }
}
