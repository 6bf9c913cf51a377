/*
 * Opens the generic catalog windows for caja chica types, type details and detail subtypes, and
 * wraps three Tesoreria server calls. The detail catalog is gated: it first calls
 * BloquearAltaTiposCajaChica, and it opens only when the server answers something other than 1;
 * otherwise it shows a permission alert. From the detail grid, a click on the SubTipos link opens
 * the subtype catalog, filtered to the Id of that saved detail. Each window-opening method reports
 * closing by invoking its optional callback with a null sender. The two query methods pass the
 * server's integer answer as the callback's sender, and they stay silent when the request fails.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Reportes;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Servicios
{
    /// <summary>
    /// Only static entry points are used here, and the empty constructor sets no state, so creating
    /// an instance adds nothing.
    /// </summary>
    public class ServiciosTipoCajaChica
    {
        public ServiciosTipoCajaChica()
        {

        }

        /// <summary>
        /// Builds and shows a catalog window for TipoCajaChica rows sorted by Clave, and invokes
        /// callBack_Cerrar, if given, once the window closes.
        /// </summary>
        public static void AbrirCatalogoTipoCajaChica(EventHandler callBack_Cerrar = null)
        {
            TipoCajaChica entidad = new TipoCajaChica();

            // The catalog receives its list type and row type through TipoEntidadLista and
            // TipoEntidad. Each column's PropiedadMapeo names a property path on TipoCajaChica,
            // such as Empresa.Clave for a value on a related object.
            ctrlCatalogoGenerico cat = new ctrlCatalogoGenerico()
            {
                Icono = new Image()
                {
                    Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuBancos.png", UriKind.Relative))
                },
                Titulo = "Tipos de Caja chica (Altas, Bajas, Cambios, Consulta y/o Exportación)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Tipo Caja chica",
                EtiquetaTotales = "Tipos Caja chica",
                Width = 650,
                TituloReporte = "Tipo Caja chica",
                TipoEntidadLista = typeof(ListaTipoCajaChica),
                TipoEntidad = typeof(TipoCajaChica),
                Columnas = new ListaColumnaGrid()
                {
                    new ColumnaGrid()
                    {
                        // The Empresa and Sucursal columns set no TipoEditor or EsObligatorio,
                        // unlike the columns after them, and each shows only the Clave of the
                        // related object.
                        PropiedadMapeo = "Empresa.Clave",
                        TipoDato = enumTipoDato.TipoString,
                        Encabezado = "Empresa",
                        Alineacion = System.Windows.TextAlignment.Left
                    },
                    new ColumnaGrid()
                    {
                        PropiedadMapeo = "Sucursal.Clave",
                        TipoDato = enumTipoDato.TipoString,
                        Encabezado = "Sucursal",
                        Alineacion = System.Windows.TextAlignment.Left
                    },
                    new ColumnaGrid()
                    {
                        TipoEditor=enumTipoEditor.Texto,
                        Encabezado = "Clave",
                        EsObligatorio=true,
	                    Longitud = 4,
                        TipoDato = enumTipoDato.TipoString,
                        PropiedadMapeo = "Clave",
                        TextoAyuda = "Clave del tipo de Caja Chica (4 numérico)."
                    },
                    new ColumnaGrid()
                    {
                        Encabezado = "Nombre",
                        TipoEditor=enumTipoEditor.Texto,
                        EsObligatorio=true,
                        Longitud = 50,
                        TipoDato = enumTipoDato.TipoNombre,
                        Width = 245,
                        PropiedadMapeo = "Nombre",
                        TextoAyuda = "Nombre del tipo de Caja Chica (50 caracteres)."
                    },
                    new ColumnaGrid()
                    {
                        Encabezado = "Cuenta Contable",
                        TipoEditor=enumTipoEditor.Texto,
                        EsObligatorio=false,
                        Longitud = 50,
                        TipoDato = enumTipoDato.TipoNombre,
                        Width = 150,
                        PropiedadMapeo = "CuentaContable",
                        TextoAyuda = "Cuenta Contable (50 caracteres)."
                    },
                    new ColumnaGrid()
                    {
                        Encabezado = "Tipo",
                        TipoEditor=enumTipoEditor.TextoComboBox,
                        EsObligatorio=true,
                        Longitud = 30,
                        TipoDato = enumTipoDato.TipoNombre,
                        Entidad = "TipoCajaChicaTipo",
                        PropiedadMapeo = "Tipo.Id"
                    },

                    new ColumnaGrid()
                    {
                        Encabezado = "Nombre del tipo",
                        Longitud = 50,
                        TipoDato = enumTipoDato.TipoNombre,
                        Width = 100,
                        PropiedadMapeo = "Tipo.Nombre",
                        TextoAyuda = "Nombre del tipo del tipo de Caja Chica (50 caracteres)."
                    }
                }
                };

            // The callback is raised with a null sender and fresh EventArgs, so the arguments
            // alone do not tell callers which catalog closed.
            cat.Closed += delegate(object s, EventArgs a)
            {
                if (callBack_Cerrar != null)
                    callBack_Cerrar(null, new EventArgs());
            };

            // The Closed handler is attached before Show, so closing the window reaches
            // callBack_Cerrar.
            cat.Show();
        }

        /// <summary>
        /// Opens the detail catalog only after the server permission check answers. That check is
        /// asynchronous, so the whole window is built inside its callback.
        /// </summary>
        public static void AbrirCatalogoTipoCajaChicaDetalle(EventHandler callBack_Cerrar = null)
        {
            BloquearAltaTiposCajaChica((s, a) =>
            {
                // The check passes the server answer as a boxed integer in the sender, and it is
                // converted back here.
                int activo = Convert.ToInt32(s);
                // A value of 1 means blocked: only the alert is shown, and callBack_Cerrar fires
                // after the user accepts it. Any other value, such as 0, opens the catalog.
                if (activo == 1)
                {
                    CajaAlerta.Mostrar("No tiene Permisos para este catálogo.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (vs, va) =>
                    {
                        if (callBack_Cerrar != null)
                            callBack_Cerrar(null, new EventArgs());
                    });
                }
                else
                {
                    // The order of the columns below fixes the column indexes that the hyperlink
                    // handler switches on, so inserting or moving a column shifts the SubTipos
                    // index.
                    ctrlCatalogoGenerico cat = new ctrlCatalogoGenerico()
                    {
                        Icono = new Image()
                        {
                            Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuBancos.png", UriKind.Relative))
                        },
                        Titulo = "Tipos de Caja chica detalle (Altas, Bajas, Cambios, Consulta y/o Exportación)",
                        CampoOrdenar = "Clave",
                        EtiquetaClave = "Tipo Caja Chica Detalle",
                        EtiquetaTotales = "Tipos Caja Chica Detalle",
                        Width = 770,
                        TituloReporte = "TiposCajaChicaDetalle",
                        TipoEntidadLista = typeof(ListaTipoCajaChicaDetalle),
                        TipoEntidad = typeof(TipoCajaChicaDetalle),
                        Columnas = new ListaColumnaGrid()
                        {
                            new ColumnaGrid()
                            {
                                // Clave and Nombre are optional text fields here. Emp. and Tipo
                                // are required combo boxes fed by the Empresa and
                                // TipoCajaChicaDetalleTipo entities.
                                TipoEditor=enumTipoEditor.Texto,
                                Encabezado = "Clave",
                                EsObligatorio=false,
                                Longitud = 4,
                                TipoDato = enumTipoDato.TipoString,
                                PropiedadMapeo = "Clave",
                                TextoAyuda = "Clave del tipo de Caja Chica detalle (4 numérico).",
                                Unico = true
                            },
                            new ColumnaGrid()
                            {
                                Encabezado = "Nombre",
                                TipoEditor=enumTipoEditor.Texto,
                                EsObligatorio=false,
                                Longitud = 100,
                                TipoDato = enumTipoDato.TipoNombre,
                                Width = 245,
                                PropiedadMapeo = "Nombre",
                                TextoAyuda = "Nombre del tipo de Caja Chica detalle (100 caracteres)."
                            },

                            new ColumnaGrid()
                            {
                                Encabezado = "Emp.",
                                TipoEditor=enumTipoEditor.TextoComboBox,
                                EsObligatorio=true,
                                Longitud = 30,
                                TipoDato = enumTipoDato.TipoNombre,
                                Entidad = "Empresa",
                                PropiedadMapeo = "Empresa.Id"
                            },

                            new ColumnaGrid()
                            {
                                Encabezado = "Tipo",
                                TipoEditor=enumTipoEditor.TextoComboBox,
                                EsObligatorio=true,
                                Longitud = 30,
                                TipoDato = enumTipoDato.TipoNombre,
                                Entidad = "TipoCajaChicaDetalleTipo",
                                PropiedadMapeo = "Tipo.Id"
                            },

                            new ColumnaGrid()
                            {
                                Encabezado = "Cuenta Contable",
                                TipoEditor=enumTipoEditor.Texto,
                                EsObligatorio=false,
                                Longitud = 50,
                                TipoDato = enumTipoDato.TipoNombre,
                                Width = 120,
                                PropiedadMapeo = "CuentaContable",
                                TextoAyuda = "Cuenta Contable (50 caracteres)."
                            },
                            
                            new ColumnaGrid()
                            {
                                Encabezado = "SubTipos",
                                TipoEditor = enumTipoEditor.Ninguno,
                                TipoColumna = enumTipoColumna.Hipervinculo,
                                Width = 80,
                                Render = "SubTipoRender",
                                Alineacion = System.Windows.TextAlignment.Center
                            },

                            new ColumnaGrid()
                            {
                                Encabezado = "Vehiculos",
                                TipoEditor = enumTipoEditor.CheckBox,
                                TipoColumna = enumTipoColumna.Check,
                                Width = 80,
                                Render="AplicaVehiculoRender",
                                PropiedadMapeo="AplicaVehiculo",
                                Alineacion = System.Windows.TextAlignment.Center
                            },
                            new ColumnaGrid()
                            {
                                Encabezado = "Centro Costo",
                                TipoEditor=enumTipoEditor.Texto,
                                EsObligatorio=false,
                                Longitud = 50,
                                TipoDato = enumTipoDato.TipoNombre,
                                Width = 120,
                                PropiedadMapeo = "CentroCosto",
                                TextoAyuda = "Centro de Costo (50 caracteres)."
                            }
                        }
                    };


                    // The sender arrives as an object array whose first item is the clicked row
                    // and whose second item is the clicked column.
                    cat.GridCaptura.HipervinculoCeldaClic += delegate(object ss, EventArgs aa)
                    {
                        // The row is treated as 1-based, because the list is indexed with row - 1
                        // below.
                        int row = (int)((object[])ss)[0];
                        int columna = (int)((object[])ss)[1];

                        // The grid's rows are read back as the typed detail list, so the clicked
                        // row's entity and its Id can be inspected.
                        ListaTipoCajaChicaDetalle lstDatos = (ListaTipoCajaChicaDetalle)cat.GridCaptura.ObtenerListaDatos();
                        // The clicked row is selected before anything else happens, using the same
                        // row number that indexes the list.
                        cat.GridCaptura.SeleccionarRenglon(row,false,false,false,false,true,false);
                        switch (columna)
                        {
                            // Column 5 is the sixth column defined above, SubTipos, so columns are
                            // counted from 0 while rows are counted from 1. Clicks on any other
                            // column do nothing.
                            case 5:
                                {
                                    // For example, a click in row 3 reads lstDatos[2].
                                    TipoCajaChicaDetalle elementoSeleccionado = lstDatos[row - 1];
                                    // An Id above 0 marks a row that has already been saved. A new
                                    // row cannot have subtypes opened yet, so the user is told to
                                    // save first.
                                    if (elementoSeleccionado.Id > 0)
                                    {
                                        // The subtype catalog opens filtered by this detail's Id
                                        // and with an empty close callback, so nothing in the
                                        // detail grid is refreshed when it closes.
                                        ServiciosTipoCajaChica.AbrirCatalogoTipoCajaChicaDetalleSubTipo(elementoSeleccionado.Id, delegate(object sss, EventArgs aaa)
                                        {

                                        });
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar("Debe Guardar Primero", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    };

                    // As in the blocked branch, callBack_Cerrar is raised with a null sender, but
                    // here it fires when the detail window closes rather than after the alert.
                    cat.Closed += delegate(object ss, EventArgs aa)
                    {
                        if (callBack_Cerrar != null)
                            callBack_Cerrar(null, new EventArgs());
                    };

                    // Show is reached only in the non-blocked branch, after both the hyperlink
                    // handler and the Closed handler are attached.
                    cat.Show();
                }
            });
        }

        /// <summary>
        /// Shows only the subtypes that belong to one detail, through a filter expression built
        /// from idTipoCajaChicaDetalle. The caller passes the Id of a saved detail.
        /// </summary>
        public static void AbrirCatalogoTipoCajaChicaDetalleSubTipo(int idTipoCajaChicaDetalle, EventHandler callBack_Cerrar = null)
        {
            TipoCajaChicaDetalleSubTipo entidad = new TipoCajaChicaDetalleSubTipo();

            // With idTipoCajaChicaDetalle 12 the filter text is TipoCajaChicaDetalle.Id=12. The
            // value comes from an int, so the filter always ends in a plain number.
            ctrlCatalogoGenerico cat = new ctrlCatalogoGenerico()
            {
                Icono = new Image()
                {
                    Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuBancos.png", UriKind.Relative))
                },
                Titulo = "SubTipos de Caja Chica Detalle (Altas, Bajas, Cambios, Consulta y/o Exportación)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "SubTipo Caja Chica Detalle",
                EtiquetaTotales = "SubTipos Caja Chica Detalle",
                Width = 650,
                Filtro = "TipoCajaChicaDetalle.Id=" + idTipoCajaChicaDetalle.ToString(),
                TituloReporte = "SubTiposCajaChicaDetalle",
                TipoEntidadLista = typeof(ListaTipoCajaChicaDetalleSubTipo),
                TipoEntidad = typeof(TipoCajaChicaDetalleSubTipo),
                Columnas = new ListaColumnaGrid()
                {
                    new ColumnaGrid()
                    {
                        // Every column here is an optional text field. Clave is flagged Unico and
                        // limited to 4 characters, and both Nombre and Cuenta Contable are shown
                        // 245 wide.
                        TipoEditor=enumTipoEditor.Texto,
                        Encabezado = "Clave",
                        EsObligatorio=false,
                        Longitud = 4,
                        TipoDato = enumTipoDato.TipoString,
                        PropiedadMapeo = "Clave",
                        TextoAyuda = "Clave del SubTipo de Caja Chica Detalle (4 numérico).",
                        Unico=true
                    },
                    new ColumnaGrid()
                    {
                        Encabezado = "Nombre",
                        TipoEditor=enumTipoEditor.Texto,
                        EsObligatorio=false,
                        Longitud = 100,
                        TipoDato = enumTipoDato.TipoNombre,
                        Width = 245,
                        PropiedadMapeo = "Nombre",
                        TextoAyuda = "Nombre del SubTipo de Caja Chica Detalle (100 caracteres)."
                    },
                    new ColumnaGrid()
                    {
                        Encabezado = "Cuenta Contable",
                        TipoEditor=enumTipoEditor.Texto,
                        EsObligatorio=false,
                        Longitud = 50,
                        TipoDato = enumTipoDato.TipoNombre,
                        Width = 245,
                        PropiedadMapeo = "CuentaContable",
                        TextoAyuda = "Cuenta Contable (50 caracteres)."
                    }
                }
            };

            // Closing the subtype window raises callBack_Cerrar. When the window is opened from
            // the detail grid, that callback is the empty delegate passed there.
            cat.Closed += delegate(object s, EventArgs a)
            {
                if (callBack_Cerrar != null)
                    callBack_Cerrar(null, new EventArgs());
            };

            cat.Show();
        }

        /// <summary>
        /// Obtener si el tipo de Caja Chica aplica vehiculo
        /// </summary>
        /// <param name="id">Id del tipo de caja chica</param>
        /// <param name="callback">Devuelve la información 1 aplica vehiculo 0 no</param>
        public static void ObtenerAplicaVehiculo(int id, EventHandler callback)
        {
            // Sends id as the only parameter. The answer is read from the message field of the
            // ServerResult JSON and passed on as the callback's sender, not in its EventArgs.
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerAplicaVehiculo",
                Params = new System.Collections.Generic.Dictionary<string, object>
                {
                    {"id",id}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // When the request fails, the callback is not called at all, so a caller
                    // waiting on it gets no signal.
                    if (a.Error == null)
                    {
                        ServerResult respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // A message of 1 becomes the integer 1, which the caller must unbox from
                        // the sender.
                        int aplica = Convert.ToInt32(respuesta.message);

                        // The callback is optional; without one, the server answer is parsed and
                        // then dropped.
                        if (callback != null) callback(aplica, new EventArgs());
                    }
                }
            };
            // The request is sent only here, after the parameters and the response handler have
            // been set.
            peticion.Request();
        }

        /// <summary>
        /// OBTENER SI LA CUENTA ESTA ACTIVADA PARA USARSE
        /// </summary>
        /// <param name="callback">Devuelve la información 1 BLOQUEADO 0 DISPONIBLE PARA ACCESO</param>
        public static void BloquearAltaTiposCajaChica(EventHandler callback)
        {
            // Sends no parameters, so the answer depends only on the server side.
            // AbrirCatalogoTipoCajaChicaDetalle opens its window only when this answer is not 1.
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Tesoreria/bloquearAltaTiposCajaChica",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // If the request fails, the callback never runs, so
                    // AbrirCatalogoTipoCajaChicaDetalle neither opens its window nor shows the
                    // alert, and its callBack_Cerrar is never raised.
                    if (a.Error == null)
                    {
                        ServerResult respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // The integer is boxed as the callback's sender, and the detail catalog
                        // converts it back with Convert.ToInt32 before comparing it with 1.
                        int activo = Convert.ToInt32(respuesta.message);

                        if (callback != null)
                            callback(activo, new EventArgs());
                    }
                }
            };
            peticion.Request();
        }

        /// <summary>
        /// Guardar el concepto del SubTipo de Caja Chica
        /// </summary>
        /// <param name="idSubTipo">Id del SubTipo de caja chica</param>
        /// <param name="concepto">Concepto a guardar</param>
        public static void GuardarConceptoSubTipo(int idSubTipo, string concepto)
        {
            // Sends idSubTipo and concepto to Tesoreria/GuardarConceptoSubTipo. The response
            // handler is empty, so the caller gets no confirmation or error back.
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Tesoreria/GuardarConceptoSubTipo",
                Params = new System.Collections.Generic.Dictionary<string, object>
                {
                    {"idSubTipo",idSubTipo},
                    {"concepto",concepto},
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                }
            };
            peticion.Request();
        }
    }
}
