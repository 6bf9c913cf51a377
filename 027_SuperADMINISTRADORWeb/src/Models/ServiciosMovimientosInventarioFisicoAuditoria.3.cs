/*
 * Turns the positional rows that the inventory audit screen posts into physical-inventory audit
 * detail entities, and turns a detail back into such a row. The first GetListDetail overload walks
 * each row and hands it to LlenadoMovimientosInventarioFisicoDetalle. That method resolves the
 * article, the entry/exit concept and the cause of difference through services fetched by name
 * from the Spring context. It also unpacks the '~'/'¬' packed strings for lots and identified
 * articles, then stamps user, date and time. AsignarDetalleInv copies screen values onto a detail
 * loaded from the database, and the remaining methods read the header's Id and Folio through the
 * DAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate.Criterion;
using NHibernate.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientosInventarioFisicoAuditoria : ServiciosBarraBotones<MovimientosInventarioFisicoAuditoria, long>, IServiciosMovimientosInventarioFisicoAuditoria, IGenericServices<MovimientosInventarioFisicoAuditoria, long>
    {
        #region Metodos

        /// <summary>
        /// Builds one detail per row, where each element of listArray must itself be an Array laid
        /// out as LlenadoMovimientosInventarioFisicoDetalle expects (at least 15 positions). A null
        /// input returns null rather than an empty list, so callers must check for null; an empty
        /// array returns an empty list.
        /// </summary>
        public List<MovimientosInventarioFisicoDetalleAuditoria> GetListDetail(Array listArray, bool TipoMovimientoManual, int idUsuarioSession,
                                                                          string fecha = "", string hora = "", int _idEmpresa = 0, int _idSucursal = 0)
        {
            if (listArray == null)
            {
                return null;
            }
            List<MovimientosInventarioFisicoDetalleAuditoria> detailValues = new List<MovimientosInventarioFisicoDetalleAuditoria>();

            for (int i = 0; i < listArray.Length; i++)
            {
                MovimientosInventarioFisicoDetalleAuditoria objDetail = new MovimientosInventarioFisicoDetalleAuditoria();
                var row = (Array)listArray.GetValue(i);
                // Position 9 carries the database Id of an existing detail; 0 or null
                // (Convert.ToInt64(null) is 0) leaves the entity as new so it will be inserted
                // rather than updated.
                if (Convert.ToInt64(row.GetValue(9)) != 0)
                {
                    objDetail.Id = Convert.ToInt64(row.GetValue(9));
                }
                if (objDetail == null)
                {
                    objDetail = new MovimientosInventarioFisicoDetalleAuditoria();
                }

                /*El enviar Idusuario por parametro en la llamada es una forma temporal, ya que se debe de
                 pasar un Id de sesion a la capa de negacio por derecho se enfoque en backEnd    
                 */
                LlenadoMovimientosInventarioFisicoDetalle(objDetail, row, TipoMovimientoManual, idUsuarioSession, fecha, hora, _idEmpresa, _idSucursal);

                // The list keeps the input row order, so index i of the result matches row i of
                // the grid.
                detailValues.Add(objDetail);
            }
            return detailValues;
        }

        /// <summary>
        /// A second row layout, different from the one the first overload uses: 0 account DTO, 1
        /// article DTO, 2 ConceptoEntradaSalida object, 3 system stock, 4 physical count, 5
        /// difference, 6 conversion factor, 7 Id. No article, concept or lot lookups are made here,
        /// only the user lookup. Unlike the other overload, listArray is read without a null check.
        /// </summary>
        public List<MovimientosInventarioFisicoDetalleAuditoria> GetListDetail(Array listArray, bool tipoMovimientoManual, int idUsuarioSession,
                                                                          int idMoneda = 0, decimal tipoCambio = 0)
        {
            // Services are pulled by name from the Spring application context at call time rather
            // than injected, so the names must match the object definitions in the context
            // configuration.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario ServiciosUsuario =
                (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            List<MovimientosInventarioFisicoDetalleAuditoria> detailValues = new List<MovimientosInventarioFisicoDetalleAuditoria>();

            for (int i = 0; i < listArray.Length; i++)
            {
                MovimientosInventarioFisicoDetalleAuditoria objDetail = new MovimientosInventarioFisicoDetalleAuditoria();
                var row = (Array)listArray.GetValue(i);
                // Empty account and article objects are set first so that a null cell in the row
                // still leaves a non-null reference on the detail.
                objDetail.CuentaInventario = new CuentaInventarioDTO();
                objDetail.ArticuloServicio = new ArticuloDTO();
                objDetail.ConceptoEntradaSalida = new ConceptoEntradaSalida();

                if ((CuentaInventarioDTO)row.GetValue(0) != null)
                {
                    objDetail.CuentaInventario = (CuentaInventarioDTO)row.GetValue(0);
                }
                if ((ArticuloServicio)row.GetValue(1) != null)
                {
                    objDetail.ArticuloServicio = (ArticuloDTO)row.GetValue(1);
                }
                // The concept is taken as-is from the row and may end up null, unlike account and
                // article.
                objDetail.ConceptoEntradaSalida = (ConceptoEntradaSalida)row.GetValue(2);
                // Each numeric cell goes through Convert.ToDecimal, so a null cell becomes 0 and a
                // numeric string such as "12.5" is parsed; a non-numeric string throws.
                if (Convert.ToDecimal(row.GetValue(3)) == 0)
                {
                    objDetail.ExistenciaSistema = 0;
                }
                else
                {
                    objDetail.ExistenciaSistema = Convert.ToDecimal(row.GetValue(3));
                }
                if (Convert.ToDecimal(row.GetValue(4)) == 0)
                {
                    objDetail.ConteoFisico = 0;
                }
                else
                {
                    objDetail.ConteoFisico = Convert.ToDecimal(row.GetValue(4));
                }
                if (Convert.ToDecimal(row.GetValue(5)) == 0)
                {
                    objDetail.Diferencia = 0;
                }
                else
                {
                    objDetail.Diferencia = Convert.ToDecimal(row.GetValue(5));
                }
                if (Convert.ToDecimal(row.GetValue(6)) == 0)
                {
                    objDetail.FactorConversion = 0;
                }
                else
                {
                    objDetail.FactorConversion = Convert.ToDecimal(row.GetValue(6));
                }
                // Id comes from position 7 in this layout; a null cell gives 0, which marks the
                // detail as new.
                objDetail.Id = Convert.ToInt64(row.GetValue(7));

                /*Se estan obteniendo los datos del Usuario*/
                var usuario = ServiciosUsuario.FindDTOById(idUsuarioSession);
                // The user is looked up once per row with the same session id, so every detail in
                // the result carries an equal user DTO.
                objDetail.Usuario = usuario;
                detailValues.Add(objDetail);
            }

            return detailValues;
        }

        /// <summary>
        /// Runs a DAO query that matches each entry of propertys against the value at the same
        /// index of values, projecting only Id and Folio. The returned array is read as [Id,
        /// Folio]. When the DAO returns null, a header with Id 0 and Folio 0 is returned instead of
        /// null. Both values are converted with Convert.ToInt32.
        /// </summary>
        public MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoriaDTO(string[] propertys, object[] values)
        {
            string projection1 = "Id";
            string projection2 = "Folio";
            string[] projections = { projection1, projection2 };
            Array Lista = _DAO.FindByExpressionsProjections(propertys, values, projections);
            return new MovimientosInventarioFisicoAuditoria
            {
                Id = Lista != null ? Convert.ToInt32(Lista.GetValue(0)) : 0, 
                Folio = Lista != null ? Convert.ToInt32(Lista.GetValue(1)) : 0
            };
        }

        /// <summary>
        /// Fills objDetail from a row with this layout: 0 inventory account DTO, 1 article DTO
        /// (only its Id is used), 2 concept id, 3 system stock, 4 cost, 5 unit name, 6 physical
        /// count, 7 difference, 9 detail Id, 10 conversion text, 11 packed lots, 12 packed
        /// identified articles, 13 pending to supply, 14 cause-of-difference id. Positions 3, 4, 6,
        /// 7 and 13 are unboxed directly as decimal, so the row must hold decimal values there, not
        /// strings or doubles.
        /// </summary>
        public void LlenadoMovimientosInventarioFisicoDetalle(MovimientosInventarioFisicoDetalleAuditoria objDetail, Array row, bool TipoMovimientoManual, 
                                                              int idUsuarioSession, string fecha = "", string hora = "", int _idEmpresa = 0, int _idSucursal = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            objDetail.CuentaInventario = (CuentaInventarioDTO)row.GetValue(0);
            IServiciosArticuloServicio ServiciosArticuloServicio =
              (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            // The article is reloaded from the database by the Id in the posted DTO. Only Id,
            // Clave, Nombre, UnidadMedidaUno and CuentaSAInventario are copied into a fresh DTO,
            // so other values sent from the screen are not kept.
            ArticuloServicio articuloServicioId = ServiciosArticuloServicio.FindById((long)((ArticuloDTO)row.GetValue(1)).Id);
            ArticuloDTO articuloDTO = new ArticuloDTO
            {
                Id = articuloServicioId.Id,
                Clave = articuloServicioId.Clave,
                Nombre = articuloServicioId.Nombre,
                UnidadMedidaUno = articuloServicioId.UnidadMedidaUno,
                CuentaSAInventario = articuloServicioId.CuentaSAInventario
            };
            objDetail.ArticuloServicio = articuloDTO;
            IServiciosConceptoEntradaSalida ServiciosConceptoEntradaSalida =
             (IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
            IServiciosCausadeDiferencia ServiciosCausadeDiferencia =
             (IServiciosCausadeDiferencia)ctx.GetObject("ServiciosCausadeDiferencia");
            // Position 2 holds the concept's numeric id, not the object; FindById supplies the
            // full concept, which the lot parser later copies onto every lot.
            objDetail.ConceptoEntradaSalida = ServiciosConceptoEntradaSalida.FindById(Convert.ToInt32(row.GetValue(2)));
            objDetail.ExistenciaSistema = (decimal)row.GetValue(3);
            objDetail.Costo = (decimal)row.GetValue(4);
            objDetail.NombreUnidad = row.GetValue(5).ToString();
            objDetail.ConteoFisico = (decimal)row.GetValue(6);
            objDetail.PendienteporSurtir = (decimal)row.GetValue(13);
            objDetail.Diferencia = (decimal)row.GetValue(7);
            objDetail.Conversion = (string)row.GetValue(10);

            // The conversion factor is taken from the article's sale/purchase unit; 1 is used when
            // UnidadVentaCompra is null.
            if (objDetail.ArticuloServicio.UnidadVentaCompra != null)
            {
                objDetail.FactorConversion = (decimal)objDetail.ArticuloServicio.UnidadVentaCompra;
            }
            else
            {
                objDetail.FactorConversion = 1;
            }

            // A cause id of "0" means the row has no cause of difference and the detail's cause is
            // left as it was. Any other value is first placed in a stub holding only the Id and
            // then replaced by the entity that FindById returns.
            if (row.GetValue(14).ToString() != "0")
            { 
                objDetail.CausadeDiferencia = new Core.CausadeDiferencia()
                {
                    Id = Convert.ToInt32(row.GetValue(14))
                };

                objDetail.CausadeDiferencia = ServiciosCausadeDiferencia.FindById(objDetail.CausadeDiferencia.Id);
            }



            // The lots column is cast to string, so it must be a string or null; the lot parser
            // runs only when it has content and needs the account and article already set above,
            // which is why it comes after them.
            if (!string.IsNullOrEmpty((string)row.GetValue(11)))
            {
                LlenadodeListaLotesdeInventario(objDetail, row, _idEmpresa, _idSucursal);
            }

            if (!string.IsNullOrEmpty((string)row.GetValue(12)))
            {
                LlenadodeListaArticulosIndentificados(objDetail, row);
            }

            // The Id at position 9 is reassigned here only when the row has exactly 9 elements.
            if (row.Length == 9)
            {
                if (row.GetValue(9) != null)
                {
                    objDetail.Id = long.Parse(row.GetValue(9).ToString());
                }
            }

            IServiciosUsuario ServiciosUsuario =
               (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            var usuario = ServiciosUsuario.FindDTOById(idUsuarioSession);
            objDetail.Usuario = usuario;

            // A non-empty fecha is parsed with Convert.ToDateTime under the current culture;
            // otherwise the current time is used. Either way the value goes through
            // Tools.ConvertirFechaSinHora.
            if (!string.IsNullOrEmpty(fecha))
            {
                objDetail.Fecha = Tools.ConvertirFechaSinHora(Convert.ToDateTime(fecha));
            }
            else
            {
                objDetail.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            }

            // When hora is empty and the detail has no header yet, a "hh:mm:ss" string is built
            // from Fecha's time of day with two-digit parts (9 becomes "09"). That string is
            // appended to fecha after a space and parsed, e.g. fecha "2020-01-31" with Fecha at
            // 09:05:07 parses "2020-01-31 09:05:07". If a header is attached, Hora simply copies
            // Fecha.
            if (!string.IsNullOrEmpty(hora))
            {
                objDetail.Hora = Convert.ToDateTime(hora);
            }
            else
            {
                if (objDetail.MovimientosInventarioFisico == null)
                {
                    var d1 = (DateTime)objDetail.Fecha;
                    string aux1 = d1.TimeOfDay.Hours.ToString("0#");
                    string aux2 = d1.TimeOfDay.Minutes.ToString("0#");
                    string aux3 = d1.TimeOfDay.Seconds.ToString("0#");
                    hora = aux1 + ":" + aux2 + ":" + aux3;
                    objDetail.Hora = DateTime.Parse(fecha + " " + hora);
                }
                else
                {
                    objDetail.Hora = objDetail.Fecha;
                }
            }
        }

        /// <summary>
        /// Parses position 12, a packed string of records separated by '~' whose fields are
        /// separated by '¬': 0 Id, 1 ArticuloCosteo Id, 2 entry date, 3 exit date, 4 serial, 5
        /// customs info Id, 6 pedimento number, 7 pedimento date, 8 customs office, 9 customs
        /// agency. Each record must have at least 10 fields, and the result replaces the detail's
        /// list only when the column is non-empty.
        /// </summary>
        private static void LlenadodeListaArticulosIndentificados(MovimientosInventarioFisicoDetalleAuditoria objDetail, Array row)
        {
            var ListaArticulosIdentificadosAux = new ListaArticuloIdentificado();
            // One customs-info object is created per call, before the loop, and the same instance
            // is attached to each record that qualifies.
            var iaux = new SuperADMINISTRADOR.Core.InformacionAduanera();
            if (!String.IsNullOrEmpty(row.GetValue(12).ToString()))
            {
                // Split always yields at least one element, so a non-empty string produces at
                // least one identified article.
                string[] registros = row.GetValue(12).ToString().Split('~');

                if (registros.LongLength > 0)
                {
                    foreach (var item in registros)
                    {
                        var campos = item.Split('¬');

                        var aiAux = new ArticuloIdentificado();
                        aiAux.IdInformacionAduanera = new SuperADMINISTRADOR.Core.InformacionAduanera();


                        // Empty fields are skipped rather than parsed, leaving the new object's
                        // defaults; for example "¬15¬¬¬ABC¬¬¬¬¬" gives an article with no Id,
                        // costing Id 15 and serial "ABC".
                        if (!String.IsNullOrEmpty(campos[0]))
                        {
                            aiAux.Id = long.Parse(campos[0]);
                        }

                        if (!String.IsNullOrEmpty(campos[1]))
                        {
                            aiAux.IdArticuloCosteo = new ArticuloCosteo();
                            aiAux.IdArticuloCosteo.Id = long.Parse(campos[1]);
                        }

                        DateTime? FechaEntrada = null;
                        if (!String.IsNullOrEmpty(campos[2]))
                        {
                            FechaEntrada = DateTime.Parse(campos[2]);
                            aiAux.FechaEntrada = (DateTime)FechaEntrada;
                        }

                        DateTime? FechaSalida = null;
                        if (!String.IsNullOrEmpty(campos[3]))
                        {
                            FechaSalida = DateTime.Parse(campos[3]);
                            aiAux.FechaSalida = FechaSalida;
                        }


                        if (!String.IsNullOrEmpty(campos[4]))
                        {
                            aiAux.Serie = campos[4];
                        }

                        if (!String.IsNullOrEmpty(campos[5]))
                        {
                            iaux.Id = long.Parse(campos[5]);
                        }
                        if (!String.IsNullOrEmpty(campos[6]))
                        {
                            iaux.NumeroPedimento = campos[6];
                        }
                        DateTime? FechaPedimento = null;
                        if (!String.IsNullOrEmpty(campos[7]))
                        {
                            FechaPedimento = DateTime.Parse(campos[7]);
                            iaux.FechaPedimento = FechaPedimento;
                        }
                        if (!String.IsNullOrEmpty(campos[8]))
                        {
                            iaux.Aduana = campos[8];
                        }
                        if (!String.IsNullOrEmpty(campos[9]))
                        {
                            iaux.AgenciaAduanal = campos[9];
                        }
                        // Customs information is attached only when office, pedimento number and
                        // pedimento date are all present; otherwise the reference is set to null.
                        if (string.IsNullOrEmpty(iaux.Aduana) || string.IsNullOrEmpty(iaux.NumeroPedimento) || (iaux.FechaPedimento == null))
                        {
                            aiAux.IdInformacionAduanera = null;
                        }
                        else
                        {
                            aiAux.IdInformacionAduanera = iaux;
                        }

                        ListaArticulosIdentificadosAux.Add(aiAux);
                    }
                }
                objDetail.ListaArticulosIdentificados = ListaArticulosIdentificadosAux;
            }
        }

        /// <summary>
        /// Parses position 11, a packed string of lot records separated by '~' with fields
        /// separated by '¬': 0 lot Id (0 for a new lot), 1 number, 2 identifier, 3 registration
        /// date, 4 last movement date, 5 expiry date, 6 original quantity, 10 last movement
        /// quantity, 11 description, 12 additional description, 13 status id, 14
        /// internal-production flag. Fields 7 to 9 are not read, and each record needs at least 15
        /// fields.
        /// </summary>
        private static void LlenadodeListaLotesdeInventario(MovimientosInventarioFisicoDetalleAuditoria objDetail, Array row, int idEmpresa, int idSucursal)
        {
            /*Se Agregan las referencias de las dependencias*/
            IApplicationContext ctx = ContextRegistry.GetContext();
            // Both lot services are resolved, but only the physical-lot service is used below.
            IServiciosLotesdeInventario ServiciosLotesdeInventario = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            IServiciosLotesdeInventarioFisico ServiciosLotesdeInventarioFisico = (IServiciosLotesdeInventarioFisico)ctx.GetObject("ServiciosLotesdeInventarioFisico");
            var ListaLoteAux = new List<LotesdeInventarioFisico>();
            if (!String.IsNullOrEmpty(row.GetValue(11).ToString()))
            {
                string[] registros = row.GetValue(11).ToString().Split('~');

                if (registros.LongLength > 0)
                {
                    foreach (var item in registros)
                    {
                        var campos = item.Split('¬');

                        /*Declaracion de la instancia de el objeto de LOtes de Inventario*/
                        var loteInventario = new LotesdeInventarioFisico();

                        /*Se recupera la instancia del objeto para hacer el Update en caso de que exista*/
                        if (int.Parse(campos[0]) != 0)
                        {
                            // A non-zero Id loads the stored lot so that its existing quantities
                            // in entries and exits feed the balance below; if it is not found, a
                            // new lot is used but still keeps the posted Id.
                            loteInventario = ServiciosLotesdeInventarioFisico.FindById((int.Parse(campos[0])));
                            if (loteInventario == null)
                            {
                                loteInventario = new LotesdeInventarioFisico();
                            }
                        }

                        /*recordar que esta referencia objeto del query no puede ser nula, por tal motivo se manda un objeto en null*/
                        loteInventario.MovimientosInventarioFisicoDetalle = null;
                        // The header id is reset to 0 on every lot, loaded or new.
                        loteInventario.IdMovimientosInventarioFisico = 0;
                        loteInventario.Id = int.Parse(campos[0]);
                        // Field 10 is parsed without an empty check, so it must always hold a
                        // decimal; the same holds for fields 0, 13 and 14.
                        loteInventario.CantidadUltimoMovimiento = decimal.Parse(campos[10].ToString());
                        loteInventario.ConceptoESUltimoMovimiento = objDetail.ConceptoEntradaSalida;
                        // Company and branch are set as Id-only DTOs from the call's parameters.
                        loteInventario.Empresa = new EmpresaDTO
                        {
                            Id = idEmpresa
                        };
                        loteInventario.Sucursal = new SucursalDTO
                        {
                            Id = idSucursal
                        };
                        // Account and article references are Id-only copies taken from the detail,
                        // so the detail must already have both set.
                        loteInventario.CuentaInventario = new CuentaInventarioDTO
                        {
                            Id = objDetail.CuentaInventario.Id,
                        };

                        loteInventario.Articulo = new ArticuloDTO
                        {
                            Id = objDetail.ArticuloServicio.Id
                        };
                        if (!String.IsNullOrEmpty(campos[1]))
                        {
                            loteInventario.Numero = int.Parse(campos[1]);
                        }
                        if (!String.IsNullOrEmpty(campos[2]))
                        {
                            loteInventario.Identificador = campos[2].ToString();
                        }
                        DateTime? FechaRegistro = null;
                        if (!String.IsNullOrEmpty(campos[3]))
                        {
                            FechaRegistro = DateTime.Parse(campos[3]);
                            loteInventario.FechaRegistro = (DateTime)FechaRegistro;
                        }
                        DateTime? FechaUltimoMovimiento = null;
                        if (!String.IsNullOrEmpty(campos[4]))
                        {
                            FechaUltimoMovimiento = DateTime.Parse(campos[4]);
                            loteInventario.FechaUltimoMovimiento = (DateTime)FechaUltimoMovimiento;
                        }
                        DateTime? FechaCaducidad = null;
                        if (!String.IsNullOrEmpty(campos[5]))
                        {
                            FechaCaducidad = DateTime.Parse(campos[5]);
                            loteInventario.FechaCaducidad = FechaCaducidad;
                        }
                        if (!string.IsNullOrEmpty(campos[6]))
                        {
                            loteInventario.CantidadOriginal = decimal.Parse(campos[6].ToString());
                            // The balance is recalculated from the new original quantity, e.g.
                            // original 10 with 2 in exits and 1 in entries gives a balance of 9;
                            // when field 6 is empty the balance is left untouched.
                            loteInventario.Saldo = loteInventario.CantidadOriginal - loteInventario.CantidadEnSalidas + loteInventario.CantidadEnEntradas;
                        }

                        loteInventario.ConceptoES = objDetail.ConceptoEntradaSalida;
                        loteInventario.ConceptoESUltimoMovimiento = objDetail.ConceptoEntradaSalida;
                        loteInventario.Descripcion = campos[11].ToString();
                        loteInventario.DescripcionAdicional = campos[12].ToString();
                        // The status is an Id-only stub, and NombreEstatus is filled with the
                        // fixed text "Estatus".
                        loteInventario.Estatus = new TiposdeEstatusdeLotes() { Id = int.Parse(campos[13].ToString()) };
                        // Convert.ToBoolean accepts only "True"/"False" text (any case), so field
                        // 14 must be written that way.
                        loteInventario.EsProduccionInterna = Convert.ToBoolean(campos[14].ToString());
                        loteInventario.NombreEstatus = "Estatus";
                        ListaLoteAux.Add(loteInventario);
                    }

                    // The list is assigned only inside the non-empty branch, so a detail whose
                    // column is empty keeps its previous lots.
                    objDetail.ListaLotesdeInventario = ListaLoteAux;
                }
            }
        }

        /// <summary>
        /// Se asigna un detalle existente en BD con lo reportado en la pantalla
        /// </summary>
        public void AsignarDetalleInv(MovimientosInventarioFisicoDetalleAuditoria detalleBD, MovimientosInventarioFisicoDetalleAuditoria detalleVista, MovimientosInventarioFisicoAuditoria encabezado)
        {
            // The application context is fetched but not used in this method.
            IApplicationContext ctx = ContextRegistry.GetContext();
            // asigno becomes true when any compared reference or value differs between the stored
            // and the posted detail. When the stored detail has an account, article or concept,
            // the posted one must have it too, since its Id is read directly.
            bool asigno = false;
            asigno |= detalleBD.CuentaInventario == null && detalleVista.CuentaInventario != null;
            if (detalleBD.CuentaInventario != null)
            {
                asigno |= detalleBD.CuentaInventario.Id != detalleVista.CuentaInventario.Id;
            }
            asigno |= detalleBD.ArticuloServicio == null && detalleVista.ArticuloServicio != null;
            if (detalleBD.ArticuloServicio != null)
            {
                asigno |= detalleBD.ArticuloServicio.Id != detalleVista.ArticuloServicio.Id;
            }
            asigno |= detalleBD.ConceptoEntradaSalida == null && detalleVista.ConceptoEntradaSalida != null;
            if (detalleBD.ConceptoEntradaSalida != null)
            {
                asigno |= detalleBD.ConceptoEntradaSalida.Id != detalleVista.ConceptoEntradaSalida.Id;
            }
            asigno |= detalleBD.ExistenciaSistema != detalleVista.ExistenciaSistema;
            asigno |= detalleBD.Costo != detalleVista.Costo;
            asigno |= detalleBD.NombreUnidad != detalleVista.NombreUnidad;
            asigno |= detalleBD.ConteoFisico != detalleVista.ConteoFisico;
            asigno |= detalleBD.PendienteporSurtir != detalleVista.PendienteporSurtir;
            asigno |= detalleBD.Diferencia != detalleVista.Diferencia;
            asigno |= detalleBD.FactorConversion != detalleVista.FactorConversion;


            // All fields are copied whether or not anything changed. The cause of difference and
            // the three lists are copied but not compared, so changing only those keeps the stored
            // user.
            detalleBD.ConceptoEntradaSalida = detalleVista.ConceptoEntradaSalida;
            detalleBD.CuentaInventario = detalleVista.CuentaInventario;
            detalleBD.ArticuloServicio = detalleVista.ArticuloServicio;
            detalleBD.ExistenciaSistema = detalleVista.ExistenciaSistema;
            detalleBD.Costo = detalleVista.Costo;
            detalleBD.NombreUnidad = detalleVista.NombreUnidad;
            detalleBD.ConteoFisico = detalleVista.ConteoFisico;
            detalleBD.Diferencia = detalleVista.Diferencia;
            detalleBD.PendienteporSurtir = detalleVista.PendienteporSurtir;
            detalleBD.CausadeDiferencia = detalleVista.CausadeDiferencia;

            detalleBD.FactorConversion = detalleVista.FactorConversion;
            detalleBD.ListaArticulosIdentificados = detalleVista.ListaArticulosIdentificados;
            detalleBD.ListaInformacionAduanera = detalleVista.ListaInformacionAduanera;
            detalleBD.ListaLotesdeInventario = detalleVista.ListaLotesdeInventario;

            // The user is replaced only when a compared field changed, so the stored detail keeps
            // the last user who actually altered its figures.
            if (asigno)
            {
                detalleBD.Usuario = detalleVista.Usuario;
            }

        }

        /// <summary>
        /// Rebuilds a row from a detail: 0 account, 1 article, 2 concept id, 3 system stock, 4
        /// cost, 5 unit name, 6 physical count, 7 difference, 8 conversion factor, 9 Id, 10 header,
        /// 11 Id again. Positions 0 to 7 and 9 follow the order
        /// LlenadoMovimientosInventarioFisicoDetalle reads. The concept must be non-null because
        /// its Id is read.
        /// </summary>
        public Array ConvertirMovimientosInventarioFisicoDetalleAArreglo(MovimientosInventarioFisicoDetalleAuditoria mid)
        {
            var res = new List<object>();
            res.Add(mid.CuentaInventario);
            res.Add(mid.ArticuloServicio);
            res.Add(mid.ConceptoEntradaSalida.Id);
            res.Add(mid.ExistenciaSistema);
            res.Add(mid.Costo);
            res.Add(mid.NombreUnidad);
            res.Add(mid.ConteoFisico);
            res.Add(mid.Diferencia);
            res.Add(mid.FactorConversion);
            res.Add(mid.Id);
            //Se llena el mid completo para tratarlo en el controler
            res.Add(mid.MovimientosInventarioFisico);
            //Se llena el mid compledo para poder hacer el update
            res.Add(mid.Id);
            return res.ToArray();
        }
        #endregion

        /// <summary>
        /// Uses only the first detail's header to find the audit record. It returns 0 when the list
        /// is empty, when that detail has no header or when the header Id is 0; otherwise it
        /// returns the Id of the record the DAO finds for that header. The list itself must not be
        /// null.
        /// </summary>
        public long ObtenerIdMovimientosInventarioFisicoPorArray(List<MovimientosInventarioFisicoDetalleAuditoria> detalleMovimientosInventarioFisicoAuditoria)
        {
            var detalleMovimientosInventarioFisicoID = 0L;
            if (detalleMovimientosInventarioFisicoAuditoria.Count > 0)
            {
                if (detalleMovimientosInventarioFisicoAuditoria[0].MovimientosInventarioFisico != null)
                {
                    var idMovimientoInventarioFisico =
                        detalleMovimientosInventarioFisicoAuditoria[0].MovimientosInventarioFisico.Id;
                    if (!idMovimientoInventarioFisico.Equals(0))
                    {
                        detalleMovimientosInventarioFisicoID =
                            _DAO.ObtenerMovimientosInventarioFisicoAuditoriaPorIdDocumentoDetalle(
                                idMovimientoInventarioFisico).Id;
                    }
                }
            }
            return detalleMovimientosInventarioFisicoID;
        }
    }
}
