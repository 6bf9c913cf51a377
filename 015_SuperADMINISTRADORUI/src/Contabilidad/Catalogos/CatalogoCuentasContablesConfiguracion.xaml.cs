/*
 * A popup that sets up and loads a company's chart of accounts. When it loads, it fills three
 * combos and binds a default settings entity to LayoutRoot_Fuente, and changing the load type
 * rebuilds that entity. Pressing proceed reads the bound entity and asks the server how many
 * posting details exist for the company's accounts. If there are any, it requires two
 * confirmations before generating. Generation posts the entity as Base64-encoded JSON, then raises
 * TerminoCargarCatalogo and closes once the user dismisses the success message.
 */
namespace SuperADMINISTRADOR.UI.Contabilidad.Catalogos
{
    #region Referencias                              
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Base;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Servicios;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Collections.Generic;
    using System.Net;
    using VelleLio.Silverlight.Controls.EditorHTML;
    #endregion

    public partial class CatalogoCuentasContablesConfiguracion : Popup
    {
        #region Eventos
        /// <summary>
        /// Raised with a null sender and empty EventArgs only after a successful generation, once
        /// the user has dismissed the server's message.
        /// </summary>
        public event EventHandler TerminoCargarCatalogo;
        #endregion

        #region Campos
        /// <summary>
        /// The company key given to the constructor; it is copied into the Empresa field of every
        /// entity that CargarUltimosTecleados builds.
        /// </summary>
        private int _claveEmpresa;
        #endregion

        #region Constructor
        public CatalogoCuentasContablesConfiguracion(Int32 claveEmpresa)
        {
            InitializeComponent();
            #region Eventos            
            Loaded += new RoutedEventHandler(CatalogoCuentasContablesConfiguracion_Loaded);
            #endregion
            _claveEmpresa = claveEmpresa;

            this.btnProceder.Boton_Click += delegate
            {
                MetodoProceder();
            };

            // Choosing the item with Id 1 rebuilds the defaults as a complete load, and any other
            // item as a partial one. The whole DataContext is replaced, so any values the user
            // already changed are discarded.
            this.cboCarga.ElementoSeleccionado += delegate
            {
                CargarUltimosTecleados(cboCarga.SelectedId == 1);
            };

            this.btnCancelar.Boton_Click += delegate
            {
                this.Close();
            };

        }
        #endregion

        #region Eventos
        /// <summary>
        /// The combos are filled first, then a complete-load default entity is bound, since the
        /// parameter defaults to true.
        /// </summary>
        private void CatalogoCuentasContablesConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            CargarCombos();
            CargarUltimosTecleados();
        }
        #endregion

        #region Metodos

        /// <summary>
        /// The ids 1 and 2 match the codes CargarUltimosTecleados writes into Catalogo,
        /// CompletoParcial and AgregarEliminar. The catalog type combo is disabled, so Catalogo
        /// stays at 1.
        /// </summary>
        private void CargarCombos()
        {
            AgregarItemCombo(this.cboTipoCatalogo, 1, "KORVEN");
            AgregarItemCombo(this.cboTipoCatalogo, 2, "SAT");
            this.cboTipoCatalogo.IsEnabled = false;

            AgregarItemCombo(this.cboCarga, 1, "Completo");
            AgregarItemCombo(this.cboCarga, 2, "Parcial");

            AgregarItemCombo(this.cboAgregarEliminar, 1, "Agregar");
            AgregarItemCombo(this.cboAgregarEliminar, 2, "Eliminar");
        }

