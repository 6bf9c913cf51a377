/*
 * Controller actions for inventory reports, for a per-user temporary table of article quantities
 * in process, and for physical-inventory captures, audits, adjustments and cancellations. Each
 * action looks up its business services by name from the Spring application context, hands them
 * values taken from the request, and answers with a JsonDataResult. Several actions receive one
 * pipe-delimited string and read every value from a fixed position in it. The print-preparation
 * action does not build a report; it leaves the row list and the report parameters in the session
 * under "ImpresionListObject" and "ImpresionParametros" for a later request to render. The save
 * and cancel actions roll back the NHibernate transaction on the current database when a service
 * call fails.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Data;
using System.Web.Security;
using System.Web.Caching;
using System.Web.Profile;
using SuperADMINISTRADOR.Web;
using System.Web.Script;
using System.Web.Script.Serialization;
using System.Text;
using System.Net.NetworkInformation;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;

using log4net;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using NHibernate;
using NHibernate.Criterion;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mime;
using System.Net.Security;
using Bytescout.XLS;
using ExcelDataReader;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Net.Mail;
using HtmlAgilityPack;
using Ionic.Zip;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class InventariosController : SuperAdminController
    {
        /// <summary>
        /// Prepares an existences report with maximums, minimums and reorder points. It splits
        /// parametrosSL, fills a ParametrosReporteDTO, picks the article IDs for the chosen product
        /// type, queries existences and stores the result in the session. The response is "true"
        /// when a list was stored and "false" when there was nothing to select. parametrosSL must
        /// hold at least 11 fields (indices 0 to 10), or GetValue throws.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GenerarImpresiondeExistenciasoconMaximosMinimosPuntodeReOrden(string parametrosSL)
        {
            // Services are resolved by name from the Spring context, so these strings must match
            // the object names in its configuration; a wrong name fails here.
            IApplicationContext _context = ContextRegistry.GetContext();
            IServiciosArticuloCosteo _serviciosArticuloCosteo = (IServiciosArticuloCosteo)_context.GetObject("ServiciosArticuloCosteo");
            IServiciosProduccionInsumos _serviciosProduccionInsumos = (IServiciosProduccionInsumos)_context.GetObject("ServiciosProduccionInsumos");

            string[] _array = parametrosSL.Split('|');
            List<object> _resultado = new List<object>();
            ParametrosReporteDTO _parametrosReporteDTO = new ParametrosReporteDTO();
            StringBuilder _stringBuilderExtraParams = new StringBuilder(); ;
            StringBuilder _stringBuilderExtraParamsFormulas = new StringBuilder();

            string listaIdConceptos = "";
            int rangoPrecioPromedio = 0;
            string idEmpresaSL = "";
            string idSucursalSL = "";
            string idCuentaInventarioSL = "";
            string idCuentaInventario2SL = "";
            string tipoCosteoConsulta = "";
            string fechaCorte = "";
            bool paraPeps = true;

            // These stay at their initial values and reach the existences query unchanged: no user
            // criteria, and query type 5.
            string criterios = string.Empty; //Acepta criterios definidos por el usuario
            int tipoConsulta = 5;

            string idArticulos = "";

            int idArticuloServicio = 1;


            //1 es ProductoProduccionPT //2 es ProductoProduccionPP
            enumTipoProductoProduccion _tipoProducto = enumTipoProductoProduccion.ProductoTerminado;

            _parametrosReporteDTO.Titulo = _array.GetValue(0).ToString() + _array.GetValue(9).ToString();
            _parametrosReporteDTO.TipoReporte = "true";
            _parametrosReporteDTO.Entidad = "ArticuloExistenciaMMR";
            _parametrosReporteDTO.Hql = "";
            _parametrosReporteDTO.IsTotalesDetalles = "true";
            _parametrosReporteDTO.Rango = _array.GetValue(9).ToString();
            _parametrosReporteDTO.Reporte = _array.GetValue(0).ToString();

            // Only fields 0 to 8 are rejoined with '|'. The range (9) and product selector (10)
            // are not part of ExtraParams.
            _parametrosReporteDTO.ExtraParams = _array.GetValue(0).ToString() + "|" + _array.GetValue(1).ToString() + "|" + _array.GetValue(2).ToString() + "|" + _array.GetValue(3).ToString() + "|" + _array.GetValue(4).ToString() + "|" + _array.GetValue(5).ToString() + "|" + _array.GetValue(6).ToString() + "|" + _array.GetValue(7).ToString() + "|" + _array.GetValue(8).ToString();//Guarda los datos por si en necesario reconstruir el reporte (no se guía por los parametros ni urls)

            idEmpresaSL = _array.GetValue(1).ToString();
            idSucursalSL = _array.GetValue(2).ToString();
            idCuentaInventarioSL = _array.GetValue(3).ToString();

            idCuentaInventario2SL = _array.GetValue(4).ToString();
            fechaCorte = _array.GetValue(5).ToString();
            tipoCosteoConsulta = _array.GetValue(6).ToString();
            listaIdConceptos = _array.GetValue(7).ToString();

            // int.Parse throws on a non-numeric field 10. Values other than 1, 2 or 3 match no
            // case, so the type stays ProductoTerminado.
            idArticuloServicio = int.Parse(_array.GetValue(10).ToString());
            switch (idArticuloServicio)
            {
                case 1:
                    _tipoProducto = enumTipoProductoProduccion.ProductoTerminado;
                    break;
                case 2:
                    _tipoProducto = enumTipoProductoProduccion.MateriaPrima;
                    break;
                case 3:
                    _tipoProducto = enumTipoProductoProduccion.Insumos;
                    break;

            }
            // The service returns a comma-separated ID list, which the second branch splits on
            // ','. An empty result sends control to the final "false" branch unless the selector
            // is 2.
            idArticulos = _serviciosProduccionInsumos.ObtenerIdArticulosInsumosParaReporte(_tipoProducto);
            // For selector 2 (MateriaPrima) the ID list is cleared, so the query is not filtered
            // by article. Everything it returns is stored, and the response is "true" even when
            // the list is empty.
            if (idArticuloServicio == 2)
            {
                idArticulos = string.Empty;
                int consultaComparativa = 1;
                string servicios = "";
                List<ArticuloExistencia> listadoCompleto = new List<ArticuloExistencia>();
                List<ArticuloExistencia> listaFinalSeleccion = new List<ArticuloExistencia>();

                // Positional arguments: consultaComparativa 1 fills the slot that the next branch
                // fills with tipoArticuloServicio, and an empty servicios fills the
                // articles-in-process slot. The trailing "", "", false, false, 1, false, false are
                // the same in every call in this file.
                listadoCompleto = _serviciosArticuloCosteo.ObtenerListadeExistenciasPorParametros(listaIdConceptos, rangoPrecioPromedio, idEmpresaSL, idSucursalSL, idCuentaInventarioSL, idCuentaInventario2SL, fechaCorte, idArticulos, paraPeps, tipoCosteoConsulta, consultaComparativa, criterios, tipoConsulta, servicios, "", "", false, false, 1, false, false);

                // HttpSessionState.Add overwrites an existing key, so each call replaces the
                // previous print job of this session.
                Session.Add("ImpresionListObject", listadoCompleto);
                Session.Add("ImpresionParametros", _parametrosReporteDTO);

                return new JsonDataResult("true");
            }
            //jala solo los artiuclos ya seleccionados en la fase temporal
            else if (!string.IsNullOrEmpty(idArticulos))
            {
                // Branch for finished products or supplies when the service returned at least one
                // ID.
                int tipoArticuloServicio = 1;
                string articulosEnProceso = "";
                List<ArticuloExistencia> listadoCompleto = new List<ArticuloExistencia>();
                List<ArticuloExistencia> listaFinalSeleccion = new List<ArticuloExistencia>();

                listadoCompleto = _serviciosArticuloCosteo.ObtenerListadeExistenciasPorParametros(
                        listaIdConceptos, rangoPrecioPromedio, idEmpresaSL, idSucursalSL,
                        idCuentaInventarioSL, idCuentaInventario2SL, fechaCorte, idArticulos, paraPeps,
                        tipoCosteoConsulta, tipoArticuloServicio, criterios, tipoConsulta, articulosEnProceso,
                        "", "", false, false, 1, false, false
                    );

                // Only the requested articles are kept, in the order of the ID list, not the query
                // order. For example, IDs "7,3" against rows for articles 3, 5 and 7 give [7, 3].
                // A repeated ID adds the row twice. An empty entry such as the one after a
                // trailing comma makes long.Parse throw.
                string[] _arrayArticulos = idArticulos.Split(',');
                foreach (string _arrayArticuloa in _arrayArticulos)
                {
                    foreach (ArticuloExistencia _articuloExistencia in listadoCompleto)
                    {
                        if (_articuloExistencia.Articulo == long.Parse(_arrayArticuloa))
                        {
                            listaFinalSeleccion.Add(_articuloExistencia);
                        }
                    }

                }


                // Stored under the same keys as the MateriaPrima branch, so the rendering request
                // reads one place whichever branch ran.
                Session.Add("ImpresionListObject", listaFinalSeleccion);
                Session.Add("ImpresionParametros", _parametrosReporteDTO);

                return new JsonDataResult("true");
            }
            //para que si no hay nada ni de pt ni de un grid seleccionado mande error.
            else
            {
                // Only the parameters are replaced. "ImpresionListObject" keeps whatever an
                // earlier call in this session stored, and "false" tells the client there is
                // nothing new to print.
                Session.Add("ImpresionParametros", _parametrosReporteDTO);
                return new JsonDataResult("false");
            }
        }

        /// <summary>
        /// Reads the same positions as the print action (1 to 7 and 10) but returns the existences
        /// as JSON in the response instead of using the session. Field 10 picks the product type in
        /// the same way, and parametrosSL still needs at least 11 fields.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GenerarImpresiondeExistenciasParaconsultaProduccion(string parametrosSL)
        {
            IApplicationContext _context = ContextRegistry.GetContext();
            IServiciosArticuloCosteo _serviciosArticuloCosteo = (IServiciosArticuloCosteo)_context.GetObject("ServiciosArticuloCosteo");
            IServiciosProduccionInsumos _serviciosProduccionInsumos = (IServiciosProduccionInsumos)_context.GetObject("ServiciosProduccionInsumos");

            string[] _array = parametrosSL.Split('|');
            List<object> _resultado = new List<object>();
            ParametrosReporteDTO _parametrosReporteDTO = new ParametrosReporteDTO();
            StringBuilder _stringBuilderExtraParams = new StringBuilder(); ;
            StringBuilder _stringBuilderExtraParamsFormulas = new StringBuilder();

            string listaIdConceptos = "";
            int rangoPrecioPromedio = 0;
            bool paraPeps = true;

            string idEmpresa = "";
            string idSucursal = "";
            string idCuentaInventario = "";
            string idCuentaInventario2 = "";
            string fechaCorte = "";
            string criterios = string.Empty; //Acepta criterios definidos por el usuario
            // The value 5 goes into the same argument slot that the print action fills with
            // tipoConsulta.
            int tipoCosteo = 5;
            string tipoCosteoConsulta = string.Empty;
            // An empty tipoPais fills the slot that the print action fills with its
            // articles-in-process string.
            string tipoPais = string.Empty;

            string idArticulos = "";

            int idArticuloServicio = 1;


            //1 es ProductoProduccionPT //2 es ProductoProduccionPP
            enumTipoProductoProduccion _tipoProducto = enumTipoProductoProduccion.ProductoTerminado;

            idEmpresa = _array.GetValue(1).ToString();
            idSucursal = _array.GetValue(2).ToString();
            idCuentaInventario = _array.GetValue(3).ToString();
            idCuentaInventario2 = _array.GetValue(4).ToString();
            fechaCorte = _array.GetValue(5).ToString();
            tipoCosteoConsulta = _array.GetValue(6).ToString();
            listaIdConceptos = _array.GetValue(7).ToString();

            idArticuloServicio = int.Parse(_array.GetValue(10).ToString());

            switch (idArticuloServicio)
            {
                case 1: _tipoProducto = enumTipoProductoProduccion.ProductoTerminado;
                    break;
                case 2: _tipoProducto = enumTipoProductoProduccion.MateriaPrima;
                    break;
                case 3: _tipoProducto = enumTipoProductoProduccion.Insumos;
                    break;
            }
            // The ID list is used as returned for every selector, including MateriaPrima.
            idArticulos = _serviciosProduccionInsumos.ObtenerIdArticulosInsumosParaReporte(_tipoProducto);
            // A field 3 of "0" means no inventory-account filter, so an empty string is sent. Any
            // other value is passed through ExtraeClaves with arguments 3, 0, 0, and its result
            // replaces the raw value read earlier.
            if (_array.GetValue(3).ToString() != "0")
            {
                idCuentaInventario = ExtraeClaves(_array.GetValue(3).ToString(), 3, 0, 0);
            }
            else
            {
                idCuentaInventario = "";
            }


            int consultaComparativa = 1;

            List<ArticuloExistencia> _articuloExistencias = new List<ArticuloExistencia>();
            // The same query as the print action, with consultaComparativa 1 and tipoCosteo 5 in
            // their respective slots.
            _articuloExistencias = _serviciosArticuloCosteo.ObtenerListadeExistenciasPorParametros(listaIdConceptos, rangoPrecioPromedio, idEmpresa, idSucursal, idCuentaInventario, idCuentaInventario2, fechaCorte, idArticulos, paraPeps, tipoCosteoConsulta, consultaComparativa, criterios, tipoCosteo, tipoPais, "", "", false, false, 1, false, false);

            // Only a null result yields "false". An empty list is still serialized and returned.
            if (_articuloExistencias != null)

                return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(_articuloExistencias, null));
            else
                return new JsonDataResult("false");
        }

        //Eliminar Elemento de la Tabla temporal [CantidadArticulosServicioProceso]
        [SessionPerRequestFilter]
        public ActionResult EliminarCantidadArticuloProcesoPorUsuario(int idUsuario)
        {
            // Removes every row of the temporary quantities table for the given user, through the
            // one-argument Eliminar overload. The fixed success text is returned whenever Eliminar
            // does not throw; an exception is not caught here.
            IApplicationContext _context = ContextRegistry.GetContext();
            IServiciosCantidadArticuloServicioProceso _servicios = (IServiciosCantidadArticuloServicioProceso)_context.GetObject("ServiciosCantidadArticuloServicioProceso");
            _servicios.Eliminar(idUsuario);
            return new JsonDataResult("{success:true}");
        }

        //Eliminar Elemento por Elemento de la Tabla temporal [CantidadArticulosServicioProceso]
        [SessionPerRequestFilter]
        public ActionResult EliminarCantidadArticuloEnProceso(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, long idArticulo, int orden, int cantidad, int idUsuario)
        {
            IApplicationContext _context = ContextRegistry.GetContext();
            IServiciosCantidadArticuloServicioProceso _servicios = (IServiciosCantidadArticuloServicioProceso)_context.GetObject("ServiciosCantidadArticuloServicioProceso");
            // The eight-argument overload identifies one row by company, branch, voucher type,
            // inventory account, article, order, quantity and user.
            _servicios.Eliminar(idEmp, idSuc, idTipoComprobante, idCuentaInve, idArticulo, orden, cantidad, idUsuario);
            return new JsonDataResult("{success:true}");
        }

        //Eliminar Elemento por Elemento con idUsuario de la Tabla temporal [CantidadArticulosServicioProceso]
        [SessionPerRequestFilter]
        public ActionResult ElimininarCantidadArticuloEnProcesoPorArticuloUsuario(int idEmp, int idSuc, long idArticulo, int orden, int idCuentaInventario, int idUsuario)
        {
            IApplicationContext _context = ContextRegistry.GetContext();
            IServiciosCantidadArticuloServicioProceso _servicios = (IServiciosCantidadArticuloServicioProceso)_context.GetObject("ServiciosCantidadArticuloServicioProceso");
            // The six-argument overload uses no voucher type or quantity; it matches on company,
            // branch, article, order, inventory account and user.
            _servicios.Eliminar(idEmp, idSuc, idArticulo, orden, idCuentaInventario, idUsuario);
            return new JsonDataResult("{success:true}");
        }


        /// <summary>
        /// The rows are serialized to JSON and then placed as text inside a single-quoted message
        /// property. The client has to parse the outer object first and then the message string.
        /// </summary>
        [SessionPerRequestFilter]
        //Obtener Registros de la Tabla Temporal y enviarlos para actualizar el Grid.
        public ActionResult ObtenerListaCantidadArticuloEnProcesoPorArticuloUsuario(int idEmp, int idSuc, long idArticulo, int idUsuario)
        {
            IApplicationContext _context = ContextRegistry.GetContext();
            IServiciosCantidadArticuloServicioProceso _servicios = (IServiciosCantidadArticuloServicioProceso)_context.GetObject("ServiciosCantidadArticuloServicioProceso");
            IList<CantidadArticuloServicioProceso> _datos = _servicios.ObtenerListaCantidadArticuloEnProcesoPorArticuloUsuario(idEmp, idSuc, idArticulo, idUsuario);

            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(_datos, "") + "'}");
        }

        #region Mtto de Captura de Inventárioss

        /// <summary>
        /// parametros is passed to the service as a single unparsed string; its format is defined
        /// by the service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaCapturasyAjustesdeInventarioFisico(string parametros)
        {
            IApplicationContext _context = ContextRegistry.GetContext();
            IServiciosMovimientosInventarioFisico _servicios = (IServiciosMovimientosInventarioFisico)_context.GetObject("ServiciosMovimientosInventarioFisico");
            IList<CapturasMovimientosInventariosFisicoConAjustes> _datos = _servicios.ObtenerListaCapturasyAjustesdeInventarioFisico(parametros);

            return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(_datos, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientoInventarioFisicoPorPropiedades(int IdEmpresa, int idSucursal, int idCuentaInventario, string fecha, int numero)
        {
            // Without a date, the lookup uses the current date and time. A given date is converted
            // with Convert.ToDateTime, which follows the server's current culture.
            DateTime auxiliarFechaConversion = System.DateTime.Now;
            SessionManager smgr = new SessionManager();

            if (!String.IsNullOrEmpty(fecha))
            {
                auxiliarFechaConversion = System.Convert.ToDateTime(fecha);
            }

            IApplicationContext _context = ContextRegistry.GetContext();
            IServiciosMovimientosInventarioFisico _servicios = (IServiciosMovimientosInventarioFisico)_context.GetObject("ServiciosMovimientosInventarioFisico");
            MovimientosInventarioFisico movimientosInventarioFisico = _servicios.ObtenerMovimientosInventarioFisicoPorPropiedades(IdEmpresa, idSucursal, idCuentaInventario, auxiliarFechaConversion, numero);

            // A missing movement gives an object with success false instead of throwing.
            if (movimientosInventarioFisico != null)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(movimientosInventarioFisico));
            }
            else
            {
                return new JsonDataResult("{success:false,message:'Movimiento no encontrado'}");
            }
        }

        /// <summary>
        /// Saves a physical-inventory capture. The comma-split detail is reshaped by
        /// ModificarArrayMovimientoInventarioFisicoDetalle and turned into detail entities together
        /// with the session user's ID, date, time, company and branch. The header is then built
        /// around that detail, stamped with the client's call counter and saved with SaveSL.
        /// Success returns "id|folio" serialized as JSON. Any failure, including a non-numeric
        /// session user ID, goes to the catch block.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SaveMovimientosInventarioFisicoSL(int id, int idEmpresa, int idSucursal, int idCuentaInventario, int folio, string detalleMovimientosInventarioFisico, string fecha, string hora, string observaciones, int idConceptoEntradas, string esParaAplicacionGlobal, int idConceptoSalidas, int contadordeLlamadas)
        {
            try
            {
                IApplicationContext _context = ContextRegistry.GetContext();
                SessionManager smgr = new SessionManager();
                IServiciosMovimientosInventarioFisico _servicios = (IServiciosMovimientosInventarioFisico)_context.GetObject("ServiciosMovimientosInventarioFisico");
                IServiciosArticuloServicio _serviciosArticuloServicio = (IServiciosArticuloServicio)_context.GetObject("ServiciosArticuloServicio");

                string[] arrayMovimientosInventarioFisicoDetalle = detalleMovimientosInventarioFisico.Split(',');

                // The detail has to be built before the header, because the header factory
                // receives the finished list.
                List<MovimientosInventarioFisicoDetalle> detalle = _servicios.GetListDetail(
                    ModificarArrayMovimientoInventarioFisicoDetalle(arrayMovimientosInventarioFisicoDetalle),
                    true,
                    int.Parse(smgr.idUsuario),
                    fecha,
                    hora,
                    idEmpresa,
                    idSucursal
                );

                MovimientosInventarioFisico _movimientosInventarioFisico = _servicios.ObtenerMovimientosInventarioFisico(
                    id,
                    idEmpresa,
                    idSucursal,
                    idCuentaInventario,
                    folio,
                    detalle,
                    fecha,
                    hora,
                    observaciones,
                    idConceptoEntradas,
                    esParaAplicacionGlobal,
                    idConceptoSalidas
                );

                // The counter comes from the client unchanged and is saved with the header.
                _movimientosInventarioFisico.ContadordeLlamadas = contadordeLlamadas;

                _servicios.SaveSL(_movimientosInventarioFisico);

                // Id and Folio are read after SaveSL, so the response carries the values as they
                // stand after the save.
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(_movimientosInventarioFisico.Id.ToString() + "|" + _movimientosInventarioFisico.Folio.ToString()));
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase); // Siempre que haya un error llamar al Rollback si no truena al sigueinte ocasion que guarde.
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Audit version of the capture save, using the audit service and entities in the same
        /// order: detail, then header, then counter, then save. It differs in three ways: it sets
        /// SeHizoCaptura to true before saving, it returns the whole entity, and on failure it
        /// returns plain text rather than an object with success false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SaveMovimientosInventarioFisicoAuditoriaSL(int id, int idEmpresa, int idSucursal, int idCuentaInventario, int folio, string detalleMovimientosInventarioFisicoAuditoria, string fecha, string hora, string observaciones, int idConceptoEntradas, string esParaAplicacionGlobal, int idConceptoSalidas, int contadordeLlamadas)
        {
            try
            {
                IApplicationContext _context = ContextRegistry.GetContext();
                SessionManager smgr = new SessionManager();
                IServiciosMovimientosInventarioFisicoAuditoria _servicios = (IServiciosMovimientosInventarioFisicoAuditoria)_context.GetObject("ServiciosMovimientosInventarioFisicoAuditoria");
                IServiciosArticuloServicio _serviciosArticuloServicio = (IServiciosArticuloServicio)_context.GetObject("ServiciosArticuloServicio");

                string[] arrayMovimientosInventarioFisicoAuditoria = detalleMovimientosInventarioFisicoAuditoria.Split(',');
                //Crear lista de detalle
                List<MovimientosInventarioFisicoDetalleAuditoria> detalle = _servicios.GetListDetail(ModificarArrayMovimientoInventarioFisicoDetalle(arrayMovimientosInventarioFisicoAuditoria), true, int.Parse(smgr.idUsuario), fecha, hora, idEmpresa, idSucursal);

                MovimientosInventarioFisicoAuditoria _movimientosInventarioFisicoAuditoria = _servicios.ObtenerMovimientosInventarioFisicoAuditoria(id, idEmpresa, idSucursal, idCuentaInventario, folio, detalle, fecha, hora, observaciones, idConceptoEntradas, esParaAplicacionGlobal, idConceptoSalidas);

                _movimientosInventarioFisicoAuditoria.ContadordeLlamadas = contadordeLlamadas;
                // Set on every audit capture saved through this action, before SaveSL, so the flag
                // is stored with the record.
                _movimientosInventarioFisicoAuditoria.SeHizoCaptura = true;

                _servicios.SaveSL(_movimientosInventarioFisicoAuditoria);

                return new JsonDataResult(JsonManager.ConvertObjectToJSON(_movimientosInventarioFisicoAuditoria));
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase); // Siempre que haya un error llamar al Rollback si no truena al sigueinte ocasion que guarde.
                return new JsonDataResult("Problemas al registrar la captura, favor de intentarlo de nuevo: " + ex.Message);
            }
        }

        /// <summary>
        /// Applies the adjustments of one capture for the session user, with false as the last
        /// argument. When the returned movement is not marked Aplicado, its Observaciones are
        /// logged under a logger named after the request URL and the transaction is rolled back.
        /// The entity is serialized in both cases, so the client reads Aplicado and Observaciones
        /// from it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarAjustesMovimientosInventarioFisicoSL(int id, int idConceptoESEntradas, int idConceptoESSalidas)
        {
            IApplicationContext _context = ContextRegistry.GetContext();
            SessionManager _sessionManager = new SessionManager();
            IServiciosMovimientosInventarioFisico _servicios = (IServiciosMovimientosInventarioFisico)_context.GetObject("ServiciosMovimientosInventarioFisico");
            MovimientosInventarioFisico _movimientosInventarioFisico = _servicios.AplicarAjustesMovimientosInventarioFisico(id, int.Parse(_sessionManager.idUsuario), idConceptoESEntradas, idConceptoESSalidas,false);

            if (!_movimientosInventarioFisico.Aplicado)
            {
                // The logger name is the full request URL, so the entries are grouped by the URL
                // that was called.
                log4net.ILog log = log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(_movimientosInventarioFisico.Observaciones);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase); // Siempre que haya un error llamar al Rollback si no truena al sigueinte ocasion que guarde.


            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(_movimientosInventarioFisico));
        }

        /// <summary>
        /// Audit version of applying adjustments. It returns the entity as the service leaves it
        /// and does not check Aplicado or roll back here.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarAjustesMovimientosInventarioFisicoAuditoriaSL(int id, int idConceptoESEntradas, int idConceptoESSalidas)
        {
            IApplicationContext _context = ContextRegistry.GetContext();
            SessionManager smgr = new SessionManager();
            IServiciosMovimientosInventarioFisicoAuditoria _servicios = (IServiciosMovimientosInventarioFisicoAuditoria)_context.GetObject("ServiciosMovimientosInventarioFisicoAuditoria");
            MovimientosInventarioFisicoAuditoria _movimientosInventarioFisicoAuditoria = _servicios.AplicarAjustesMovimientosInventarioFisicoAuditoria(id, int.Parse(smgr.idUsuario), idConceptoESEntradas, idConceptoESSalidas);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(_movimientosInventarioFisicoAuditoria));
        }

        /// <summary>
        /// Applies all captures in a range as one operation. Positions are fixed: 1 start date, 2
        /// end date, 3 company, 4 branch, 5 inventory account, 6 to 11 flags, 12 criteria. Field 0
        /// is not read, and at least 13 fields are needed. The service's result string is returned
        /// as the response unchanged.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarAjusteGlobaldeInventarioFisicoSL(string parametrosSL)
        {
            IApplicationContext _context = ContextRegistry.GetContext();
            IServiciosMovimientosInventarioFisico _serviciosMovimientosInventarioFisico = (IServiciosMovimientosInventarioFisico)_context.GetObject("ServiciosMovimientosInventarioFisico");
            string[] _parametros = parametrosSL.Split('|');

            string fecha = string.Empty;
            DateTime fechaI = System.DateTime.Now;
            DateTime fechaF = System.DateTime.Now;
            int idEmpresa = 0;
            int idSucursal = 0;
            int idCuentaInventario = 0;
            bool AplicacionGlobalSoloArtDif = false;
            bool AplicacionGlobalFechaCorte = false;
            bool AplicacionGlobalPreservarEx = false;
            bool UsarComoFechaCorte = false;
            bool SoloArticulosConDif = false;
            bool EsVentaInicial = false;
            string criterios = string.Empty;

            #region
            // An empty field keeps its default: now for dates, 0 for IDs, false for flags and
            // empty criteria. For example, "|||12" leaves both dates at now and sets idEmpresa to
            // 12. A non-empty but malformed value throws, because the parses are not guarded.
            if (!String.IsNullOrEmpty(_parametros.GetValue(1).ToString()))
            {
                fechaI = System.Convert.ToDateTime(_parametros.GetValue(1).ToString());
            }
            if (!String.IsNullOrEmpty(_parametros.GetValue(2).ToString()))
            {
                fechaF = System.Convert.ToDateTime(_parametros.GetValue(2).ToString());
            }
            if (!String.IsNullOrEmpty(_parametros.GetValue(3).ToString()))
            {
                idEmpresa = int.Parse(_parametros.GetValue(3).ToString());
            }
            if (!String.IsNullOrEmpty(_parametros.GetValue(4).ToString()))
            {
                idSucursal = int.Parse(_parametros.GetValue(4).ToString());
            }
            if (!String.IsNullOrEmpty(_parametros.GetValue(5).ToString()))
            {
                idCuentaInventario = int.Parse(_parametros.GetValue(5).ToString());
            }
            if (!String.IsNullOrEmpty(_parametros.GetValue(6).ToString()))
            {
                // Convert.ToBoolean accepts only "true" or "false" in any letter case; "1" or "si"
                // throws FormatException.
                AplicacionGlobalSoloArtDif = System.Convert.ToBoolean(_parametros.GetValue(6).ToString());
            }
            if (!String.IsNullOrEmpty(_parametros.GetValue(7).ToString()))
            {
                AplicacionGlobalFechaCorte = System.Convert.ToBoolean(_parametros.GetValue(7).ToString());
            }
            if (!String.IsNullOrEmpty(_parametros.GetValue(8).ToString()))
            {
                AplicacionGlobalPreservarEx = System.Convert.ToBoolean(_parametros.GetValue(8).ToString());
            }
            if (!String.IsNullOrEmpty(_parametros.GetValue(9).ToString()))
            {
                UsarComoFechaCorte = System.Convert.ToBoolean(_parametros.GetValue(9).ToString());
            }
            if (!String.IsNullOrEmpty(_parametros.GetValue(10).ToString()))
            {
                SoloArticulosConDif = System.Convert.ToBoolean(_parametros.GetValue(10).ToString());
            }
            if (!String.IsNullOrEmpty(_parametros.GetValue(11).ToString()))
            {
                EsVentaInicial = System.Convert.ToBoolean(_parametros.GetValue(11).ToString());
            }
            if (!String.IsNullOrEmpty(_parametros.GetValue(12).ToString()))
            {
                criterios = _parametros.GetValue(12).ToString();
            }
            #endregion

            SessionManager smgr = new SessionManager();

            // The session user ID is parsed here, so a non-numeric value throws before the service
            // runs.
            string movimiento = _serviciosMovimientosInventarioFisico.AplicacionGlobaldeCapturasdeInventarioFisico(fechaI, fechaF, idEmpresa, idSucursal, idCuentaInventario, AplicacionGlobalSoloArtDif, int.Parse(smgr.idUsuario), EsVentaInicial, criterios);

            return new JsonDataResult(movimiento);
        }

        /// <summary>
        /// Asks the service to recompute the differences of one capture for the session user, and
        /// returns the updated entity.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CalcularDiferenciasEnMovimientodeInventarioFisico(int id)
        {
            IApplicationContext _context = ContextRegistry.GetContext();
            SessionManager smgr = new SessionManager();
            IServiciosMovimientosInventarioFisico _servicios = (IServiciosMovimientosInventarioFisico)_context.GetObject("ServiciosMovimientosInventarioFisico");
            MovimientosInventarioFisico _movimientosInventarioFisico = _servicios.CalcularDiferenciasEnMovimientodeInventarioFisico(id, int.Parse(smgr.idUsuario));
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(_movimientosInventarioFisico));
        }

        /// <summary>
        /// Cancels, or deletes when EliminarMovimiento is true, the capture with the given ID. The
        /// authorizing user and password are passed to the service with the cancellation date and
        /// the session user name. An unknown ID skips the service call and falls through to the
        /// response. That response is then success true when deleting, or the serialized null
        /// entity otherwise.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CancelMovimientosInventarioFisicoSL(int IdMovimientosInventarioFisico, string fechaCancelado, string horaCancelado, bool EliminarMovimiento = false, int iUsuarioAutoriza = 0, string strContrasenaUsuarioAutoriza = "")
        {
            IApplicationContext _context = ContextRegistry.GetContext();
            IServiciosMovimientosInventarioFisico _servicios = (IServiciosMovimientosInventarioFisico)_context.GetObject("ServiciosMovimientosInventarioFisico");
            IServiciosArticuloCosteo _serviciosArticuloCosteo = (IServiciosArticuloCosteo)_context.GetObject("ServiciosArticuloCosteo");
            SessionManager _sessionManager = new SessionManager();
            MovimientosInventarioFisico _movimientosInventarioFisico = _servicios.FindById(IdMovimientosInventarioFisico);

            if (_movimientosInventarioFisico != null)
            {
                DateTime fechaDeCancelacion;
                // Date and time are joined as "fecha hora" and converted with the current culture.
                // Without a date, the current date and time are used.
                if (!String.IsNullOrEmpty(fechaCancelado))
                {
                    fechaDeCancelacion = System.Convert.ToDateTime(fechaCancelado);
                    fechaDeCancelacion = System.Convert.ToDateTime(fechaCancelado + " " + horaCancelado);
                }
                else
                {
                    fechaDeCancelacion = System.DateTime.Now;
                }

                try
                {
                    _servicios.CancelarMovimientosInventarioFisico(_movimientosInventarioFisico, fechaDeCancelacion, _sessionManager.nombreUsuario, EliminarMovimiento,iUsuarioAutoriza, strContrasenaUsuarioAutoriza);
                }
                catch (Exception ex)
                {
                    log4net.ILog log = log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    log.Error(ex);
                    NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase); // Siempre que haya un error llamar al Rollback si no truena al sigueinte ocasion que guarde.
                    // Single quotes become '*' and backslashes become '/' so the message cannot
                    // end the single-quoted value early.
                    return new JsonDataResult("{success:false ,message:'" + ex.Message.Replace("'", "*").Replace("\\", "/") + "'}");
                }

            }

            // Reached after a successful cancellation or when no movement was found. A deleted
            // movement is answered only with success true; a cancelled one is returned as
            // serialized.
            if (EliminarMovimiento)
            {
                return new JsonDataResult("{success:true}");
            }
            else
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(_movimientosInventarioFisico));
            }
        }
        #endregion
    }
}
