/*
 * Opens the lookup dialogs of a purchase-voucher entry page and also checks the header selection
 * and loads one server setting. Each search builds a filter from the selected company and branch,
 * or from the catalog and vehicle ids kept in fields when those are set. It then opens a search
 * dialog whose result handler writes the chosen record into text boxes, labels and
 * ComprobanteActual. _buscarArticuloLostFocus and _buscarArticulof2 are flags that the partial
 * class keeps across calls, and the article searches toggle them around each dialog.
 * _manejaPrecioLista is filled asynchronously by ObtenerManejoListaPrecio and is read by the SQL
 * article search, so the article search sees the server value only after that response has
 * arrived.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Comun;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Modal;
using SuperADMINISTRADOR.UI.Controles;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Reportes.Caja;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Ventas;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Returns true only when company, branch and voucher all have a positive selected id; for
        /// example, company 3, branch 0 and voucher 7 gives false.
        /// </summary>
        private bool EsCombinacionValida()
        {
            if (this.cboEmpresa.SelectedId > 0 && this.cboSucursal.SelectedId > 0 && this.cboComprobante.SelectedId > 0)
            {
                return true;
            }
            return false;
        }

        #region Uso
        /// <summary>
        /// Builds an object-style filter (obj.Empresa.Id / obj.Sucursal.Id) for the article dialog
        /// and picks which ids go into it.
        /// </summary>
        private void ObtenerBusquedaArticulosPrevia(CajaTexto txtArticulo)
        {
            string FiltroTipo = "";

            // The combo selections are used only when all four stored ids are zero. Otherwise the
            // vehicle ids win when both are set and the voucher type is 13, 36, 12, 35 or 95;
            // every other case uses the catalog ids. For example, vehicle ids 4/9 with type 10
            // falls through to the catalog ids, even if those are zero.
            if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0 && _idEmpresaVehiculo == 0 && _idSucursalVehiculo == 0)
            {
                FiltroTipo = string.Format("obj.Empresa.Id={0} and obj.Sucursal.Id={1}", this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);
            }
            else
            {
                if (_idEmpresaVehiculo != 0 && _idSucursalVehiculo != 0)
                {
                    if (_tipodetipoComprobante == 13 || _tipodetipoComprobante == 36 || _tipodetipoComprobante == 12 || _tipodetipoComprobante == 35 || _tipodetipoComprobante == 95)
                       
                    {
                        FiltroTipo = string.Format("obj.Empresa.Id={0} and obj.Sucursal.Id={1}", _idEmpresaVehiculo, _idSucursalVehiculo);

                    }
                    else
                    {
                        FiltroTipo = string.Format("obj.Empresa.Id={0} and obj.Sucursal.Id={1}", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
                    }

                }
                else
                {
                    FiltroTipo = string.Format("obj.Empresa.Id={0} and obj.Sucursal.Id={1}", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
                }
            }

            int idCuentaAlmacen = 0;
            if (_mostrarExistenciaConsultaporArticulos && _cuentaInventarioExistenciaConsultaporArticulos != 0 && idCuentaAlmacen == 0) { idCuentaAlmacen = _cuentaInventarioExistenciaConsultaporArticulos; }

            AdministradorPersistencia ApArticulo = new AdministradorPersistencia()
            {
                TipoEntidad = typeof(ArticuloServicio),
                TipoEntidadLista = typeof(ListaArticuloServicio),
                PropiedadClave = "Clave"
            };
            // When a row is picked, the flag is set, the key is written into the caller's text
            // box, and focus moves into detail grid columns 1 and then 4, called with arguments 1
            // and 50.
            ApArticulo.ResultadoBusqueda += (s, a) =>
            {
                _buscarArticuloLostFocus = true;
                var Articulo = (ArticuloServicio)ApArticulo.Entidad;
                txtArticulo.Text = Articulo.Clave;
                ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(50);

            };
            // The dialog starts with the text already typed in the box as its search value. The Id
            // column has width zero, so it travels with each row without taking visible space.
            BusquedaGenerica P = new BusquedaGenerica(ApArticulo, txtArticulo.Valor)
            {
                Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.Relative)) },
                FiltroTipo = FiltroTipo,
                NombreArchivoExcel = "Articulos/Servicios",
                Columnas = new ListaColumnaBusqueda()
                {
                    new ColumnaBusqueda(){ PropiedadMapeo="Id", Alineacion=TextAlignment.Left, Ancho=0,Encabezado="Id",  },
                    new ColumnaBusqueda(){ PropiedadMapeo="Clave", Alineacion=TextAlignment.Center, Encabezado="Artículo/Servicio", Ancho=65, },
                    new ColumnaBusqueda(){ PropiedadMapeo="Nombre", Alineacion=TextAlignment.Center, Encabezado="Nombre", Ancho=300,},
                    new ColumnaBusqueda(){ PropiedadMapeo="UnidadMedidaCompra.Abreviacion", Alineacion=TextAlignment.Center, Encabezado="U.M.", Ancho=50,},
                    new ColumnaBusqueda(){ PropiedadMapeo="ClaseArticulo.Nombre", Alineacion=TextAlignment.Center, Encabezado="Clase",Ancho=80},
                    new ColumnaBusqueda(){ PropiedadMapeo="CuentaSAInventario.Nombre", Alineacion=TextAlignment.Center, Encabezado="Cuenta SA de Inventario", Ancho=80},
                    new ColumnaBusqueda(){ PropiedadMapeo="TipoArticulo.Nombre", Alineacion=TextAlignment.Center, Encabezado="Tipo",Ancho=80},
                    new ColumnaBusqueda(){ PropiedadMapeo="Linea.LineaImpresion", Alineacion=TextAlignment.Center, Encabezado="Línea", Ancho=120, },
                    new ColumnaBusqueda(){ PropiedadMapeo="CodigosExtras", Alineacion=TextAlignment.Center, Encabezado="Códigos Extras", Ancho=100, },

                }
            };
            // Closing the dialog, with or without a pick, returns focus to the article box and
            // sets the flag again.
            P.Closed += (s, a) =>
            {
                txtArticulo.Foco(250);
                _buscarArticuloLostFocus = true;
            };
            P.Show();

            // The flag is cleared after Show is called. The result and Closed handlers above are
            // what set it back to true.
            _buscarArticuloLostFocus = false;
        }

        /// <summary>
        /// Obtiene la busqueda de Compra y Manda la clave a traer los datos del Articulo a BuscarArticulo
        /// </summary>
        /// <param name="txtArticulo"></param>
        private void ObtenerBusquedaArticulos(CajaTexto txtArticulo)
        {
            // The flag is raised before the search starts; the completion and cancel handlers
            // below lower it again.
            _buscarArticuloLostFocus = true;

            string FiltroTipo = "";
            int idCuentaAlmacen = 0;
            if (_mostrarExistenciaConsultaporArticulos && _cuentaInventarioExistenciaConsultaporArticulos != 0 && idCuentaAlmacen == 0) { idCuentaAlmacen = _cuentaInventarioExistenciaConsultaporArticulos; }


            // This is the base SQL fragment. The catalog ids are used unless both are zero, so a
            // single non-zero catalog id is enough to select them.
            if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
            {
                FiltroTipo = string.Format(" and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);
                
            }
            else
            {
                FiltroTipo = string.Format(" and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
            }

            // This set of voucher types (13, 36, 12, 2, 35) differs from the one in
            // ObtenerBusquedaArticulosPrevia, which has 95 instead of 2. With both vehicle ids
            // set, the fragment is replaced by the vehicle's company and branch. Without them,
            // these types replace the whole fragment with a comprobantePertenece filter that no
            // longer restricts company or branch.
            if (_idEmpresaVehiculo != 0 && _idSucursalVehiculo != 0)
            {
                if (_tipodetipoComprobante == 13 || _tipodetipoComprobante == 36 || _tipodetipoComprobante == 12 || _tipodetipoComprobante == 2 || _tipodetipoComprobante ==  35)
                {
                    FiltroTipo = string.Format(" and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", _idEmpresaVehiculo, _idSucursalVehiculo);

                }
            }
            else if (_tipodetipoComprobante == 13 || _tipodetipoComprobante == 36 || _tipodetipoComprobante == 12 || _tipodetipoComprobante == 2 || _tipodetipoComprobante == 35)
            {
                FiltroTipo = string.Format(" and (tblA.comprobantePertenece in (2,12,35))");
            }



            // In this mode the first space-separated token of the selected movement type's Extra
            // text is read as a category id. For example, Extra "7 Refacciones" appends " and
            // tblA.idCategoria = 7 ". A non-numeric or empty token parses to 0, and then nothing
            // is appended.
            if (EsIXVITEC())
            {
                if (cboTipoMov.SelectedId > 0)
                {
                    ConsultaGenerica tipoMov = (ConsultaGenerica)cboTipoMov.SelectedItem;

                    int idCategoria = 0;
                    int.TryParse(tipoMov.Extra.Split(' ')[0], out idCategoria);
                    if (idCategoria > 0)
                        FiltroTipo = FiltroTipo + " and tblA.idCategoria = " + idCategoria + " ";
                }
            }



            // Runs the follow-up on a 400 ms one-shot timer. The sender is the chosen
            // ArticuloServicio, and an empty key ends the handler without loading anything.
            EventHandler eventoTermino = (s, a) =>
            {
                Tools.TimerUnaSolaVez(400, (aas, ssa) =>
                {
                    _buscarArticuloLostFocus = false;
                    var Articulo = (ArticuloServicio)s;

                    if (string.IsNullOrEmpty(Articulo.Clave)) return;
                    _buscarArticuloLostFocus = false;
                    // _buscarArticulof2 lets BuscarArticulo run once per raise. This method sets
                    // it but never clears it, so a second pick does nothing until something else
                    // resets it.
                    if (!_buscarArticulof2)
                    {
                        _buscarArticulof2 = true;
                        // The detail is loaded with the combo company and branch, not with the
                        // catalog or vehicle ids used to filter the list.
                        BuscarArticulo(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, Articulo.Clave);//Clave
                    }
                });
            };

            // Cancelling only lowers the flag and puts focus back on the article box.
            EventHandler eventoCancel = (s, a) =>
            {
                _buscarArticuloLostFocus = false;
                txtArticulo.Foco(1);
            };
            // Packs the context into one pipe-separated string. For example, company 3, branch 5,
            // no provider, price list off and the base fragment give "3|5|0|False| and
            // (tblA.idEmpresa = 3 and tblA.idSucursal = 5)".
            var filtroVenta = ComprobanteActual.Empresa.Id + "|" + ComprobanteActual.Sucursal.Id + "|" + (ComprobanteActual.Proveedor != null ? ComprobanteActual.Proveedor.Id : 0)
                + "|" + _manejaPrecioLista.ToString() + "|" + FiltroTipo;
            // The stock flag passed to the search is true exactly when idCuentaAlmacen is
            // non-zero, and that same account id is passed last.
            ServiciosArticulo.BusquedaGenericaSQL(eventoTermino, eventoCancel, filtroVenta, _manejaPrecioLista, txtArticulo.Valor, idCuentaAlmacen != 0 ? true : false,
            cboEmpresa.SelectedId, cboSucursal.SelectedId, idCuentaAlmacen);
        }


        /// <summary>
        /// Establece la busqueda generica para seleccionar el proveedor
        /// </summary>
        private void ObtenerBusquedaProveedor()
        {
            // Opens the provider search and, on a pick, copies the provider into the voucher, then
            // runs the follow-up steps.
            AdministradorPersistencia ApProveedor = new AdministradorPersistencia()
            {
                TipoEntidad = typeof(Proveedor),
                TipoEntidadLista = typeof(ListaProveedor),
                PropiedadClave = "Clave"
            };
            ApProveedor.ResultadoBusqueda += (s, a) =>
            {
                var Proveedor = (Proveedor)ApProveedor.Entidad;
                // A missing payment form or payment method is passed on as id 0 instead of
                // failing.
                int idFormaPago = 0;
                int idMetodoPago = 0;
                if (Proveedor.FormaPago != null)
                {
                    idFormaPago = Proveedor.FormaPago.Id;
                }
                if (Proveedor.MetodoPago != null)
                {
                    idMetodoPago = Proveedor.MetodoPago.Id;
                }


                // A new DTO is created only for a non-zero provider id. With id 0, the existing
                // ComprobanteActual.Proveedor is kept and its Id and Rfc are overwritten below.
                if (Proveedor.Id != 0)
                {
                    ComprobanteActual.Proveedor = new ProveedorDTO();
                }
                AsignarVariablesProveedor(Proveedor.Id, Proveedor.Rfc, idFormaPago, idMetodoPago, "");

                txtProveedor.Text = Proveedor.Clave.ToString();

                ComprobanteActual.Proveedor.Id = Proveedor.Id;
                ComprobanteActual.Proveedor.Rfc = Proveedor.Rfc;
                lblNombreProveedor.Text = Proveedor.Nombre;

                // The follow-up runs in BuscarProveedor's callback, so it sees the provider data
                // that BuscarProveedor loads.
                BuscarProveedor("", (aa, ss) =>
                    {
                        // Voucher type 10 also loads the consignees for the stored branch
                        // consignee key.
                        if (_tipodetipoComprobante == 10)
                        {
                            ObtenerConsignados(_claveConsignadoSucursal);
                        }

                        // The question is asked only when the setting is on and the loaded
                        // provider applies the fiscal stimulus. Answering No clears the flag, and
                        // any other answer leaves it set.
                        if (_preguntarAplicaEstimulo && ComprobanteActual.Proveedor.AplicaEstimuloFiscal)
                        {
                            string texto = "¿El proveedor Aplica el estímulo Fiscal?";
                            var tipoAlerta = enumTipoAlerta.SiNo;
                            var tipoBotones = enumTipoSecuenciaBotones.DerechaAIzquierda;
                            EventHandler evento = (aaa, sss) =>
                            {
                                if (aaa.Equals(enumTipoBotonAlerta.No))
                                {
                                    ComprobanteActual.Proveedor.AplicaEstimuloFiscal = false;
                                }

                            };
                            CajaAlerta.Mostrar(texto, tipoAlerta, tipoBotones, evento);
                        }

                        // Focus moves to the consignee box right after CajaAlerta.Mostrar is
                        // called.
                        txtConsignadoA.Foco(0);

                    });
            };


            string FiltroTipo = "";

            // Uses the same company and branch choice as the article SQL search: catalog ids
            // unless both are zero.
            if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
            {
                FiltroTipo = string.Format(" and (Proveedor.idEmpresa = {0} and Proveedor.idSucursal = {1})", this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);

            }
            else
            {
                FiltroTipo = string.Format(" and (Proveedor.idEmpresa = {0} and Proveedor.idSucursal = {1})", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
            }
            // The generic SQL search gets the persistence manager, the dialog title, an empty
            // initial text, null and the provider filter.
            Catalagos.BusquedaGenerica.ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(ApProveedor, "Cuenta Por Pagar - Proveedores", "", null, FiltroTipo);

        }

        /// <summary>
        /// Establece la busqueda generica para seleccionar el consignado a
        /// </summary>
        private void ObtenerBusquedaConsignadoA()
        {
            // Opens the consignee dialog, always filtered to Tipo = 3. The format call has no
            // placeholders, so the filter text is used unchanged.
            AdministradorPersistencia ApConsignadoA = new AdministradorPersistencia()
            {
                TipoEntidad = typeof(ConsignadoA),
                TipoEntidadLista = typeof(ListaConsignadoA),
                PropiedadClave = "Clave"
            };
            ApConsignadoA.ResultadoBusqueda += (s, a) =>
            {
                var ConsignadoA = (ConsignadoA)ApConsignadoA.Entidad;
                txtConsignadoA.Text = ConsignadoA.Clave.ToString();
                if (ComprobanteActual.ConsignadoA == null)
                {
                    ComprobanteActual.ConsignadoA = new ConsignadoA();
                }
                // The voucher ends up holding the selected entity itself, whatever it held before.
                ComprobanteActual.ConsignadoA = ConsignadoA;

                lblNombreConsignado.Text = ConsignadoA.Nombre;
                txtConsignadoA.Foco(0);
            };
            // The dialog opens with an empty search text, and the zero-width Id column is carried
            // with each row.
            BusquedaGenerica P = new BusquedaGenerica(ApConsignadoA, "")
            {
                Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.Relative)) },
                FiltroTipo = String.Format(" Tipo = 3 ", new object[] { }),
                NombreArchivoExcel = "Consignado A.",
                Columnas = new ListaColumnaBusqueda()
                {
                    new ColumnaBusqueda(){ PropiedadMapeo="Id", Alineacion=TextAlignment.Left, Ancho=0,Encabezado="Id",  },
                    new ColumnaBusqueda(){ PropiedadMapeo="Clave", Alineacion=TextAlignment.Center, Encabezado="Clave", Ancho=40, },
                    new ColumnaBusqueda(){ PropiedadMapeo="Nombre", Alineacion=TextAlignment.Center, Encabezado="Nombre",  Ancho=80,},
                    new ColumnaBusqueda(){ PropiedadMapeo="RFC", Alineacion=TextAlignment.Center, Encabezado="R.F.C.", Ancho=80,},
                    new ColumnaBusqueda(){ PropiedadMapeo="CURP", Alineacion=TextAlignment.Center, Encabezado="C.U.R.P.", Ancho=120,},
                    new ColumnaBusqueda(){ PropiedadMapeo="Direccion.PaisNombre", Alineacion=TextAlignment.Center, Encabezado="País",  Ancho=60,},
                    new ColumnaBusqueda(){ PropiedadMapeo="Direccion.CodigoPostal", Alineacion=TextAlignment.Center, Encabezado="Código Postal",  Ancho=60,},
                    new ColumnaBusqueda(){ PropiedadMapeo="Direccion.Calle", Alineacion=TextAlignment.Center, Encabezado="Calle",  Ancho=80,},
                    new ColumnaBusqueda(){ PropiedadMapeo="Direccion.Colonia", Alineacion=TextAlignment.Center, Encabezado="Colonia",  Ancho=80,},
                    new ColumnaBusqueda(){ PropiedadMapeo="Direccion.Ciudad", Alineacion=TextAlignment.Center, Encabezado="Ciudad",  Ancho=80,},
                    new ColumnaBusqueda(){ PropiedadMapeo="Direccion.Municipio", Alineacion=TextAlignment.Center, Encabezado="Municipio",  Ancho=80,},
                    new ColumnaBusqueda(){ PropiedadMapeo="Direccion.EstadoNombre", Alineacion=TextAlignment.Center, Encabezado="Estado",  Ancho=80,},
                    new ColumnaBusqueda(){ PropiedadMapeo="Direccion.EntreCalle", Alineacion=TextAlignment.Center, Encabezado="Entre Calles",  Ancho=80,},
                    new ColumnaBusqueda(){ PropiedadMapeo="Direccion.Telefono", Alineacion=TextAlignment.Center, Encabezado="Telefonos",  Ancho=80,},
                    new ColumnaBusqueda(){ PropiedadMapeo="Direccion.Internet", Alineacion=TextAlignment.Center, Encabezado="Internet",  Ancho=80,},
                   
                }
            };
            P.Show();

        }

        /// <summary>
        /// Asks the server whether the selected company and branch use price lists. The call is
        /// asynchronous, so _manejaPrecioLista changes only when the response arrives.
        /// </summary>
        private void ObtenerManejoListaPrecio()
        {
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Ventas/ObtenerManejoListaPrecio";
            peticion.Params = new Dictionary<string, object>()
            {
                { "idEmpresa", cboEmpresa.SelectedId },
                { "idSucursal", cboSucursal.SelectedId }
            };
            peticion.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // Only the exact text "True" turns the flag on. Any other message, such as
                    // "true", turns it off, and a response with an error leaves the flag
                    // unchanged.
                    _manejaPrecioLista = serverResult.message == "True" ? true : false;
                }
            };
            peticion.Request();
        }
   
        #endregion
    }
}
