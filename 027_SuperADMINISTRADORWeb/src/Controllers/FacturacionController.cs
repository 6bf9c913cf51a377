/*
 * Runs the public self-invoicing portal, in which a customer turns a sales ticket into an invoice
 * in a fixed order of calls. ConsultarTicket finds the ticket in the selected database and stores
 * a ConsultaTicket under Session["TicketFacturar"]. ObtenerCliente and GuardarActualizarCliente
 * then attach a customer to it, and GenerarFactura creates the invoice from the ticket.
 * ObtenerDatosDescarga, DescargarZIP and EnviarCorreo deliver that invoice. Each later action
 * reads the session entry, and CargarSession copies the ticket's user, company and branch into the
 * sm field before the service calls that need them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Services;
using SuperADMINISTRADOR.Contabilidad;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Controllers;
using Spring.Context;
using Spring.Context.Support;
using NHibernate;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Validation;
using log4net;
using Pais = VelleLio.Infraestructure.Core.Pais;
using Municipio = VelleLio.Infraestructure.Core.Municipio;



namespace SuperADMINISTRADOR.Web.Controllers
{
    public class FacturacionController : SuperAdminController
    {
        /// <summary>
        /// ConsultarTicket fills the database file name and connection string here, and
        /// CargarSession fills the user, company and branch values. The invoice lookups in the
        /// download actions read cadenaConexion from it, and GenerarFactura's rollback reads
        /// currentDataBase.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ActionResult Facturar()
        {
            return View();
        }


        /// <summary>
        /// Seeds the search form with today's date. FechaRender is fixed to dd/MM/yyyy because
        /// ConsultarTicket parses it back by character position.
        /// </summary>
        public ActionResult IniciarFactura()
        {
            ConsultaTicket _ct = new ConsultaTicket();

            _ct.Fecha = DateTime.Now;
            _ct.FechaRender = _ct.Fecha.ToString("dd/MM/yyyy");


            
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(_ct));
        }

        [SessionPerRequestFilter]
        public ActionResult ConsultarTicket(string strEntity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            ConsultaTicket _ct = (ConsultaTicket)JsonManager.ConvertJsonToObject(typeof(ConsultaTicket), strEntity);

            // Rebuilds the date from the dd/MM/yyyy text: characters 6–9 are the year, 3–4 the
            // month and 0–1 the day. Any other layout gives a wrong date or a conversion
            // exception.
            _ct.Fecha = new DateTime(Convert.ToInt32(_ct.FechaRender.Substring(6, 4)), Convert.ToInt32(_ct.FechaRender.Substring(3, 2)), Convert.ToInt32(_ct.FechaRender.Substring(0, 2)));

            string success = "true";
            string message = "";

            BaseDatos bdsel = sbd.ObtenerBaseDatosXId(Convert.ToInt64(_ct.IdBaseDatos), "");
            if (bdsel != null) //Valida que la base de datos seleccionada exista
            {
                // Builds the session-factory file name from the server and database names. For
                // example, server "SRV\SQL" with database "X" gives "SRVSQL_X.config".
                sm.currentDataBase = bdsel.Servidor.Replace("\\", "") + "_" + bdsel.NombreBaseDatos + ".config";
                sm.cadenaConexion = sbd.CrearCadenaConexion(bdsel);

                // The transaction is opened and the session bound to the current context before
                // any service runs, so the sale and customer lookups below query the selected
                // database.
                NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase);
                NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase));

                IServiciosVenta sv = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
                IServiciosCliente scte = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

                Venta VentaConsultada = sv.ConsultarTicket(_ct);
                if (VentaConsultada != null) //Valida que la venta exista
                {
                    // A ticket that is already invoiced and has an invoice id goes straight to the
                    // download page, with its invoice and customer loaded. If it is marked
                    // invoiced but has no invoice id, it is rejected. Any other ticket moves on to
                    // the customer step. On success, message carries the next page's path rather
                    // than text.
                    if (VentaConsultada.TiquetFacturado && VentaConsultada.IdFacturaTicket > 0)
                    {
                        _ct.Ticket = VentaConsultada;
                        CargarSession(_ct);
                        _ct.Factura = sv.ObtenerVentaPorId(VentaConsultada.IdFacturaTicket, sm.cadenaConexion);
                        _ct.Cliente = scte.FindById(_ct.Factura.Cliente.Id);
                        message = "Facturacion/EnviarDescargar";
                    }
                    else if (VentaConsultada.TiquetFacturado && VentaConsultada.IdFacturaTicket == 0)
                    {
                        success = "false";
                        message = "El Ticket ya no se puede Facturar.";
                    }
                    else
                    {
                        success = (VentaConsultada != null) ? "true" : "false";
                        _ct.Ticket = (VentaConsultada != null) ? VentaConsultada : null;
                        message = "Facturacion/Cliente";
                    }

                    // The session entry is stored only when the search succeeded. A rejected
                    // ticket clears any earlier entry, so the later actions find nothing to work
                    // on.
                    base.Session["TicketFacturar"] = ((VentaConsultada != null) && (success == "true")) ? (_ct) : null;
                }
                else
                {
                    success = "false";
                }
            }
            else
            {
                success = "false";
            }

            // Every failure without its own text, such as an unknown database or an unfound sale,
            // gets the generic not-found message.
            if (success != "true" && string.IsNullOrEmpty(message))
            {
                message = "No se encontró ningun ticket con la información proporcionada";
            }

            return new JsonDataResult("{\"success\":" + success + ",\"message\":\"" + message + "\"}");
        }


        public ActionResult Cliente()
        {
            return View();
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerCliente()
        {
            //Cliente
            Cliente c = new Cliente();
            c.Direccion = new Direccion();
            c.Contactos = new List<Contacto>();

            string success = "true";
            string message = "";

            if (base.Session["TicketFacturar"] != null)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosCliente scte = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

                ConsultaTicket _ct = (ConsultaTicket)base.Session["TicketFacturar"];
                c.Rfc = _ct.RFC;
                // An existing customer is matched by RFC within the ticket's company and branch.
                // In either case the RFC typed on the search form is written back, and the result
                // is kept in the session for GuardarActualizarCliente to check against.
                Cliente clte = scte.ObtenerClientePorRFCEmpresaSucursal(_ct.RFC, _ct.Ticket.Empresa.Id, _ct.Ticket.Sucursal.Id);
                if (clte != null)
                {
                    c = clte;

                }
                c.Rfc = _ct.RFC;

                _ct.Cliente = c;
                base.Session["TicketFacturar"] = _ct;
                

            }
            else
            {

                success = "false";
            }


            return new JsonDataResult("{\"success\":" + success + ",\"message\":\"" + message + "\", \"cliente\":" + JsonManager.ConvertObjectToJSON(c) + " }");

        }

        /// <summary>
        /// Fills a postal-code form: the country comes from its id, the state from the code within
        /// that country, and both the city and the municipality from the code within that state.
        /// </summary>
        public ActionResult ObtenerPorCP(int paisId, int cp)
        {
            ServiciosCodigoPostal scp = new ServiciosCodigoPostal(new VelleLio.Infraestructure.Data.CodigoPostalDAO(), new VelleLio.Infraestructure.Data.PaisDAO(), new VelleLio.Infraestructure.Data.EstadoDAO(), new VelleLio.Infraestructure.Data.MunicipioDAO(), new VelleLio.Infraestructure.Data.CiudadDAO());
            
            Pais pais = scp.ObtenerPaisPorId(paisId);
            Estado edo = scp.ObtenerEstadoPorCP(cp, pais);
            Ciudad cdd = scp.ObtenerCiudadPorCP(cp, edo);
            Municipio mcpio = scp.ObtenerMunicipioPorCP(cp, edo);
            
            return new JsonDataResult("{\"success\":true,\"Estado\":" + JsonManager.ConvertObjectToJSON(edo) + ",\"Ciudad\":" + JsonManager.ConvertObjectToJSON(cdd) + ",\"Municipio\":" + JsonManager.ConvertObjectToJSON(mcpio) + "}");
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCliente(string strEntity)
        {
            string success = "true";
            string message = "";

            if (base.Session["TicketFacturar"] != null)
            {
                //entidad de cliente
                Cliente objCliente = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), strEntity);

                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosCliente scte = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
                IServiciosVenta sv = (IServiciosVenta)ctx.GetObject("ServiciosVenta");

                //tomar la variable de sesion (la cual tiene el ticket a facturar)
                ConsultaTicket _ct = (ConsultaTicket)base.Session["TicketFacturar"];

                // A posted customer with an id can be updated only if it is the one ObtenerCliente
                // put in the session. A new customer (id 0) always passes this check.
                if (objCliente.Id != 0 && (_ct.Cliente == null || _ct.Cliente.Id != objCliente.Id))
                {
                    success = "false";
                    message = "Ocurrio un error al querer guardar los datos de Cliente";
                    return new JsonDataResult("{\"success\":" + success + ", \"message\":\"" + message + "\" }");
                }

                CargarSession(_ct); // the save or update records the ticket's user, as GenerarFactura's does
                if (objCliente.Id == 0) //Si es nuevo, lo guarda
                {
                    IServiciosSucursal ss = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
                    Sucursal s = ss.FindById(_ct.Ticket.Sucursal.Id);
                    objCliente.InformacionGenerica = new InformacionGenerica();
                    objCliente.InformacionGenerica.Alta = DateTime.Now;
                    objCliente.InformacionGenerica.CodigoPersona = _ct.Ticket.UsuarioElabora;
                    // The customer belongs to the branch's catalog company when the branch has
                    // one, and otherwise to the branch's own company.
                    objCliente.Empresa = (s.CodigoCatalogoEmpresa != null) ? s.CodigoCatalogoEmpresa : s.Empresa;
                    objCliente.Sucursal = new SucursalDTO { Id = s.Id, Clave = s.Clave, Nombre = s.Nombre };
                    // Payment form and method are copied from the ticket's first payment, so the
                    // ticket must carry at least one payment.
                    objCliente.FormaPago = _ct.Ticket.Pagos[0].Condicion;
                    objCliente.MetodoPago = _ct.Ticket.Pagos[0].Metodo;
                    if (objCliente.Clave == 0) objCliente.Clave = scte.ObtenerClaveMayorCliente(objCliente.Empresa.Id, s.Id); // the portal's page sends no key: the branch's next
                    _ct.Cliente = scte.Save(objCliente);

                }
                else //Solo lo actualiza
                {
                    objCliente.InformacionGenerica.Cambio = DateTime.Now;
                    objCliente.InformacionGenerica.CodigoPersona = _ct.Ticket.UsuarioElabora;

                    _ct.Cliente = scte.Update(objCliente);
                }
                // The session keeps the posted entity rather than the value the service returned,
                // and this is the customer whose Id GenerarFactura passes on.
                _ct.Cliente = objCliente;
                base.Session["TicketFacturar"] = _ct;
                
            }
            else
            {
                success = "false";
                message = "Ocurrio un error al querer guardar los datos de Cliente";
            }
            return new JsonDataResult("{\"success\":" + success + ", \"message\":\"" + message + "\" }");
        }

        [SessionPerRequestFilter]
        public ActionResult GenerarFactura()
        {
            string success = "true";
            string message = "";

            if (base.Session["TicketFacturar"] != null)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVenta sv = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
                IServiciosSerieFolioDocumento ssfd = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
               
                ConsultaTicket _ct = (ConsultaTicket)base.Session["TicketFacturar"];
                // The ticket's series record gives both sides of the conversion. Its own company,
                // branch, document type and series describe the invoice, and SerieTicket describes
                // the ticket series being invoiced.
                SerieFolioDocumento sfd = ssfd.FindById(_ct.Ticket.IdSerie);
                CargarSession(_ct);


                try
                {
                    // The issue date is today at midnight and the timestamp is now. Only the first
                    // document the service returns is kept as the invoice.
                    _ct.Factura = sv.GenerarFacturasDesdeTiques(sfd.Empresa.Id, sfd.Sucursal.Id, sfd.TipoComprobante.Id, sfd.Serie, sfd.SerieTicket.TipoComprobante.Id, sfd.SerieTicket.Serie, _ct.NumeroTicket, _ct.Cliente.Id, new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day), DateTime.Now, false, false, 0, 0, "", sfd.IncluirFoliosTicket, sfd.ComentarioGlobalTicket, 0, "", _ct.Ticket.Id, "", "", "",false,"",0,0,0).FirstOrDefault();
                    // Linking the ticket to the new invoice makes a later ConsultarTicket send
                    // this ticket straight to the download page instead of invoicing it again.
                    sv.ActualizarTicketIdFactura(_ct.Ticket.Id, _ct.Factura.Id);

                    base.Session["TicketFacturar"] = _ct;
                }
                catch (Exception ex2)
                {
                    // The logger is named after the request URL. The transaction is rolled back
                    // and the exception text, with its apostrophes removed, becomes the message.
                    ILog log2 = log4net.LogManager.GetLogger(base.HttpContext.Request.Url.ToString());
                    log2.Error(ex2);

                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);

                    success = "false";
                    message = ex2.Message.Replace("'", "");
                }
            }

            return new JsonDataResult("{\"success\":" + success + ",\"message\":\"" + message + "\"}");
        }



        /// <summary>
        /// Copies the ticket's creating user, company and branch ids into sm. The user's name is
        /// looked up through the user service, and the company and branch names through the branch
        /// service. GuardarActualizarCliente and GenerarFactura call it before their saves, and
        /// ConsultarTicket calls it for an already-invoiced ticket.
        /// </summary>
        public void CargarSession(ConsultaTicket _ct)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal ssuc = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosUsuario susu = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            Sucursal sucsel = ssuc.FindById(_ct.Ticket.Sucursal.Id);


            sm.idUsuario = _ct.Ticket.UsuarioElabora.Id.ToString();
            sm.nombreUsuario = susu.FindById(_ct.Ticket.UsuarioElabora.Id).Nombre;
            sm.idEmpresa = _ct.Ticket.Empresa.Id.ToString();
            sm.nombreEmpresa = sucsel.Empresa.Nombre;
            sm.idSucursal = _ct.Ticket.Sucursal.Id.ToString();
            sm.nombreSucursal = sucsel.Nombre;
            sm.idBaseDatos = _ct.IdBaseDatos;


        }

        public ActionResult EnviarDescargar()
        {
            return View();
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerDatosDescarga()
        {
            ConsultaTicket _ct = (ConsultaTicket)base.Session["TicketFacturar"];
            // The download page's first call, after the invoice is saved: stamped (a CFDI series' invoice, at its PAC) and its PDF
            // written, as the sales screens' print does; a stamped one is left as it is.
            IServiciosVenta sv = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            sv.ImprimirDocumentoVenta(sv.ObtenerVentaPorId(_ct.Factura.Id, sm.cadenaConexion), false, false, true);
            // The reply packs the invoice id and the customer's self-invoicing mail as "id|mail".
            // For invoice 125 with no mail on file, it is "125|".
            string message = _ct.Factura.Id.ToString() + "|";

            //verifica que el objeto no sea nulo y que el campo correo no venga vacio
            if (_ct.Cliente != null)
            {
                message += ((string.IsNullOrEmpty(_ct.Cliente.CorreoAutoFacturacion)) ? "" : _ct.Cliente.CorreoAutoFacturacion);
            }

            return new JsonDataResult("{\"success\":true,\"message\":\"" + message + "\"}");
        }

        // The download page's button: the stamped invoice's XML (its CFDI) and its PDF as the sales print writes it, in one zip
        // under CFD/Temp of the application, whose address the message gives (as Fiscal's download answers it).
        [SessionPerRequestFilter]
        public ActionResult DescargarZIP()
        {
            ConsultaTicket _ct = (ConsultaTicket)base.Session["TicketFacturar"];
            IServiciosVenta sv = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            IServiciosCFD scfd = (IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD");
            // The print call returns a path relative to the application folder without its
            // extension, so the base directory is prepended and ".pdf" appended to get the file to
            // add.
            string pdf = AppDomain.CurrentDomain.BaseDirectory + sv.ImprimirDocumentoVenta(sv.ObtenerVentaPorId(_ct.Factura.Id, sm.cadenaConexion), false, false, true) + ".pdf";
            string zip = scfd.ObtenerRutaZipComprobantesFisicos(new[] { _ct.Factura.Id.ToString() }, EnumTipoBusquedaComprobante.VentasMasivas, EnumTipoArchivo.XML, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFD"))[0];
            // The PDF is added at the zip's root, beside the XML the service placed there, and the
            // archive is saved in place.
            using (var z = Ionic.Zip.ZipFile.Read(zip)) { z.AddFile(pdf, ""); z.Save(); }
            // The answer is the zip's path relative to the application with forward slashes. For
            // example, "C:\app\CFD\Temp\a.zip" under "C:\app\" becomes "CFD/Temp/a.zip".
            return new JsonDataResult("{\"success\":true,\"message\":\"" + zip.Replace(AppDomain.CurrentDomain.BaseDirectory, "").Replace(@"\", "/") + "\"}");
        }

        // The download page's mail: the invoice's PDF to the address typed, from the company and branch's sales mail account,
        // through the sales documents' mail (as Ventas/EnviarComprobanteCBB sends it).
        [SessionPerRequestFilter]
        public ActionResult EnviarCorreo(string correo)
        {
            ConsultaTicket _ct = (ConsultaTicket)base.Session["TicketFacturar"];
            IServiciosVenta sv = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            Venta v = sv.ObtenerVentaPorId(_ct.Factura.Id, sm.cadenaConexion);
            ConfiguracionSMTP smtp = ((IServiciosConfiguracionGlobal)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionGlobal")).ObtenerSMTPSettings(v.Empresa.Id, v.Sucursal.Id, false, 1);
            // A missing SMTP record, or one with no sender name, stops the send with an
            // explanatory message instead of calling the mail service.
            if (smtp == null || string.IsNullOrEmpty(smtp.Nombre))
                return new JsonDataResult("{\"success\":false,\"message\":\"No está configurado el servidor de correo (SMTP) de la empresa y sucursal.\"}");
            // The subject joins the customer name, the document type name and " No. " with series
            // and folio. The invoice is printed again to get its file path, and the issue date is
            // sent as text.
            sv.EnviarCorreoComprobanteCBB(smtp.Correo, smtp.Nombre, smtp.Puerto, smtp.SSL, smtp.Usuario, smtp.Contrasena, correo, AppDomain.CurrentDomain.BaseDirectory + sv.ImprimirDocumentoVenta(v, false, false, true),
                v.Empresa.Nombre, "", "", v.Cliente.Nombre + " " + v.TipoComprobanteVenta.Nombre + " No. " + v.Serie + v.Folio, v.TipoComprobanteVenta.Imprimir, v.Serie + v.Folio, v.FechaEmision.Value.ToString("dd/MM/yyyy hh:mm:ss"));
            return new JsonDataResult("{\"success\":true,\"message\":\"\"}");
        }



    }
}
