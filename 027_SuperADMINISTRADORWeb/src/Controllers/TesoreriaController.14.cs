/*
 * Treasury endpoints for an MVC client. Most actions fetch a named service from the Spring.NET
 * application context, make one call, and return the result through JsonDataResult. The result is
 * sent as serialized JSON, as plain text, as Base64-encoded JSON, or inside a hand-built
 * "{success:...,message:'...'}" string. The client must know which form each action uses. The
 * report actions store a ParametrosReporteDTO and the queried list in Session under
 * "ImpresionParametros" and "ImpresionListObject", so a later print request can read both. The
 * settings actions read per-company, per-branch values through ObtenerDiversos and pack them into
 * the message string.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.Dashboard;
using Spring.Context;
using Spring.Context.Support;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class TesoreriaController : SuperAdminController
    {
        #region Metodos Delphi

        /// <summary>
        /// Returns the IndicacionConciliacion that the service builds for the given company, branch
        /// and user, serialized to JSON with a null second argument.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerIndicadores(int idEmpresa, int idSucursal, int idUsuario)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosIndicacionConciliacion servicios =
                (IServiciosIndicacionConciliacion)context.GetObject("ServiciosIndicacionConciliacion");
            var currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IndicacionConciliacion Entidad =
                servicios.ObtenerIndicadores(idEmpresa, idSucursal, idUsuario);

               return
                    new
                        JsonDataResult(
                            JsonManager.ConvertObjectToJSON(
                                Entidad, null));
        }

        /// <summary>
        /// Splits one comma-separated row into columns, honouring double-quoted fields. The row is
        /// split on '"', so segments alternate outside and inside quotes, starting outside (the
        /// flag named dentro starts true). Outside segments have their commas turned into '¬', and
        /// inside segments keep theirs. The quote characters themselves are dropped. Example:
        /// a,"b,c",d splits to [a,], [b,c], [,d]. These join to a¬b,c¬d, which gives the columns a,
        /// b,c and d. Any '¬' already in the row also acts as a separator. The strColumns argument
        /// is overwritten, so its incoming value is ignored.
        /// </summary>
        private string[] DesglozarRenglon(string renglon, string[] strColumns)
        {
            var partes = renglon.Split('"');
            var dentro = true;
            var res = "";
            foreach (var s in partes)
            {
                if (dentro)
                {
                    res = res + s.Replace(',', '¬');
                    dentro = false;
                }
                else
                {
                    res = res + s;
                    dentro = true;
                }
            }
            strColumns = res.Split('¬');
            return strColumns;

        }

        /// <summary>
        /// Loads every row of tblListaDePrecios with a raw query and maps each one to a
        /// ListaDePrecioModificar with Seleccionado set to true. An empty table yields an empty
        /// list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarListasDePrecios()
        {

            List<ListaDePrecioModificar> list = new List<ListaDePrecioModificar>();
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD =
            (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            String strConsulta = "select id, clave, nombre,activa from tblListaDePrecios ";

            DataTable dtsDatos = servBD.ObtenerDataTable(currentTransaction, strConsulta);

            if (dtsDatos.Rows.Count > 0)
            {
                foreach (var row in dtsDatos.Rows)
                {
                    ListaDePrecioModificar Entidad =
                            new ListaDePrecioModificar();
                    var datRow = (DataRow)row;
                    // Columns are read by position, so the select list must stay in the order id,
                    // clave, nombre, activa. A null id or clave becomes an empty string and makes
                    // Int32.Parse throw.
                    Entidad.Id = Int32.Parse(datRow[0].ToString());
                    Entidad.Clave = Int32.Parse(datRow[1].ToString());
                    Entidad.Nombre = datRow[2].ToString();
                    // bool.Parse accepts only the text True or False, in any case. That is what a
                    // boolean column produces through ToString.
                    Entidad.Activa = bool.Parse(datRow[3].ToString());
                    Entidad.Seleccionado = true;
                    list.Add(Entidad);
                }
            }

            return
                           new
                               JsonDataResult(
                                   JsonManager.ConvertObjectToJSON(
                                       list, ""));
        }

        /// <summary>
        /// Always returns a Vale. When no vale exists for the folio, the result is a placeholder
        /// carrying only the requested company, branch and folio as Clave. The client can tell the
        /// two cases apart by the fields that stay at their defaults.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarValePorFolio(int idEmpresa, int idSucursal, int folio)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVale servicios = context.GetObject("ServiciosVale") as IServiciosVale;
            Vale vale = new Vale();
            vale.Empresa = new EmpresaDTO() { Id = idEmpresa };
            vale.Sucursal = new SucursalDTO() { Id = idSucursal };
            vale.Clave = folio;
            Vale existeVale = servicios.BuscarValePorFolio(idEmpresa, idSucursal, folio);
            // When the first lookup finds a vale, the placeholder is replaced by the result of a
            // second identical lookup.
            if (existeVale != null) vale = servicios.BuscarValePorFolio(idEmpresa, idSucursal, folio);
            return
                    new
                        JsonDataResult(
                            JsonManager.ConvertObjectToJSON(
                                vale, ""));
        }

        /// <summary>
        /// Deletes a cash movement by id. Any exception from the service is caught and reported as
        /// {success:false} with no detail. Success returns {success:true}. Both are literal
        /// strings, not serialized objects.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarEfectivo(long id)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosMovimientoEfectivoTesoreria servicios = (IServiciosMovimientoEfectivoTesoreria)context.GetObject("ServiciosMovimientoEfectivoTesoreria");
            try
            {

                servicios.EliminarMovimientoEfectivo(id);
            }
            catch (Exception)
            {
                return
                        new
                            JsonDataResult("{success:false}");
            }
            return
                 new
                     JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Passes the supplier id, the supplier invoice number and idGasto to the service, and
        /// returns the Gasto it yields as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarFacturaProveedorGasto(int idProveedor, string facturaProveedor, int idGasto)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosGasto servicios = context.GetObject("ServiciosGasto") as IServiciosGasto;
            Gasto gasto = servicios.BuscarFacturaProveedorGasto(idProveedor, facturaProveedor, idGasto);

            return
                    new
                        JsonDataResult(
                            JsonManager.ConvertObjectToJSON(
                                gasto, ""));
        }

        /// <summary>
        /// Same shape as BuscarFacturaProveedorGasto, but it queries bank commissions
        /// (ComisionBancaria) through the commission service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarFacturaProveedorComision(int idProveedor, string facturaProveedor, int idComision)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosComisionBancaria servicios = context.GetObject("ServiciosComisionBancaria") as IServiciosComisionBancaria;
            ComisionBancaria comision = servicios.BuscarFacturaProveedorComision(idProveedor, facturaProveedor, idComision);

            return
                    new
                        JsonDataResult(
                            JsonManager.ConvertObjectToJSON(
                                comision, ""));
        }

        /// <summary>
        /// Loads a treasury account level by id. Unlike most actions here, the JSON is
        /// Base64-encoded, so the client must decode it before parsing.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerBancoDeCuentaSeleccionada(int idCuenta)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCuentaTesoreriaNivel servicios =
                (IServiciosCuentaTesoreriaNivel)context.GetObject("ServiciosCuentaTesoreriaNivel");

            CuentaTesoreriaNivel entidad =
                servicios.FindById(idCuenta);

            return
                    new
                        JsonDataResult(
                            EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(
                            entidad, "")));
        }

        /// <summary>
        /// Both dates are parsed with DateTime.Parse under the server's current culture, so a
        /// malformed date throws before any query runs. The company's RFC is looked up from
        /// idEmpresa and passed to the service alongside the filters the client supplied.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantesReposicion(string fechaInicio, string fechaFin, string rfcProveedor, string nombreProveedor, decimal total,
                                                          string uuid, bool mostrarAsignados, int idEmpresa)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCFD servicios = context.GetObject("ServiciosCFD") as IServiciosCFD;
            IServiciosEmpresa servEmpresa =
                        context.GetObject("ServiciosEmpresa") as IServiciosEmpresa;

            string rfcEmpresa = servEmpresa.BuscarRfcEmpresa(idEmpresa);


            IList<VelleLio.CFD.Core.Comprobante> comprobantes = new List<VelleLio.CFD.Core.Comprobante>();

            comprobantes = servicios.ObtenerComprobantesReposicion(DateTime.Parse(fechaInicio), DateTime.Parse(fechaFin),
                                                       rfcProveedor, nombreProveedor, total, uuid, mostrarAsignados, rfcEmpresa);

            return
                    new
                        JsonDataResult(
                            JsonManager.ConvertObjectToJSON(
                                comprobantes, ""));
        }

        /// <summary>
        /// Returns every TipoReposicionXml record as JSON, with no filtering.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTiposReposicionesXML()
        {
            IApplicationContext context = ContextRegistry.GetContext();
            var services = context.GetObject("ServiciosTipoReposicionXml") as
                           IServiciosTipoReposicionXml;

            IList<TipoReposicionXml> tiposReposicion = services.FindAll();

            return
                    new
                        JsonDataResult(
                            JsonManager.ConvertObjectToJSON(
                                tiposReposicion, ""));
        }

        /// <summary>
        /// Returns the next commission key for the company and branch as bare number text, for
        /// example 15, not as a JSON object.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SiguienteClaveComisionporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            int folio = 0;
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosComisionBancaria services = context.GetObject("ServiciosComisionBancaria") as
                                            IServiciosComisionBancaria;

            folio = services.SiguienteClaveComisionporEmpresaSucursal(idEmpresa, idSucursal);

            return new
                  JsonDataResult(folio.ToString());
        }

        /// <summary>
        /// Returns the next vale key as bare number text, following the same pattern as the
        /// commission version.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SiguienteClaveValeporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            int folio = 0;
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVale services = context.GetObject("ServiciosVale") as
                                           IServiciosVale;

            folio = services.SiguienteClaveValeporEmpresaSucursal(idEmpresa, idSucursal);

            return new
                  JsonDataResult(folio.ToString());
        }

        /// <summary>
        /// Returns the next bank interest key as bare number text.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SiguienteClaveInteresporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            int folio = 0;
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosInteresBancario services = context.GetObject("ServiciosInteresBancario") as
                                          IServiciosInteresBancario;

            folio = services.SiguienteClaveInteresporEmpresaSucursal(idEmpresa, idSucursal);

            return new
                  JsonDataResult(folio.ToString());
        }

        /// <summary>
        /// Returns the next expense key as bare number text.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SiguienteClaveGastoporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            int folio = 0;
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosGasto services = context.GetObject("ServiciosGasto") as
                                            IServiciosGasto;

            folio = services.SiguienteClaveGastoporEmpresaSucursal(idEmpresa, idSucursal);

            return new
                  JsonDataResult(folio.ToString());
        }

        /// <summary>
        /// Returns the next transfer key as bare number text.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SiguienteClaveTransferenciaporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            int folio = 0;
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosTransferenciaBancaria services = context.GetObject("ServiciosTransferenciaBancaria") as
                                           IServiciosTransferenciaBancaria;

            folio = services.SiguienteClaveTransferenciaporEmpresaSucursal(idEmpresa, idSucursal);

            return new
                  JsonDataResult(folio.ToString());
        }

        /// <summary>
        /// Returns the service's transfer number for the company and branch as bare text, in the
        /// same shape as the next-key actions.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNumeroTransferencias(int idEmpresa, int idSucursal)
        {
            int folio = 0;
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosTransferenciaBancaria services = context.GetObject("ServiciosTransferenciaBancaria") as
                                           IServiciosTransferenciaBancaria;

            folio = services.ObtenerNumeroTransferencias(idEmpresa, idSucursal);

            return new
                  JsonDataResult(folio.ToString());
        }

        /// <summary>
        /// The date is passed to the cheque service as the raw string, and acumulado is passed
        /// through unchanged. The resulting FlujoDash list is returned as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerGastosDelDia(int idEmpresa, bool acumulado, string fecha)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCheque servicios = context.GetObject("ServiciosCheque") as IServiciosCheque;

            IList<FlujoDash> flujo = servicios.ObtenerGastosDelDia(idEmpresa, acumulado,fecha);

            return
                    new
                        JsonDataResult(
                            JsonManager.ConvertObjectToJSON(
                                flujo, ""));
        }

        /// <summary>
        /// parametrosSL must hold at least ten '|'-separated fields. Their positions are 0 title
        /// and range, 1 start date, 2 end date, 3 report type, 4 order, 5 filters, 6 report title,
        /// 7 title suffix, 8 template name and 9 zero count. With fewer fields, GetValue throws
        /// before anything is stored in Session.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerGastos(string parametrosSL)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosGasto servicios =
                (IServiciosGasto)context.GetObject("ServiciosGasto");

            StringBuilder sbParams = new StringBuilder();

            var strings = parametrosSL.Split('|');
            ParametrosReporteDTO p = new ParametrosReporteDTO();
            string titulo1 = strings.GetValue(0).ToString();
            string fechaInicio = strings.GetValue(1).ToString();
            string fechaFin = strings.GetValue(2).ToString();
            string tipoReporte = strings.GetValue(3).ToString();
            string orden = strings.GetValue(4).ToString();
            string filtros = strings.GetValue(5).ToString();
            string tituloReporte = strings.GetValue(6).ToString();
            string nombrePlantilla = strings.GetValue(8).ToString();
            string numerosCeros = strings.GetValue(9).ToString();
            // ExtraParams carries filters, report type and template joined by '|'. For example,
            // filtros X, type Basico and template P give X|Basico|P.
            sbParams.Append(string.Format("{0}|{1}|{2}", filtros, tipoReporte, nombrePlantilla));
            p.Titulo = titulo1 + " " + strings.GetValue(7).ToString();
            p.TipoReporte = "true";
            p.Entidad = "Gasto";
            p.Reporte = "Gastos";

            // Only the exact text Basico switches to the basic entity and report. Any other type
            // keeps Gasto and Gastos.
            if (tipoReporte == "Basico")
            {
                p.Entidad = "GastoBasico";
                p.Reporte = "GastosBasicos";
            }

            p.Hql = "";
            p.IsTotalesDetalles = "";
            p.NombrePantalla = "";
            p.NumeroCeros = "";
            p.ExtraParams = sbParams.ToString();
            // Field 0 is used twice: as the first part of the title and as Rango.
            p.Rango = strings.GetValue(0).ToString();
            p.OcultarEncabezados = false;

            // The print parameters and the list are kept in Session. This action only prepares
            // data; a later print request reads these keys.
            Session.Add("ImpresionParametros", p);

            // The expense list is queried now, so the printout reflects the data as of this call,
            // not as of print time.
            Session.Add("ImpresionListObject",
                    servicios.ObtenerGastos(fechaInicio,
                            fechaFin,
                            tituloReporte,
                            filtros,
                            orden,
                            tipoReporte,
                            nombrePlantilla,
                            0, numerosCeros));
            // The file name is read from Session after the query runs. When the key is absent, the
            // message is empty.
            string archivo = "";
            if (Session["ArchivoExcelGastos"] != null)
            {
                archivo = Session["ArchivoExcelGastos"].ToString();
            }

            return
                   new
                       JsonDataResult("{success:true,message:'" + archivo + "'}");
        }

        /// <summary>
        /// Prepares the print data for one expense. It uses a fixed title and fixed options, and
        /// its date range starts and ends on the expense's own date, formatted yyyy/MM/dd.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirGasto(int id)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosGasto servicios =
                (IServiciosGasto)context.GetObject("ServiciosGasto");
            Gasto gasto = servicios.FindById(id);
            ParametrosReporteDTO p = new ParametrosReporteDTO();
            p.Titulo = "VERIFICADOR DE GASTOS";
            p.TipoReporte = "true";
            p.Entidad = "Gasto";
            p.Reporte = "Gastos";

            p.Hql = "";
            p.IsTotalesDetalles = "";
            p.NombrePantalla = "";
            p.NumeroCeros = "";
            p.ExtraParams = "";
            p.Rango = "";
            p.OcultarEncabezados = false;
            // A where fragment on alias g restricts the report to the loaded expense's id.
            string filtros = " where g.id = " + gasto.Id + " ";
            Session.Add("ImpresionParametros", p);
            Session.Add("ImpresionListObject",
                    servicios.ObtenerGastos(gasto.Fecha.ToString("yyyy/MM/dd"),
                            gasto.Fecha.ToString("yyyy/MM/dd"),
                            filtros,
                            "Proveedor - Factura",
                            "Numérico",
                            "Completo",
                            "Ninguno",
                            0, ""));

            return
                   new
                       JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Always answers success with the message Eliminado. An exception from the service is not
        /// caught here, so it propagates instead of producing a success:false reply.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarChequeProgramado(int idChequeProgramado)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosProgramacionCheque servicios =
                (IServiciosProgramacionCheque)context.GetObject("ServiciosProgramacionCheque");

            servicios.EliminarChequeProgramado(idChequeProgramado);

            return
                   new
                       JsonDataResult("{success:true,message: 'Eliminado' }");
        }

        /// <summary>
        /// Loads a PredefinidoPantallaImpresion by id and returns its stored
        /// PredefinidoPantallaJson text as is, with no re-serialization.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerProgramacionCheque(int id)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosPredefinidoPantallaImpresion servicios =
                (IServiciosPredefinidoPantallaImpresion)context.GetObject("ServiciosPredefinidoPantallaImpresion");

            PredefinidoPantallaImpresion predefinido = servicios.FindById(id);

            return
                        new
                            JsonDataResult(predefinido.PredefinidoPantallaJson);

        }

        /// <summary>
        /// Reads the setting DiversosGenerarDiotdeContabilidad for the company and branch. The
        /// field-name array and the value array are matched by position. A missing record, the text
        /// undefined, or an empty value all give FALSE. Otherwise bool.Parse decides, and any text
        /// other than True or False throws. The reply message is TRUE or FALSE.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionesDIOT(int idEmpresa, int idSucursal)
        {

            IApplicationContext context = ContextRegistry.GetContext();
            bool configGenerarDIOT = false;

            IServiciosConfiguracionGlobal servicios = context.GetObject("ServiciosConfiguracionGlobal") as
                                           IServiciosConfiguracionGlobal;
            // The first array names the filter paths and the second gives their values in the same
            // order, so the two arrays must stay aligned.
            ConfiguracionGlobal configuracion = servicios.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" },
                                    new object[] { "DiversosGenerarDiotdeContabilidad", idEmpresa, idSucursal });

            if (configuracion != null)
            {
                if (configuracion.Valor.ToString() == "undefined")
                {
                    configGenerarDIOT = false;
                }
                else
                {
                    if (configuracion.Valor != "") configGenerarDIOT = bool.Parse(configuracion.Valor.ToString());

                }

            }

            return
                   new
                       JsonDataResult(
                           "{success:true,message:'" + configGenerarDIOT.ToString().ToUpper() + "'}");
        }

        /// <summary>
        /// Reads five expense settings for the company and branch. It returns them as one message
        /// in the order rate|affects-treasury|propose-new|policy-type|validate-limit. For example,
        /// the values 0.5, True, undefined, 3 and a missing limit record give
        /// 0.5|TRUE|FALSE|3|false. The last flag is lowercase while the other two are uppercase.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionesGastos(int iEmpresa, int iSucursal)
        {
            decimal configComision = 0;
            bool configAfectaTesoreria = false;
            bool configProponerNuevoNumero = false;
            bool configValidarLimiteGasto = false;
            int configTipoPoliza = 0;
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosConfiguracionGlobal servicios = context.GetObject("ServiciosConfiguracionGlobal") as
                                           IServiciosConfiguracionGlobal;
            var configuracion = servicios.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" },
                                    new object[] { "DiversosComisionesTasa", iEmpresa, iSucursal });

            var configuracionsr = servicios.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" },
                                    new object[] { "DiversosGastoNoAfectaTesoreria", iEmpresa, iSucursal });

            var configuracionsr3 = servicios.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" },
                                    new object[] { "DiversosGastoProponerNuevo", iEmpresa, iSucursal });

            var configuracionTipoPol = servicios.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" },
                                    new object[] { "DiversosGastosTipoPoliza", iEmpresa, iSucursal });

            var configuracionValidarLimite = servicios.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" },
                                   new object[] { "DiversosGastosValidarLimite", iEmpresa, iSucursal });

            // Each setting follows the same rule: no record, an empty value or undefined keeps the
            // default. Other text is parsed strictly, and an invalid value throws.
            if (configuracionValidarLimite != null)
            {

                if (!string.IsNullOrEmpty(configuracionValidarLimite.Valor))
                {
                    if (configuracionValidarLimite.Valor.ToString() == "undefined")
                    {
                        configValidarLimiteGasto = false;
                    }
                    else
                    {
                        configValidarLimiteGasto = bool.Parse(configuracionValidarLimite.Valor.ToString());
                    }
                }
            }



            if (configuracion != null)
            {

                if (!string.IsNullOrEmpty(configuracion.Valor))
                {
                    if (configuracion.Valor.ToString() == "undefined")
                    {
                        configComision = 0;
                    }
                    else
                    {
                        // decimal.Parse and the later ToString both use the server's current
                        // culture, which decides whether the decimal separator is a point or a
                        // comma.
                        configComision = decimal.Parse(configuracion.Valor.ToString());
                    }
                }

            }
            if (configuracionsr != null)
            {
                if (!string.IsNullOrEmpty(configuracionsr.Valor))
                {
                    if (configuracionsr.Valor.ToString() == "undefined")
                    {
                        configAfectaTesoreria = false;
                    }
                    else
                    {
                        configAfectaTesoreria = bool.Parse(configuracionsr.Valor.ToString());
                    }
                }
            }

            if (configuracionsr3 != null)
            {
                if (!string.IsNullOrEmpty(configuracionsr3.Valor))
                {
                    if (configuracionsr3.Valor.ToString() == "undefined")
                    {
                        configProponerNuevoNumero = false;
                    }
                    else
                    {
                        configProponerNuevoNumero = bool.Parse(configuracionsr3.Valor.ToString());
                    }
                }
            }

            if (configuracionTipoPol != null)
            {
                // TryParse writes straight into configTipoPoliza. On failure it sets 0, so
                // non-numeric text gives policy type 0 instead of throwing.
                if (int.TryParse(configuracionTipoPol.Valor.ToString(), out configTipoPoliza))
                {
                }
            }

            return
                   new
                       JsonDataResult(
                           "{success:true,message:'" + configComision.ToString() + "|"
                           + configAfectaTesoreria.ToString().ToUpper() + "|"
                           + configProponerNuevoNumero.ToString().ToUpper() + "|"
                           + configTipoPoliza + "|" + configValidarLimiteGasto.ToString().ToLower() + "'}");
        }



        #endregion

        /// <summary>
        /// ids is optional and is passed to the service unchanged, with an empty string when
        /// omitted. The JSON is Base64-encoded inside the message. The Base64 alphabet has no
        /// single quote, so the single-quoted wrapper cannot be broken by the data.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerGastosProveedor(int idEmpresa, int idSucursal, int idProveedor, string ids = "")
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosGasto servicios =
                context.GetObject("ServiciosGasto") as IServiciosGasto;

            IList<Gasto> gastos = servicios.ObtenerGastosProveedor(idEmpresa, idSucursal, idProveedor, ids);

            return
                    new
                        JsonDataResult(
                        "{success:true,message: '" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(gastos, string.Empty)) + "' }");
        }

        /// <summary>
        /// enCheque arrives as an integer. Only 1 is treated as true; 0, 2 or any other value means
        /// false. The detail list comes back Base64-encoded inside the success message.
        /// </summary>
        [SessionPerRequestFilter]
        // obtiene caja chica deseada
        public ActionResult ObtenerMovimientosCajaChica(int iEmpresa, int iSucursal, int iTipoCaja, string finicio, string ffin, int enCheque = 0)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCajaChica servicios =
                context.GetObject("ServiciosCajaChica") as IServiciosCajaChica;

            List<CajaChicaDetalle> ccDetalles = servicios.ObtenerMovimientosCajaChica(iEmpresa, iSucursal, iTipoCaja, finicio, ffin, enCheque == 1);

            return
                    new
                        JsonDataResult(
                        "{success:true,message: '" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(ccDetalles, string.Empty)) + "' }");

        }

        #region Movimientos de Vales de Caja Chica

        /// <summary>
        /// Returns the vale movements between the two dates as strings, filtered by the optional
        /// ids. They use the same Base64-inside-message wrapper as the petty cash action.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosVales(int iEmpresa, int iSucursal, string finicio, string ffin, string ids = "")
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVale servicios =
                context.GetObject("ServiciosVale") as IServiciosVale;

            List<Vale> ccDetalles = servicios.ObtenerMovimientosVales(iEmpresa, iSucursal, finicio, ffin, ids);

            return
                    new
                        JsonDataResult(
                        "{success:true,message: '" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(ccDetalles, string.Empty)) + "' }");

        }



        #endregion



    }
}
