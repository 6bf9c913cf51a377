/*
 * Treasury endpoints that each look up a service by name from the Spring application context, read
 * data through it and answer with JSON. Some actions load a SQL script from the Scripts folder,
 * replace its @@ placeholders with request values and map the returned rows into DTOs by column
 * position, so the column order of each script or query is part of the contract. Others read a
 * text file from disk or from the upload held in Session["file"]. The bank analysis action leaves
 * its results in Session and in ReportesController for a later print request. The batch actions
 * parse uploaded rows into voucher items, then save those items as cheques.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Security;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class TesoreriaController : SuperAdminController
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. D'Sur
        /// becomes D''Sur; null stays null.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        [SessionPerRequestFilter]

        public ActionResult BuscarDatosDIOT(string factura, string UUID, int idProveedor = 0) 
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // Reuses the transaction already open for the database named by sm.currentDataBase, so
            // the query runs inside the request's session.
            SqlTransaction trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<DatosDIOTBusqueda> lstDatosFinales = new List<DatosDIOTBusqueda>();
            List<DatosDIOTBusqueda> lstDatosDIOTBuqedaUUID = new List<DatosDIOTBusqueda>();
            List<DatosDIOTBusqueda> lstDatosDIOTBuqedaFactura = new List<DatosDIOTBusqueda>();

            string whereProveedor ="";
            // Zero or a negative id means no supplier filter; 15 produces " and p.id = 15 ", so
            // the script must expose the supplier table under alias p.
            if (idProveedor>0)
            {
                whereProveedor = " and p.id = " + idProveedor + " ";
            }

            var strPath = AppDomain.CurrentDomain.BaseDirectory.ToString()
            + @"Scripts\Tesoreria\DatosDIOTBuscarFacturas.sql";
            var script = Tools.LeerArchivo(strPath);
            // String.Replace with a null replacement deletes the placeholder, so a null factura or
            // UUID leaves nothing in its place.
            script = script.Replace("@@Factura", EscaparTexto(factura));
            script = script.Replace("@@UUID", EscaparTexto(UUID));
            script = script.Replace("@@WhereProveedor", whereProveedor);
            DataTable dtsd = serviciosBaseDatos.ObtenerDataTable(trans, script);

            DatosDIOTBusqueda datosDiotBusqueda;

            foreach (DataRow dr in dtsd.Rows)
            {
                datosDiotBusqueda = new DatosDIOTBusqueda();
                // Columns are read by position: 0 id, 1 module, 2 company, 3 branch, 4 detail, 5
                // invoice, 6 date, 7 UUID, 9 user; column 8 is not read.
                datosDiotBusqueda.Id = Convert.ToInt32(dr[0]);
                datosDiotBusqueda.Modulo = dr[1].ToString();
                datosDiotBusqueda.Empresa = Convert.ToInt32(dr[2]);
                datosDiotBusqueda.Sucursal = Convert.ToInt32(dr[3]);
                datosDiotBusqueda.Detalle = dr[4].ToString();
                datosDiotBusqueda.Factura = dr[5].ToString();
                datosDiotBusqueda.UUID = dr[7].ToString();
                datosDiotBusqueda.Usuario = dr[9].ToString();

                // Fecha is set only when column 6 holds a value, so a NULL date leaves the
                // property at its default.
                if (dr[6].GetType() != typeof(DBNull))
                {
                    datosDiotBusqueda.Fecha = Convert.ToDateTime(dr[6]);
                }

                // Ordinal, case-sensitive comparison; DBNull.ToString() gives an empty string, so
                // with a null UUID argument every row goes to the invoice list.
                if (datosDiotBusqueda.UUID == UUID)
                {
                    lstDatosDIOTBuqedaUUID.Add(datosDiotBusqueda);
                }
                else
                {
                    lstDatosDIOTBuqedaFactura.Add(datosDiotBusqueda);                    
                }
            }

            // Each group keeps the script's row order, with all UUID matches placed before all
            // invoice matches.
            lstDatosFinales.AddRange(lstDatosDIOTBuqedaUUID);
                       
            lstDatosFinales.AddRange(lstDatosDIOTBuqedaFactura);
            
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstDatosFinales));
        }

        [SessionPerRequestFilter]

        public ActionResult SaldoCuentaBanco(int idEmpresa, int idSucursal, int idChequera, string fecha)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoTesoreria serviciosMovimientoTesoreria = ctx.GetObject("ServiciosMovimientoTesoreria") as IServiciosMovimientoTesoreria;

            // Formats the balance with thousands separators and two decimals under the current
            // culture, e.g. 1234567.5 becomes "1,234,567.50" with an en-US culture.
            return new JsonDataResult(serviciosMovimientoTesoreria.SaldoCuentaBanco(idEmpresa, idSucursal, idChequera, fecha).ToString("#,##0.00"));
        }
        
        [SessionPerRequestFilter]

        public ActionResult ActualizarBienvenidaUsuarioAsignacionXML(int idUsuario)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // Uses the stored connection string rather than the request transaction and returns an
            // empty JSON payload.
            serviciosBaseDatos.ActualizarBienvenidaUsuarioAsignacionXML(idUsuario, sm.cadenaConexion);

            return new JsonDataResult("");
        }

        [SessionPerRequestFilter]

        public ActionResult ObtenerSeriesConciliacion()
        {

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            SqlTransaction trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Inner joins drop any series whose company or branch row is missing. Results are
            // sorted by company key, then branch key.
            DataTable dtResultado = serviciosBaseDatos.ObtenerDataTable(trans, "select s.id,s.clave,s.nombre,emp.id,emp.clave,emp.nombre,suc.id,suc.clave,suc.nombre from tblIndicacionConciliacionSeries s inner join tblempresas emp on emp.id = s.idEmpresa inner join tblSucursales suc on suc.id = s.idSucursal order by emp.clave,suc.clave");

            IList<IndicacionConciliacionSerie> lstInidacionConciliacionSerie = new List<IndicacionConciliacionSerie>();
            foreach (DataRow dr in dtResultado.Rows)
            {
                // Columns 0–2 fill the series, 3–5 its company and 6–8 its branch; every key
                // column goes through Convert.ToInt32, so a NULL there throws.
                lstInidacionConciliacionSerie.Add(new IndicacionConciliacionSerie()
                {
                    Id = Convert.ToInt32(dr[0]),
                    Clave = Convert.ToInt32(dr[1]),
                    Nombre = dr[2].ToString(),
                    Empresa = new EmpresaDTO()
                    {
                        Id = Convert.ToInt32(dr[3]),
                        Clave = Convert.ToInt32(dr[4]),
                        Nombre = dr[5].ToString()
                    },
                    Sucursal = new SucursalDTO()
                    {
                        Id = Convert.ToInt32(dr[6]),
                        Clave = Convert.ToInt32(dr[7]),
                        Nombre = dr[8].ToString()
                    }                                
                });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstInidacionConciliacionSerie));
        }

        [SessionPerRequestFilter]

        public ActionResult DarBienvenidaUsuarioAsignacionXML(int idUsuario)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // Returns the service result as its ToString text rather than as serialized JSON.
            return new JsonDataResult(serviciosBaseDatos.DarBienvenidaUsuarioAsignacionXML(idUsuario,sm.cadenaConexion).ToString());
        }

        [SessionPerRequestFilter]
        public ActionResult LeerCsv(string fechaInicio)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            var objService = (IServiciosConciliacionFormatoAscii)ctx.GetObject("ServiciosConciliacionFormatoAscii");

            IList<ConciliacionBancaria> listaObj = new List<ConciliacionBancaria>();
            string line;
            int i = 0;
            
            int mes=0;
            int año=0;

            // fechaInicio is split on '/', with the month taken from the second segment and the
            // year from the third, so "05/03/..." gives mes = 3; fewer than three segments throws.
            mes = int.Parse(fechaInicio.Split('/')[1].ToString());
            año = int.Parse(fechaInicio.Split('/')[2].ToString());

            string dir = AppDomain.CurrentDomain.BaseDirectory.ToString();
            // Reads a fixed file under RespaldoBD in the application folder, not an upload.
            string direccion = dir + "\\RespaldoBD\\ArchivoTexto.txt";

            StreamReader softwareToRead = new StreamReader(direccion);
            while ((line = softwareToRead.ReadLine()) != null)
            {
                ConciliacionBancaria item2 = new ConciliacionBancaria();
                if (i != 0 && line!="")
                {
                        // Comma split with no quote handling; columns used: 1 reference and cheque
                        // number, 4 concept, 7 date, 8 amount, 11 type flag.
                        string[] lstRenglon = line.Split(',');
                
                        item2.Fecha = DateTime.Parse(lstRenglon[7]);

                        // Flag "A" puts the amount in Abono and any other flag puts it in Cargo; a
                        // blank amount becomes 0.
                        if (lstRenglon[11] == "A")
                        {
                            item2.Abono = decimal.Parse(String.IsNullOrEmpty(lstRenglon[8].ToString().Trim()) == true ? "0" : lstRenglon[8].ToString());
                        }
                        else
                        {
                            item2.Cargo = decimal.Parse(String.IsNullOrEmpty(lstRenglon[8].ToString().Trim()) == true ? "0" : lstRenglon[8].ToString());
                        }
                        item2.Referencia = lstRenglon[1].ToString();
                        item2.Concepto = lstRenglon[4].ToString();
                        // The reference column is also parsed as the cheque number, so a
                        // non-numeric reference makes int.Parse throw.
                        item2.NumeroCheque = int.Parse(String.IsNullOrEmpty(lstRenglon[1].Trim().ToString().Trim()) == true ? "0" : lstRenglon[1].ToString());
                    }
                // Only the month is compared, so rows from that month of any year pass. Rows whose
                // amount is zero on both sides are skipped.
                if (item2.Fecha.HasValue && item2.Fecha.Value.Month == mes)
               {
              if( item2.Cargo != 0 || item2.Abono != 0)
                listaObj.Add(item2);
                }
                
                i++;

             } 
            softwareToRead.Close();
            softwareToRead.Dispose();
            

            // The list JSON is Base64-encoded and placed in the message field of a hand-built
            // success envelope.
            return new JsonDataResult("{success:true,message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(listaObj, string.Empty)) + "',errorLog:''}");
        }
        [SessionPerRequestFilter]
        public ActionResult LeerExcel(int idParametrosExcel)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoTesoreria serviciosMovimientoTesoreria = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

            // Excel parsing is done by the treasury service using the stored parameter set
            // idParametrosExcel; the result is Base64-encoded into the message field.
            return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(serviciosMovimientoTesoreria.LeerExcel(idParametrosExcel), string.Empty)) + "'}");
        }
        
        /// <summary>
        /// Runs AnalisisDeBancos.sql for the given date and stores the summary and detail lists for
        /// a later print request instead of returning them. The script must return two result sets,
        /// summary first and detail second.
        /// </summary>
        public ActionResult ImprimirAnalisisBancos(string fecha, string fechaTitulo, bool soloSaldos, string elaboro, string reviso, string autorizo)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");            

            string script = serviciosBaseDatos.LeerArchivo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", "Tesoreria", "AnalisisDeBancos.sql"));
            script = script.Replace("@@fecha", EscaparTexto(fecha));
            // Runs on the stored connection string rather than the request transaction; this
            // action has no SessionPerRequestFilter.
            DataSet datos = serviciosBaseDatos.ObtenerDataSet(sm.cadenaConexion, script);            
            IList<AnalisisBancos> lstResultado = new List<AnalisisBancos>();
            IList<AnalisisBancosDetalle> lstResultadoDetalle = new List<AnalisisBancosDetalle>();

            DataTable dtResultado = datos.Tables[0];
            DataTable dtResultadoDetalle = datos.Tables[1];

            foreach (DataRow dr in dtResultado.Rows)
            {
                // Columns 2–4 are cast directly, so NULL there throws InvalidCastException;
                // columns 5–9 treat NULL as 0.
                lstResultado.Add(
                    new AnalisisBancos()
                    {
                        NombreBanco = dr[1].ToString(),
                        SaldoAnterior = (decimal)dr[2],
                        Deposito = (decimal)dr[3],
                        Total = (decimal)dr[4],
                        TotalFinal = (decimal)dr[2] + (dr[8] == DBNull.Value ? 0 : (decimal)dr[8]) + (dr[9] == DBNull.Value ? 0 : (decimal)dr[9]),
                        Egreso = dr[5] == DBNull.Value ? 0 : (decimal)dr[5],
                        Saldo = dr[6] == DBNull.Value ? 0 : (decimal)dr[6] ,
                        SaldoFinal = dr[7] == DBNull.Value ? 0 : (decimal)dr[7] + (dr[9] == DBNull.Value ? 0 : (decimal)dr[9]),
                        DepositosTotales = dr[8] == DBNull.Value ? 0 : (decimal)dr[8],
                        OtrosMovimientos = dr[9] == DBNull.Value ? 0 : (decimal)dr[9]
                    });
            }

            foreach (DataRow dr in dtResultadoDetalle.Rows)
            {
                // Detail columns 1–8 map to branch, concept, the five per-bank amounts and total;
                // amounts are cast without NULL checks.
                lstResultadoDetalle.Add(new AnalisisBancosDetalle() {
                    NombreSucursal = dr[1].ToString(),
                    Concepto = dr[2].ToString(),
                    Banamex = (decimal)dr[3],
                    Santander = (decimal)dr[4],
                    Banorte = (decimal)dr[5],
                    Bancomer = (decimal)dr[6],
                    Hsbc = (decimal)dr[7],
                    Total = (decimal)dr[8]                                    
                });
            }

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            // Only-balances mode prints no title; otherwise the title is the label with
            // fechaTitulo appended directly, with no separator.
            parametros.Titulo = soloSaldos == true ? "" : "ANÁLISIS DE BANCOS" + fechaTitulo;
            parametros.TipoReporte = "true";
            parametros.Entidad = "AnalisisBancos";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            // Pipe-joined extras in fixed order; the bool prints as "True" or "False", e.g.
            // "True|elaboró|revisó|autorizó|título".
            parametros.ExtraParams = string.Format("{0}|{1}|{2}|{3}|{4}", soloSaldos, elaboro, reviso, autorizo, fechaTitulo);
            parametros.OcultarEncabezados = false;
            // HttpSessionState.Add overwrites an existing key, so each call replaces the previous
            // report's parameters and summary list.
            Session.Add("ImpresionParametros", parametros);
            Session.Add("ImpresionListObject", lstResultado);
            // The detail list goes on a static member, which all requests of the application share
            // until the next call overwrites it.
            ReportesController.ListObject2 = lstResultadoDetalle;

            return new JsonDataResult("");
        }



        [SessionPerRequestFilter]
        public ActionResult ModificarListasPrecio(string Listas, string detalles, int idlista)
        {
            String msg = "";
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.ListaMantenimientoDetalleDeListaDePrecio listaDetalleFiltrada =
                new SuperADMINISTRADOR.Core.ListaMantenimientoDetalleDeListaDePrecio();
            SuperADMINISTRADOR.Core.ListaDeListaDePrecioModificar listaid = new SuperADMINISTRADOR.Core.ListaDeListaDePrecioModificar();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()); ;
                try
                {
                    listaid = (ListaDeListaDePrecioModificar)JsonManager.ConvertJsonToObject(typeof(ListaDeListaDePrecioModificar), Listas);
                    listaDetalleFiltrada = (ListaMantenimientoDetalleDeListaDePrecio)JsonManager.ConvertJsonToObject(typeof(ListaMantenimientoDetalleDeListaDePrecio), detalles);
                    string qyery = "";
                    string listasselec ="";


                    // Builds a comma-separated id list from selected lists other than idlista,
                    // e.g. selected 3, 5 and 7 with idlista 5 gives "3,7,".
                    for (int j = 0; j < listaid.Count; j++)
                    {
                       if( listaid[j].Seleccionado == true)
                           if (idlista != listaid[j].Id)
                        listasselec = listasselec + listaid[j].Id + ",";
                    }
                    // Drops the trailing comma; when no other list is selected the string is
                    // empty, Substring throws, and the catch returns the failure message.
                    listasselec = listasselec.Substring(0, listasselec.Length - 1);


                    for (int i = 0; i < listaDetalleFiltrada.Count; i++)
                    {
                        // The change is Precio minus PrecioAnterior, or 0 when PrecioAnterior is
                        // 0; e.g. 120 after 100 adds 20 to that article's price in each selected
                        // list.
                        decimal importe = listaDetalleFiltrada[i].Precio - (listaDetalleFiltrada[i].PrecioAnterior == 0 ? listaDetalleFiltrada[i].Precio : listaDetalleFiltrada[i].PrecioAnterior);
                        qyery = "update tblMantenimientoDetalleDeListaDePrecio set precio  = ( precio + " + importe + ") where idListaDePrecio in (" + listasselec + ") and idArticulo = " + listaDetalleFiltrada[i].Articulo.Id;
                        // Each article gets its own UPDATE inside the request transaction; an
                        // exception stops the loop at that article.
                        serviciosBaseDatos.ExecuteNonQuery(qyery , trans);
                    }
                    msg = "{success:true, message:'Listo'}";
                }
                catch
                {
                    msg = "{success:false, message:'No se pudieron actualizar'}";
                }

                return new JsonDataResult(msg);
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerUltimoMesAsignacionPresupuestoSucursal(int idEmpresa, int anio)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosAsignacionPresupuestoGastoSucursal serviciosAsignacionPresupuestoGastoSucursal = (IServiciosAsignacionPresupuestoGastoSucursal)ctx.GetObject("ServiciosAsignacionPresupuestoGastoSucursal");            

            // Returns the service's last assigned month as plain text.
            return new JsonDataResult(serviciosAsignacionPresupuestoGastoSucursal.ObtenerUltimoMesAsignacionPresupuestoGastoSucursal(idEmpresa, anio).ToString());
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarAsignacionPresupuestoGastoSucursal(string obj)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosAsignacionPresupuestoGastoSucursal serviciosAsignacionPresupuestoGastoSucursal = (IServiciosAsignacionPresupuestoGastoSucursal)ctx.GetObject("ServiciosAsignacionPresupuestoGastoSucursal");            

            AsignacionPresupuestoGastoSucursal asignacionPresupuestoGastoSucursal = 
                (AsignacionPresupuestoGastoSucursal)JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoGastoSucursal), obj);

            // Points each detail back to its parent before saving, so the parent reference is set
            // on every detail the service persists.
            foreach (AsignacionPresupuestoGastoSucursalDetalle detalle in asignacionPresupuestoGastoSucursal.AsignacionPresupuestoDetalles)
            {
                detalle.AsignacionPresupuesto = asignacionPresupuestoGastoSucursal;
            }
            
            // Id 0 marks a new assignment to insert; any other id updates the existing one.
            if (asignacionPresupuestoGastoSucursal.Id == 0)
            {
                serviciosAsignacionPresupuestoGastoSucursal.Save(asignacionPresupuestoGastoSucursal);
            }
            else
            {
                serviciosAsignacionPresupuestoGastoSucursal.Update(asignacionPresupuestoGastoSucursal);
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(asignacionPresupuestoGastoSucursal));
            
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarPresupuestoGastoSucursalAsignado(int idEmpresa, int anio, int mes)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosAsignacionPresupuestoGastoSucursal serviciosAsignacionPresupuestoGastoSucursal = (IServiciosAsignacionPresupuestoGastoSucursal)ctx.GetObject("ServiciosAsignacionPresupuestoGastoSucursal");            

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(serviciosAsignacionPresupuestoGastoSucursal.BuscarPresupuestoSucursalGastoAsignado(idEmpresa, anio, mes)));
        }

        [SessionPerRequestFilter]
        public ActionResult LeerArchivoImportarTesoreria(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folioInicial)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<ComprobanteTesoreriaLote> listaObj = new List<ComprobanteTesoreriaLote>();
            List<ProveedorDTO> lstProveedores = new List<ProveedorDTO>();

            // The file must already be stored in Session["file"] by an earlier upload; if it is
            // missing, fileF is null and the next line throws.
            VelleLio.Infraestructure.Core.PostedFile fileF = (VelleLio.Infraestructure.Core.PostedFile)Session["file"];
            var file = fileF.FileFisic;

            List<string> renglonesObtener = new List<string>();
            long folio = folioInicial;

            // Read with Encoding.Default, so the file's accented text is decoded with the system's
            // default code page.
            System.IO.StreamReader reader = new System.IO.StreamReader(file, Encoding.Default);
            bool primerRenglon = true;
            string line;

            if (reader != null)
            {
                while (!reader.EndOfStream)
                {
                    line = reader.ReadLine();
                    // The first line is skipped as a header, and blank lines are ignored.
                    if (primerRenglon == false)
                    {
                        if (!String.IsNullOrEmpty(line))
                        {
                            renglonesObtener.Add(line);
                        }
                    }

                    primerRenglon = false;
                }
            }

            reader.Close();
            reader.Dispose();

            // All suppliers are loaded once so each row's supplier key can be matched in memory.
            DataTable dtProveedor = serviciosBaseDatos.ObtenerDataTable(trans,"select id,clave,nombre from tblProveedores");

            foreach (DataRow dr in dtProveedor.Rows)
            {
                lstProveedores.Add(new ProveedorDTO()
                {
                    Id = Convert.ToInt32(dr[0]),
                    Clave = Convert.ToInt32(dr[1]),
                    Nombre = dr[2].ToString()
                });
            }

            foreach (string renglon in renglonesObtener)
            {
                string[] datosFormateados = new string[0];

                // Only the first three elements of the split row are used: supplier key,
                // beneficiary and amount, which are converted under the current culture.
                datosFormateados = DesglozarRenglon(renglon, datosFormateados);

                var item = new ComprobanteTesoreriaLote()
                {
                    Empresa = new EmpresaDTO() { Id = idEmpresa },
                    Sucursal = new SucursalDTO() { Id = idSucursal },
                    TipoPago = new TipoPago() { Id = idTipoPago },
                    Chequera = new ChequeraTesoreria() { Id = idChequera },
                    Folio = folio,
                    Proveedor = new ProveedorDTO() { Clave = Convert.ToInt32(datosFormateados[0]) },
                    Beneficiario = datosFormateados[1],
                    Importe = Convert.ToDecimal(datosFormateados[2])
                };

                // When a supplier with that key exists, the first match replaces the key-only
                // stub; otherwise only the key is kept.
                if (lstProveedores.Where(x => x.Clave == item.Proveedor.Clave).ToList().Count > 0)
                {
                    item.Proveedor = lstProveedores.Where(x => x.Clave == item.Proveedor.Clave).ToList()[0];
                }

                listaObj.Add(item);
                // Folios advance once per non-empty row, e.g. folioInicial 1000 with three rows
                // gives 1000, 1001 and 1002.
                folio++;
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaObj));
        }

        [SessionPerRequestFilter]

        public ActionResult GenerarComprobantesTesoreriaLote(string strObj)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCheque serviciosCheque = (IServiciosCheque)ctx.GetObject("ServiciosCheque");

            SqlTransaction trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            ListaComprobanteTesoreriaLote listObj = ((ListaComprobanteTesoreriaLote)JsonManager.ConvertJsonToObject(typeof(ListaComprobanteTesoreriaLote), EncryptionHelper.Base64Decode(strObj)));

            foreach (ComprobanteTesoreriaLote item in listObj)
            {
                // Fecha is used for the emission date, emission time and applied date; an item
                // without Fecha throws InvalidOperationException on .Value.
                var cheque = new Cheque()
                {
                    Empresa = item.Empresa,
                    Sucursal = item.Sucursal,
                    TipoPago = item.TipoPago,
                    Chequera = item.Chequera,
                    Folio = item.Folio,
                    TipoChequera = item.TipoChequera,
                    DatosBancarios = "",
                    FechaEmision = item.Fecha.Value,
                    HoraEmision = item.Fecha.Value,
                    Proveedor = item.Proveedor,
                    UsarNombreBeneficiario = true,
                    AbonoEnCuenta = false,
                    Beneficiario = item.Beneficiario,
                    Abonado = item.Importe,
                    Abonar = item.Importe,
                    FechaAplicado = item.Fecha.Value,
                    Estado = true
                };

                // Currency and concept are attached only for positive ids, so 0 leaves them unset.
                if (item.IdMoneda > 0)
                {
                    cheque.Moneda = new Moneda() { Id = item.IdMoneda };
                }

                if (item.IdConceptoTesoreria > 0)
                {
                    cheque.ConceptoTesoreria = new ConceptoIngresoEgresoTesoreria() { Id = item.IdConceptoTesoreria };
                }

                serviciosCheque.Save(cheque);
                // The cheque id is read after Save and copied back to the item so the caller can
                // see which cheque each row produced.
                item.IdCheque = cheque.Id;

                // A positive IdPolizaGenerar requests a journal entry for the saved cheque; its
                // key is copied to NumeroPoliza only when an entry comes back.
                if (item.IdPolizaGenerar>0)
                {
                    cheque.Poliza = serviciosCheque.GenerarPolizaCheque(item.IdPolizaGenerar, cheque.Id,null,true);
                    
                    if (cheque.Poliza != null)
                    {
                        cheque.NumeroPoliza = cheque.Poliza.Clave;   
                    }
                    
                }
                
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listObj));
        }


    }

   
}
