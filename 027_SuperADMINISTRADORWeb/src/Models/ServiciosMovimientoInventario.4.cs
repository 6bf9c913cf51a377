/*
 * Builds inventory movements that mirror an existing movement, using the cost layers recorded for
 * each source line. ObtenerDetalledeMovimientodesdeArticuloCosteo reads settings for the
 * destination branch and, when a setting asks for it, checks that each article exists there. It
 * turns each non-zero cost layer into a line under a new header, saves it with SaveSL, and in one
 * EsCYVANO case saves a second header that copies those lines. GenerardobleSalidadelResguardo
 * copies layers in the same way into one extra header in the source's own branch. EsCYVANO, EsKN
 * and EsCALNORIA compare the session company's name with fixed names to choose company-specific
 * branches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;
using SuperADMINISTRADOR.Web.Controllers;
using System.Web;
using System.Data.SqlClient;
using NHibernate.Linq;
using NHibernate.Transform;
using NHibernate;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>,
        IServiciosMovimientoInventario
    {
        /// <summary>
        /// Does nothing unless datosDestino is given. datosDestino is read by position: [0]
        /// destination company id, [1] destination branch id, [2] inventory account, [3] entry/exit
        /// concept. entidad must already have saved details, because the cost layers are looked up
        /// by each detail's Id. When datosDestino is given, the caller's
        /// _ponerCostoUCcuandoCostoCero is replaced by the destination's setting.
        /// </summary>
        private void ObtenerDetalledeMovimientodesdeArticuloCosteo(MovimientoInventario entidad, List<int> datosDestino = null, List<long> idsComprobanteVentaDetalle = null, bool esCancelacion = false, bool esEnTransito = false, bool esRemisionFromResguardo = false, bool _ponerCostoUCcuandoCostoCero = false, bool _esRecepciondeTraspasosenTransito = false, int pTipodeComprobante = 23)
        {
            // Each service is resolved by name from the Spring context on every call, so the
            // method picks up whatever objects the context holds under these names.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            IServiciosArticuloIdentificado serviciosArticuloIdentificado = (IServiciosArticuloIdentificado)ctx.GetObject("ServiciosArticuloIdentificado");
            IServiciosInformacionAduanera serviciosInformacionAduanera = (IServiciosInformacionAduanera)ctx.GetObject("ServiciosInformacionAduanera");
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            // The current transaction for the session database is passed to the raw SQL lookups
            // below, so they read inside the same transaction as the save.
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // These two are set only in the EsCYVANO branch where origin and destination are the
            // same branch. They decide whether a second movement is saved after the first one.
            bool esTraspasoKNMatriz = false;
            int claveCuentaTraspasoKN = 0;

            // esMov marks a move within one branch that is not a reception of in-transit
            // transfers. In that case the article's own account does not replace the configured
            // one.
            bool esMov = false;
            int cuentaMovimiento = 0;

            // cuenta is the account that overrides each detail's account. If it stays 0, each line
            // keeps the account of its source detail.
            int cuenta = 0;

            if (datosDestino != null)
            {
                int idempresaDestino = datosDestino[0];
                int idsucursalDestino = datosDestino[1];


                // When the numbering lookup returns 0, the header falls back to the source clave
                // plus one. For example, a source clave of 120 gives 121.
                int clave = ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(idempresaDestino, idsucursalDestino, entidad.TipoPoliza.Id, entidad.Fecha, null);
                if (clave == 0)
                    clave = entidad.Clave + 1;

                int sucursalOrigen = entidad.Sucursal.Id;
                int sucursalDestino = idsucursalDestino;

                // A move inside the same branch is never treated as in transit, whatever the
                // caller passed.
                if (sucursalDestino == sucursalOrigen)
                {
                    esEnTransito = false;

                    if (!_esRecepciondeTraspasosenTransito)
                    {
                        esMov = true;
                    }
                }

                int idcuentaEnTransito = 0;


                // The in-transit account is read from the destination's settings. It is used in
                // place of datosDestino[2] only when it is configured with a non-empty numeric
                // value.
                if (esEnTransito)
                {
                    ConfiguracionGlobal inventarioEnTransitoAux = new ConfiguracionGlobal();
                    inventarioEnTransitoAux = serviciosConfiguracionGlobal.ObtenerCampoValorByCampo(idempresaDestino, idsucursalDestino, "DiversosCuentaInventarioParaTraspasosEnTransito");

                    // For EsCYVANO, if the first source detail's account Id is 18, a different
                    // settings key is used. Only the first detail is checked, so it decides for
                    // the whole movement.
                    if (EsCYVANO())
                    {
                        if (entidad.MovimientosDetalle[0].CuentaInventario.Id == 18)
                        {
                            inventarioEnTransitoAux = serviciosConfiguracionGlobal.ObtenerCampoValorByCampo(idempresaDestino, idsucursalDestino, "DiversosCuentaInventarioParaTraspasosEnTransitoEspecial");
                        }
                    }
                    if (inventarioEnTransitoAux != null)
                    {
                        if (!string.IsNullOrEmpty(inventarioEnTransitoAux.Valor))
                        {
                            // int.Parse throws a FormatException if the stored value is not
                            // numeric.
                            idcuentaEnTransito = int.Parse(inventarioEnTransitoAux.Valor);
                        }
                        else
                        {
                            // The exception stops the whole transfer before any header is saved.
                            // It fires only for real in-transit sends, not for receptions.
                            if (esEnTransito && !_esRecepciondeTraspasosenTransito && !esMov)
                            {
                                throw new VelleLioException("La Sucursal DESTINO: No tiene Configurada cuenta de Inventario para TRASPASOS EN TRANSITO, " +
                                 " \n \nfavor de configurar en OTRAS OPCIONES de Inventarios, sección Generales/Traspasos en Transito.");
                            }
                        }
                    }
                }
                // For EsCYVANO, a same-branch move whose first detail has account Id 21 needs a
                // second movement. Its concept comes from the settings. If that setting is empty,
                // claveCuentaTraspasoKN stays 0 and the second movement is skipped.
                if (EsCYVANO())
                {
                    if (idsucursalDestino == entidad.Sucursal.Id)
                    {
                        if (entidad.MovimientosDetalle[0].CuentaInventario.Id == 21)
                        {
                            esTraspasoKNMatriz = true;
                            ConfiguracionGlobal inventarioEnTransitoAuxTraspasoKN = serviciosConfiguracionGlobal.ObtenerCampoValorByCampo(idempresaDestino, idsucursalDestino, "DiversosConceptoESParaTraspasosEnTransitoEspecial");
                            if (inventarioEnTransitoAuxTraspasoKN != null)
                            {
                                if (!string.IsNullOrEmpty(inventarioEnTransitoAuxTraspasoKN.Valor))
                                {
                                    claveCuentaTraspasoKN = int.Parse(inventarioEnTransitoAuxTraspasoKN.Valor);
                                }
                            }
                        }
                    }
                }
                // This destination setting alone decides whether zero-cost layers get the last
                // purchase cost. Convert.ToBoolean accepts "true" or "false" in any letter case
                // and throws a FormatException for other text.
                ConfiguracionGlobal inventarioPonerCostoUCCuandoCosteoEnTraspasos = serviciosConfiguracionGlobal.ObtenerCampoValorByCampo(idempresaDestino, idsucursalDestino, "DiversosInventariosCostearUltimaCompraenTraspasos");
                _ponerCostoUCcuandoCostoCero = false;
                if (inventarioPonerCostoUCCuandoCosteoEnTraspasos != null)
                {
                    if (!string.IsNullOrEmpty(inventarioPonerCostoUCCuandoCosteoEnTraspasos.Valor))
                    {
                        _ponerCostoUCcuandoCostoCero = Convert.ToBoolean(inventarioPonerCostoUCCuandoCosteoEnTraspasos.Valor);
                    }
                }

                if (esEnTransito)
                {
                    // In transit, a configured transit account wins. Otherwise, or when no transit
                    // account is configured, datosDestino[2] is used.
                    cuenta = idcuentaEnTransito == 0 ? datosDestino[2] : idcuentaEnTransito;
                }
                else
                {
                    cuenta = datosDestino[2];
                }

                int conceptoEntradaSalida_aux = datosDestino[3];

                // The header belongs to the destination company and branch, but it copies the
                // policy type, dates, period and observations from the source. Its details are
                // attached only after every source line has been processed.
                MovimientoInventario movEncabezado = new MovimientoInventario()
                {
                    Empresa = new EmpresaDTO() { Id = idempresaDestino },
                    Sucursal = new SucursalDTO() { Id = idsucursalDestino },
                    TipoPoliza = entidad.TipoPoliza,
                    Fecha = entidad.Fecha,
                    FechaCancelado = entidad.FechaCancelado,
                    Hora = entidad.Hora,
                    Clave = clave,
                    Anio = entidad.Anio,
                    Mes = entidad.Mes,
                    Observaciones = entidad.Observaciones,
                };

                var detalles = new List<MovimientoInventarioDetalle>();

                var idarticulo = 0;
                // Collects one "clave - Nombre" line for each article missing at the destination,
                // so that a single exception can list all of them.
                string nombresArticulo = "";
                bool usaClaveUnica = false;

                // This setting is read for the source company and branch, not the destination. A
                // non-null value must convert with Convert.ToBoolean, or a FormatException is
                // thrown.
                dynamic esClaveUnica = serviciosBaseDatos.ObtenerDiversos(entidad.Empresa.Id, entidad.Sucursal.Id, "DiversosInventariosBuscarCodigoArticuloPorSucursal", tx);

                if (esClaveUnica != null)
                {
                    usaClaveUnica = Convert.ToBoolean(esClaveUnica.ToString());
                }

                var numeroFilasConError = 0;

                foreach (MovimientoInventarioDetalle movDetalle in entidad.MovimientosDetalle)
                {
                    if (usaClaveUnica)
                    {
                        // Counts the articles in the destination company and branch that share the
                        // source article's clave. A count of 0 means the article is not registered
                        // at the destination.
                        var hayArticulonoduplicado = int.Parse(serviciosBaseDatos.ObtenerFieldArticuloCosteo(tx, "  select (select isnull(count(arti.id),0) from tblArticulos arti WITH(NOLOCK) where arti.clave = art.clave "
                                     + " and arti.idEmpresa = " + idempresaDestino + " and arti.idSucursal = " + idsucursalDestino + "  ) as cuenta from tblArticulos art WITH(NOLOCK) where art.id = "
                                   + movDetalle.ArticuloServicio.Id.ToString() + " ").ToString());
                        // A missing article does not stop the loop. Its lines are still built, and
                        // the error is raised after every detail has been checked.
                        if (hayArticulonoduplicado == 0)
                        {
                            object idArticuloNoExiste = serviciosBaseDatos.ExecuteScalar(tx, "  select clave + ' - ' + Nombre from tblArticulos art WITH(NOLOCK) where art.id = "
                                 + movDetalle.ArticuloServicio.Id.ToString() + " ");
                            nombresArticulo = nombresArticulo + idArticuloNoExiste.ToString() + "\n";
                            numeroFilasConError = numeroFilasConError + 1;
                        }
                    }


                    bool esPrimeraInfoAduanera = false;
                    long idComprobanteVentaDetalle = idsComprobanteVentaDetalle[idarticulo];
                    // Each source detail can have several cost layers. Every layer with a non-zero
                    // quantity becomes its own line. For example, 10 units split as 4 at 100 and 6
                    // at 110 give two lines with ImporteCargo 400 and 660.
                    var acoList = serviciosArticuloCosteo.ObtenerListaArticuloCosteoPorIdMovInvDet(movDetalle.Id);



                    // Orden restarts at 0 for each source detail, so it numbers lines within one
                    // source detail's group, not across the whole header.
                    int orden = 0;

                    if (cuenta == 0)
                    {
                        cuentaMovimiento = movDetalle.CuentaInventario.Id;
                    }
                    else
                    {
                        cuentaMovimiento = cuenta;
                    }

                    // Reads the article's inventory account from tblArticulos by the article id.
                    // int.Parse throws if the query returns no numeric value.
                    var cuentaArticuloOrigen = int.Parse(serviciosBaseDatos.ObtenerFieldArticuloCosteo(tx, "select idCuentaSAInventario from tblArticulos where id = "
                        + movDetalle.ArticuloServicio.Id.ToString()).ToString());
                    var cuentaArticuloDestino = int.Parse(serviciosBaseDatos.ObtenerFieldArticuloCosteo(tx, "select idCuentaSAInventario from tblArticulos where id = "
                        + movDetalle.ArticuloServicio.Id.ToString()).ToString());
                    // For non-transit, non-internal moves the article's own account overrides the
                    // configured one, except for CALNORIA, which keeps the configured account.
                    if (!esEnTransito)
                    {
                        if (cuentaArticuloOrigen != cuentaMovimiento)
                        {
                            if (!esMov)
                            {
                                if (!EsCALNORIA())
                                {
                                    cuentaMovimiento = cuentaArticuloOrigen;
                                }
                            }
                        }
                    }



                    foreach (var aco in acoList)
                    {
                        // The last purchase cost is written onto the layer object itself before
                        // the line copies it. A layer with cost 0 then carries that purchase cost
                        // into both the unit cost and the amount.
                        if (_ponerCostoUCcuandoCostoCero)
                        {
                            if (aco.Costo == 0)
                            {
                                decimal costoUC = serviciosArticuloCosteo.ObtenerCostoUltimaCompraNuevo(aco.IdEmpresa.Id, aco.IdSucursal.Id, aco.IdCuentaInventario.Id, aco.Articulo.Id, null);
                                aco.Costo = costoUC;
                            }
                        }
                        // A layer is skipped only when its credit and charge quantities sum to
                        // zero. The line's quantities and amount are taken from CantidadAbono
                        // alone.
                        if (aco.CantidadAbono + aco.CantidadCargo != 0)
                        {
                            var mid = new MovimientoInventarioDetalle();
                            mid.MovimientoInventario = movEncabezado;
                            // All lines in one source detail's group use the same account, chosen
                            // above for that detail.
                            mid.CuentaInventario = new CuentaInventario() { Id = cuentaMovimiento };
                            mid.ArticuloServicio = movDetalle.ArticuloServicio;
                            mid.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = conceptoEntradaSalida_aux };
                            mid.Orden = orden;
                            mid.ComprobanteSerie = movDetalle.ComprobanteSerie;
                            mid.ComprobanteFolio = movDetalle.ComprobanteFolio;
                            mid.MovimientoAutomatico = movDetalle.MovimientoAutomatico;
                            mid.CantidadCompra = aco.CantidadAbono;
                            mid.CantidadVenta = aco.CantidadAbono;
                            mid.FactorConversion = movDetalle.FactorConversion;
                            mid.CostoUnitarioCompra = aco.Costo;
                            mid.CostoUnitarioVenta = aco.Costo;
                            mid.ImporteCargo = aco.CantidadAbono * aco.Costo;
                            mid.ImporteAbono = 0;
                            // Every line in this header is a charge, so ImporteAbono is always 0
                            // here.
                            mid.CargoAbono = "C";
                            mid.CantidadDos = movDetalle.CantidadDos;
                            mid.Usuario = movDetalle.Usuario;
                            mid.Fecha = movDetalle.Fecha;
                            mid.Hora = movDetalle.Hora;
                            mid.ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario() { Id = movDetalle.ComprobanteVentaDetalle.Id };
                            // Customs data, identified articles and lots are attached only to the
                            // first line built from each source detail. Later lines get null, so
                            // these lists are not repeated across cost layers.
                            mid.ListaInformacionAduanera = esPrimeraInfoAduanera ? null : movDetalle.ListaInformacionAduanera;
                            mid.ListaArticulosIdentificados = esPrimeraInfoAduanera ? null : movDetalle.ListaArticulosIdentificados;
                            mid.ListaLotesdeInventario = esPrimeraInfoAduanera ? null : movDetalle.ListaLotesdeInventario;
                            orden++;
                            esPrimeraInfoAduanera = true;
                            detalles.Add(mid);
                        }
                    }
                }
                // The exception is raised before SaveSL, so no destination header is saved when
                // any article is missing.
                if (numeroFilasConError > 0)
                {
                    throw new VelleLioException("En este Traspaso los siguientes Articulos que no existen en la Sucursal Destino, \n" + nombresArticulo + " \nFavor de Verificarlo y darlo de alta");
                }
                movEncabezado.MovimientosDetalle = detalles;
                // The destination movement is saved before any second movement is built, because
                // the second one reads the lines saved here.
                this.SaveSL(movEncabezado);

                // The second movement goes to the same destination with freshly numbered clave. It
                // reuses the lines just built, excluding those with zero CantidadVenta.
                if (esTraspasoKNMatriz && claveCuentaTraspasoKN != 0)
                {
                    clave = ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(idempresaDestino, idsucursalDestino, entidad.TipoPoliza.Id, entidad.Fecha, null);
                    if (clave == 0)
                        clave = entidad.Clave + 1;
                    MovimientoInventario movEncabezado2 = new MovimientoInventario()
                    {
                        Empresa = new EmpresaDTO() { Id = idempresaDestino },
                        Sucursal = new SucursalDTO() { Id = idsucursalDestino },
                        TipoPoliza = entidad.TipoPoliza,
                        Fecha = entidad.Fecha,
                        FechaCancelado = entidad.FechaCancelado,
                        Hora = entidad.Hora,
                        Clave = clave,
                        Anio = entidad.Anio,
                        Mes = entidad.Mes,
                        Observaciones = entidad.Observaciones,
                    };

                    int orden = 0;
                    var detalles2 = new List<MovimientoInventarioDetalle>();
                    foreach (MovimientoInventarioDetalle movDetalle in movEncabezado.MovimientosDetalle)
                    {
                        if (movDetalle.CantidadVenta != 0)
                        {
                            // Each copied line uses the concept read from settings and is marked
                            // "A". Its ImporteCargo is quantity times unit cost: for example, 6
                            // units at 110 give 660. Its account is cuentaMovimiento as last set
                            // in the loop above, so every copied line shares the final detail's
                            // account.
                            var mid2 = new MovimientoInventarioDetalle()
                            {
                                MovimientoInventario = movEncabezado2,
                                CuentaInventario = new CuentaInventario() { Id = cuentaMovimiento },
                                ArticuloServicio = movDetalle.ArticuloServicio,
                                ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = claveCuentaTraspasoKN },
                                Orden = orden,
                                ComprobanteSerie = movDetalle.ComprobanteSerie,
                                ComprobanteFolio = movDetalle.ComprobanteFolio,
                                MovimientoAutomatico = movDetalle.MovimientoAutomatico,
                                CantidadCompra = movDetalle.CantidadCompra,
                                CantidadVenta = movDetalle.CantidadVenta,
                                FactorConversion = movDetalle.FactorConversion,
                                CostoUnitarioCompra = movDetalle.CostoUnitarioCompra,
                                CostoUnitarioVenta = movDetalle.CostoUnitarioVenta,
                                ImporteCargo = movDetalle.CantidadVenta * movDetalle.CostoUnitarioVenta,
                                ImporteAbono = 0,
                                CargoAbono = "A",
                                CantidadDos = movDetalle.CantidadDos,
                                Usuario = movDetalle.Usuario,
                                Fecha = movDetalle.Fecha,
                                Hora = movDetalle.Hora,
                                ComprobanteVentaDetalle = movDetalle.ComprobanteVentaDetalle,
                                ListaInformacionAduanera = movDetalle.ListaInformacionAduanera,
                                ListaArticulosIdentificados = movDetalle.ListaArticulosIdentificados,
                                ListaLotesdeInventario = movDetalle.ListaLotesdeInventario,
                            };
                            orden++;
                            detalles2.Add(mid2);
                        }
                    }
                    movEncabezado2.MovimientosDetalle = detalles2;
                    this.SaveSL(movEncabezado2);
                }
            }
        }

        /// <summary>
        /// Metodo de verdad/falso, regresa true si la Empresa es CYVANO...
        /// </summary>
        /// <returns></returns>
        private bool EsCYVANO()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            string nombreEmpresa = serviciosEmpresa.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));

            if (nombreEmpresa.Equals("FIERRO Y LAMINA DE LOS MOCHIS, S.A. DE C.V.") || nombreEmpresa.Equals("FIERRO Y LAMINA CONSTRUCCION SAPI DE CV") || nombreEmpresa.Equals("FIERRO Y LAMINA DE OCCIDENTE SAPI DE CV"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the session company's name exactly matches one fixed name.
        /// </summary>
        private bool EsKN()
        {
            // Each call resolves the service and queries the name again. int.Parse throws if
            // sm.idEmpresa is not numeric.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            string nombreEmpresa = serviciosEmpresa.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));

            // string.Equals is a case-sensitive ordinal match, so any difference in spacing or
            // punctuation gives false. A null name throws a NullReferenceException.
            if (nombreEmpresa.Equals("VELDEDEX MATERIALES, S.A. DE C.V."))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only for one exact company name. It is used above to keep the configured
        /// account instead of the article's own account.
        /// </summary>
        private bool EsCALNORIA()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            string nombreEmpresa = serviciosEmpresa.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));

            if (nombreEmpresa.Equals("ACEROS MURILLO, S.A. DE C.V."))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds one extra header in the same company and branch as entidad, holding a line for
        /// each non-zero cost layer of each source detail. Each line uses the account given in
        /// datosDestino[2]. Nothing is done when entidad has no details.
        /// </summary>
        private void GenerardobleSalidadelResguardo(MovimientoInventario entidad, List<int> datosDestino = null, List<long> idsComprobanteVentaDetalle = null, bool esCancelacion = false, bool esEnTransito = false, bool esRemisionFromResguardo = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            IServiciosArticuloIdentificado serviciosArticuloIdentificado = (IServiciosArticuloIdentificado)ctx.GetObject("ServiciosArticuloIdentificado");
            IServiciosInformacionAduanera serviciosInformacionAduanera = (IServiciosInformacionAduanera)ctx.GetObject("ServiciosInformacionAduanera");
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            // The transaction is obtained in the same way as in the method above.
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            int cuenta = 0;
            int claveCuentaTraspasoKN = 0;

            if (entidad.MovimientosDetalle.Count > 0)
            {
                claveCuentaTraspasoKN = 14;
                // The clave is always the source clave plus one. Unlike the transfer method, it
                // does not ask for the next available number.
                MovimientoInventario movEncabezado2 = new MovimientoInventario()
                {
                    Empresa = new EmpresaDTO() { Id = entidad.Empresa.Id },
                    Sucursal = new SucursalDTO() { Id = entidad.Sucursal.Id },
                    TipoPoliza = entidad.TipoPoliza,
                    Fecha = entidad.Fecha,
                    FechaCancelado = entidad.FechaCancelado,
                    Hora = entidad.Hora,
                    Clave = entidad.Clave + 1,
                    Anio = entidad.Anio,
                    Mes = entidad.Mes,
                    Observaciones = entidad.Observaciones,
                };

                var detalles2 = new List<MovimientoInventarioDetalle>();
                int orden2 = 0;
                // The inventory account comes from datosDestino[2]. If it is 0, the first detail
                // throws before anything is saved.
                claveCuentaTraspasoKN = datosDestino[2];
                int idcuentaInventario = 0;


                foreach (MovimientoInventarioDetalle movDetalle in entidad.MovimientosDetalle)
                {


                    // The ids are matched to the details by position, so the list needs at least
                    // as many entries as entidad has details. Otherwise indexing throws an
                    // ArgumentOutOfRangeException.
                    long idComprobanteVentaDetalle = idsComprobanteVentaDetalle[cuenta];

                    var acoList = serviciosArticuloCosteo.ObtenerListaArticuloCosteoPorIdMovInvDet(movDetalle.Id);

                    if (claveCuentaTraspasoKN == 0)
                    {

                        throw new VelleLioException("No hay datos de Cuenta de Inventarios de Resguardo, no se puede hacer la Remisión");
                    }
                    else
                    {
                        idcuentaInventario = claveCuentaTraspasoKN;
                    }
                    foreach (var aco in acoList)
                    {
                        if (aco.CantidadAbono + aco.CantidadCargo != 0)
                        {
                            // Unlike the transfer lines, these keep the source detail's concept
                            // and CargoAbono. They carry identified articles on every line and
                            // attach no customs or lot data.
                            var mid2 = new MovimientoInventarioDetalle()
                            {
                                MovimientoInventario = movEncabezado2,
                                CuentaInventario = new CuentaInventario() { Id = idcuentaInventario },
                                ArticuloServicio = movDetalle.ArticuloServicio,
                                ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = movDetalle.ConceptoEntradaSalida.Id },
                                Orden = orden2,
                                ComprobanteSerie = movDetalle.ComprobanteSerie,
                                ComprobanteFolio = movDetalle.ComprobanteFolio,
                                MovimientoAutomatico = movDetalle.MovimientoAutomatico,
                                CantidadCompra = aco.CantidadAbono,
                                CantidadVenta = aco.CantidadAbono,
                                FactorConversion = movDetalle.FactorConversion,
                                CostoUnitarioCompra = aco.Costo,
                                CostoUnitarioVenta = aco.Costo,
                                ImporteCargo = aco.CantidadAbono * aco.Costo,
                                ImporteAbono = 0,
                                CargoAbono = movDetalle.CargoAbono,
                                CantidadDos = movDetalle.CantidadDos,
                                Usuario = movDetalle.Usuario,
                                Fecha = movDetalle.Fecha,
                                Hora = movDetalle.Hora,
                                ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario() { Id = idComprobanteVentaDetalle },
                                ListaArticulosIdentificados = movDetalle.ListaArticulosIdentificados,
                            };
                            orden2++;
                            detalles2.Add(mid2);
                        }
                    }
                    // cuenta is a position counter that keeps idsComprobanteVentaDetalle aligned
                    // with the details. It is not an account id.
                    cuenta++;
                }
                movEncabezado2.MovimientosDetalle = detalles2;
                // The header is saved only once, after all details have been processed, so an
                // exception in the loop leaves nothing saved.
                this.SaveSL(movEncabezado2);
            }
        }
    }
}