        private void AgregarItemCombo(ComboText cbo, Int32 id, string nombre)
        {
            // The list is created when the first item is added. The cast below assumes ItemsSource
            // holds a ListaConsultaGenerica, and any other collection type would throw
            // InvalidCastException.
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            (((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)(cbo.ItemsSource)).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre
            }));
        }

        /// <summary>
        /// Builds a fresh entity each time. For example, esCompleto false gives CompletoParcial 2
        /// and Normales false, while AgregarEliminar stays 1 and all other flags stay false.
        /// </summary>
        private void CargarUltimosTecleados(Boolean esCompleto = true)
        {
            CatalogoCuentasContablesConfiguracionUI entity = new CatalogoCuentasContablesConfiguracionUI()
            {
                Empresa = _claveEmpresa,
                Catalogo = 1,
                CompletoParcial = esCompleto ? 1 : 2, //1completo 2parcial
                AgregarEliminar = 1, //1agregar 2eliminar
                Normales = esCompleto,
                Extranjero = false,
                NacionalRelacionada = false,
                ExtranjeroRelacionada = false,
                IEPS = false,
                Acciones = false,
                Produccion = false,
            };

            // MetodoProceder reads the entity back from this DataContext, so the settings must
            // stay bound here.
            this.LayoutRoot_Fuente.DataContext = entity;
        }

        private void MetodoProceder()
        {
            // The cast relies on CargarUltimosTecleados having already set the DataContext, which
            // happens on Loaded.
            CatalogoCuentasContablesConfiguracionUI _entity = ((CatalogoCuentasContablesConfiguracionUI)(this.LayoutRoot_Fuente.DataContext));

            #region Validar que no tenga registros asociados en los catalogos
            // The count arrives asynchronously, and the callback's sender carries the number,
            // which is converted with Convert.ToInt32.
            ServiciosCapturaPoliza.CapturaPolizaDetallePorCuentasContablesCount(
                 _entity.Empresa
                , new EventHandler((cs, ca) =>
                   {
                       Int32 _count = System.Convert.ToInt32(cs);
                       // With a count of 0, generation starts at once. With 25, the first alert
                       // mentions 25 records, and only its second button leads to the second
                       // confirmation. There, only the second button ("Si") calls GenerarCatalogo,
                       // and any other choice ends with nothing sent.
                       if (_count > 0)
                       {
                           #region Mensaje de usuario
                           String mensaje = "Prefiero Revisar";
                           String mensajeCortoBoton1 = "Perder TODA Mi información y cargar el catálogo nuevo";
                           string cuerpo = String.Format("ESTA APUNTO DE PERDER {0} REGISTROS CON EL CATALOGO ACTUAL, ¿DESEA CONTINUAR Y PERDER LA INFORMACIÓN?", _count);
                           CajaAlerta.Mostrar(cuerpo,
                            enumTipoAlerta.Error, enumTipoSecuenciaBotones.Secuencia_2,
                                new EventHandler((es, ea) =>
                                {
                                    if ((enumTipoBotonAlerta)es == enumTipoBotonAlerta.Boton2)
                                    {
                                        #region Mensaje de confirmacion
                                        string mensajeCortoBotonCancelar = "No";
                                        string mensajeCortoBotonAceptar = "Si";
                                        string cuerpoConfirmacion = String.Format("Seleccionó la Opción PERDER TODA MI INFORMACIÓN Y CARGAR EL CATÁLOGO NUEVO, después de este paso no hay vuelta atras, perderá los {0} registros relacionados al catálogo actual.", _count);
                                        CajaAlerta.Mostrar(cuerpoConfirmacion,
                                         enumTipoAlerta.Error, enumTipoSecuenciaBotones.Secuencia_2,
                                             new EventHandler((rs, ra) =>
                                             {
                                                 #region Si el usuario acepto

                                                 if ((enumTipoBotonAlerta)rs == enumTipoBotonAlerta.Boton2)
                                                 {
                                                     GenerarCatalogo(_entity);
                                                 }

                                                 #endregion
                                             }), "", "_Aceptar", mensajeCortoBotonCancelar, mensajeCortoBotonAceptar);
                                        #endregion
                                    }
                                }), "", "_Aceptar", mensaje, mensajeCortoBoton1);
                           #endregion
                       }
                       else
                           GenerarCatalogo(_entity);



                   })
            );
            #endregion
        }

        private void GenerarCatalogo(CatalogoCuentasContablesConfiguracionUI _entity)
        {

            #region Serialiar Entidad
            // The entity is serialized to JSON, then Base64-encoded and sent as the single
            // strObject parameter.
            String JsonString = JsonManager.ConvertObjectToJSON(_entity);
            string JSONOperacion = Security.Base64Encode(JsonString);
            #endregion
            // The busy indicator is turned on before the request and cleared as the first step of
            // the response handler, whatever the result.
            this.busy_catalogo_cuentas_configuracion.IsBusy = true;
            #region Consumir Servicio Ajax
            AjaxRequest AjaxHTTPPreorden = new AjaxRequest()
            {
                Uri = "Contabilidad/CatalogoCuentasContablesConfiguracion",
                Params = new Dictionary<string, object>() { { "strObject", JSONOperacion } },
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler((ss, aa) =>
                {
                    this.busy_catalogo_cuentas_configuracion.IsBusy = false;
                    // The response text is parsed into a ServerResult, whose success flag and
                    // message drive what follows.
                    ServerResult CamposRespuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                    // When success is false, no message is shown and the popup stays open.
                    if (CamposRespuesta.success)
                    {
                        string cuerpo = CamposRespuesta.message;
                        CajaAlerta.Mostrar(cuerpo,
                           enumTipoAlerta.Mensaje, enumTipoSecuenciaBotones.Secuencia_0,
                               new EventHandler((sss, aaa) =>
                               {
                                   // The event is raised before Close, so subscribers run while
                                   // the popup is still open.
                                   if (TerminoCargarCatalogo != null)
                                       TerminoCargarCatalogo(null, new EventArgs());

                                   this.Close();
                               }));
                    }

                })
            };
            // Sends the request and returns at once, and all follow-up work happens in
            // AjaxResponse.
            AjaxHTTPPreorden.Request();
            #endregion
        } 
        #endregion
    }
}
