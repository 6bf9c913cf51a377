/*
 * Serves sales voucher types (TipoComprobanteVenta) to the web layer in three ways: it builds
 * entities from flat form values, saves them with automatic replacement of a clashing Clave, and
 * answers lookups that read only the columns a caller needs. Saves, updates, deletes and HQL
 * lookups go through the injected DAO. The list and lookup queries are raw SQL run by the
 * ServiciosBaseDatos service on the NHibernate transaction of the session's current database.
 * Collaborating services are resolved by name from the Spring context on each call, and a
 * SessionManager held per instance supplies the user id, database and connection string.
 * CargarTiposComprobantesPorPerfil first narrows active types by the user's profile or a copy
 * list, then keeps only those reachable through a document series for the company and branch.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using VelleLio.Infraestructure.Core.DataInterfaces;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using Spring.Context;
    using Spring.Context.Support;
    using Core;
    using VelleLio.Base.Excepciones;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using VelleLio.Base.View;
    using VelleLio.Base.Utils;
    using VelleLio.Base.Data;

    /// <summary>
    /// Implements IServiciosTipoComprobanteVenta on top of ServiciosBarraBotones, handing the same
    /// DAO to the base class and keeping it in _dao for its own queries.
    /// </summary>
    public class ServiciosTipoComprobanteVenta: ServiciosBarraBotones< TipoComprobanteVenta, int >, IServiciosTipoComprobanteVenta
    {
        #region Atributos
            /// <summary>
            /// Injected data-access object used for every HQL lookup and for every save, update and
            /// delete in this class.
            /// </summary>
            private readonly ITipoComprobanteVentaDAO _dao;
            /// <summary>
            /// Session values read on each call: idUsuario for the audit fields, currentDataBase to
            /// pick the NHibernate transaction for raw SQL, and cadenaConexion for the one scalar
            /// query that runs on a plain connection string.
            /// </summary>
            private SessionManager sm = new SessionManager();
       #endregion

        #region Constructores
        public ServiciosTipoComprobanteVenta(ITipoComprobanteVentaDAO dao) : base(dao)
        {
            _dao = dao;
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Builds an entity from form values without saving it. It loads the stored row by id, or
        /// starts a new object when FindById returns null, then overwrites the fields covered by
        /// the arguments. Each reference argument is an id where 0 means no reference and becomes
        /// null. A non-zero id becomes a new object carrying only that Id. The caller still has to
        /// persist the result with Save/SaveSL or Update/UpdateSL.
        /// </summary>
        public TipoComprobanteVenta ObtenerTipoComprobanteVenta(int id, int clave, string nombre, string nombreImprimir, int tipo, int efecto, int cuentaInventario, int conceptoInventario, int cuentaXCobrar, int conceptoCxC, int cuentaTesoreria, int contraMovimientoCuentaXCobrarPagoContado, int cuentaAnticipoCliente, int conceptoAnticipoCliente, int contraMovimientoCuentaXCobrarPagoAnticipado, int contracuentaInventario, int contracuentaConceptoInventario, int asientoContable, string comentarios, string fechaalta, string fechaBaja, string fechaCambio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // Starting from the stored entity means properties not covered by the arguments keep
            // their persisted values; only a missing entity gets a fresh object.
            TipoComprobanteVenta tipoComprobanteVenta = _dao.FindById(id);
            if (tipoComprobanteVenta == null)
            {
                tipoComprobanteVenta = new TipoComprobanteVenta();
            }

            // Id is written again so a freshly created object also carries the requested id.
            tipoComprobanteVenta.Id = id;
            tipoComprobanteVenta.Clave = clave;
            tipoComprobanteVenta.Nombre = nombre;
            tipoComprobanteVenta.Imprimir = nombreImprimir;

            // Pattern repeated for every reference below: 0 clears the association, and any other
            // value replaces it with a new object holding only that Id, so the previously loaded
            // referenced object is never modified in place.
            if (tipo != 0)
            {
                tipoComprobanteVenta.Tipo = new TipoDocumento();
                tipoComprobanteVenta.Tipo.Id = tipo;
            }
            else
                tipoComprobanteVenta.Tipo = null;

            if (efecto != 0)
            {
                tipoComprobanteVenta.Efecto = new EfectoCFD();
                tipoComprobanteVenta.Efecto.Id = efecto;
            }
            else
                tipoComprobanteVenta.Efecto = null;

                if (cuentaInventario != 0)
                {
                    tipoComprobanteVenta.CuentaInventario = new CuentaInventario();
                    tipoComprobanteVenta.CuentaInventario.Id = cuentaInventario;
                }
                else
                    tipoComprobanteVenta.CuentaInventario = null;
            
                if (conceptoInventario != 0)
                {
                    tipoComprobanteVenta.ConceptoInventario = new ConceptoEntradaSalida();
                    tipoComprobanteVenta.ConceptoInventario.Id = conceptoInventario;
                }
                else
                    tipoComprobanteVenta.ConceptoInventario = null;
            
                if (cuentaXCobrar != 0)
                {
                    tipoComprobanteVenta.CuentaxCobrar = new CuentaDeCuentaPorCobrar();
                    tipoComprobanteVenta.CuentaxCobrar.Id = cuentaXCobrar;
                }
                else
                    tipoComprobanteVenta.CuentaxCobrar = null;

                if (conceptoCxC != 0)
                {
                    tipoComprobanteVenta.ConceptoxCobrar = new ConceptoCargoAbonoCuentaPorCobrar();
                    tipoComprobanteVenta.ConceptoxCobrar.Id = conceptoCxC;
                }
                else
                    tipoComprobanteVenta.ConceptoxCobrar = null;

                if (cuentaTesoreria != 0)
                {
                    tipoComprobanteVenta.CuentaTesoreria = new CuentaTesoreriaNivel();
                    tipoComprobanteVenta.CuentaTesoreria.Id = cuentaTesoreria;
                }
                else
                    tipoComprobanteVenta.CuentaTesoreria = null;

                if (contraMovimientoCuentaXCobrarPagoContado != 0)
                {
                    tipoComprobanteVenta.ContraMovimientoCuentaXCobrarPagoContado = new ConceptoCargoAbonoCuentaPorCobrar();
                    tipoComprobanteVenta.ContraMovimientoCuentaXCobrarPagoContado.Id = contraMovimientoCuentaXCobrarPagoContado;
                }
                else
                    tipoComprobanteVenta.ContraMovimientoCuentaXCobrarPagoContado = null;

                // The customer-advance account reuses the receivables account type of
                // CuentaxCobrar, and the advance concept and both counter-movements reuse the
                // receivables concept type of ConceptoxCobrar; only the ids tell them apart.
                if (cuentaAnticipoCliente != 0)
                {
                    tipoComprobanteVenta.CuentaAnticipoCliente = new CuentaDeCuentaPorCobrar();
                    tipoComprobanteVenta.CuentaAnticipoCliente.Id = cuentaAnticipoCliente;
                }
                else
                    tipoComprobanteVenta.CuentaAnticipoCliente = null;

                if (conceptoAnticipoCliente != 0)
                {
                    tipoComprobanteVenta.ConceptoAnticipoCliente = new ConceptoCargoAbonoCuentaPorCobrar();
                    tipoComprobanteVenta.ConceptoAnticipoCliente.Id = conceptoAnticipoCliente;
                }
                else
                    tipoComprobanteVenta.ConceptoAnticipoCliente = null;

                if (contraMovimientoCuentaXCobrarPagoAnticipado != 0)
                {
                    tipoComprobanteVenta.ContraMovimientoCuentaXCobrarPagoAnticipado = new ConceptoCargoAbonoCuentaPorCobrar();
                    tipoComprobanteVenta.ContraMovimientoCuentaXCobrarPagoAnticipado.Id = contraMovimientoCuentaXCobrarPagoAnticipado;
                }
                else
                    tipoComprobanteVenta.ContraMovimientoCuentaXCobrarPagoAnticipado = null;

                if (contracuentaInventario != 0)
                {
                    tipoComprobanteVenta.ContracuentaInventario = new CuentaInventario();
                    tipoComprobanteVenta.ContracuentaInventario.Id = contracuentaInventario;
                }
                else
                    tipoComprobanteVenta.ContracuentaInventario = null;
   
                // The contracuentaConceptoInventario argument lands in
                // ConceptoContracuentaInventario.
                if (contracuentaConceptoInventario != 0)
                {
                    tipoComprobanteVenta.ConceptoContracuentaInventario = new ConceptoEntradaSalida();
                    tipoComprobanteVenta.ConceptoContracuentaInventario.Id = contracuentaConceptoInventario;
                }
                else
                    tipoComprobanteVenta.ConceptoContracuentaInventario = null;
            

            // The audit block is created only when missing, so an existing one is updated rather
            // than replaced.
            if (tipoComprobanteVenta.InformacionGenerica == null)
            {
                tipoComprobanteVenta.InformacionGenerica = new InformacionGenerica();
            }

            tipoComprobanteVenta.InformacionGenerica.Comentario = comentarios;
            // The acting user comes from the session, not from the arguments; int.Parse throws
            // FormatException if idUsuario is not numeric, and only the Id of the DTO is filled.
            UsuarioDTO usuario = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
            tipoComprobanteVenta.InformacionGenerica.CodigoPersona = usuario;
            // Empty fechaalta defaults to today; otherwise Convert.ToDateTime parses it with the
            // current culture and throws FormatException on unparseable text.
            tipoComprobanteVenta.InformacionGenerica.Alta = string.IsNullOrEmpty(fechaalta) ? DateTime.Today : Convert.ToDateTime(fechaalta);

            // An empty fechaBaja clears the deactivation date, which the list filters in
            // CargarTiposComprobantesPorPerfil treat as active; any other text is parsed the same
            // way as fechaalta.
            if (string.IsNullOrEmpty(fechaBaja))
            {
                tipoComprobanteVenta.InformacionGenerica.Baja = null;
            }
            else
            {
                tipoComprobanteVenta.InformacionGenerica.Baja = Convert.ToDateTime(fechaBaja);
            }

            // Only an edit (non-zero id) stamps Cambio with today's date; a new record leaves
            // Cambio as it was.
            if (id != 0)
            {
                tipoComprobanteVenta.InformacionGenerica.Cambio = DateTime.Today;
            }

            return tipoComprobanteVenta;
            
        }

        /// <summary>
        /// Looks up by business key Clave rather than database Id. Example: clave 12 runs "from
        /// TipoComprobanteVenta where clave = 12". A null result from the DAO passes through the
        /// cast as null.
        /// </summary>
        public TipoComprobanteVenta BuscarTipoComprobanteVentaPorClave(int clave)
        {
            return (TipoComprobanteVenta)_dao.FindObjectByQuery("from TipoComprobanteVenta where clave = " + clave);
        }

        /// <summary>
        /// Returns the active sales voucher types the user may use in the given company and branch,
        /// ordered by Clave. Candidates come from a SQL script when the user's profile has no
        /// restriction string, and otherwise from an inline query limited to the keys or ranges in
        /// the profile. A non-empty comprobantesParaCopiar narrows either path to those keys, and
        /// esCotizaciones to document type Clave 5. Candidates are then kept only when one of three
        /// series checks links them to the company and branch.
        /// </summary>
        public IList<TipoComprobanteVenta> CargarTiposComprobantesPorPerfil(int idUsuario, int idEmpresa, int idSucursal, string comprobantesParaCopiar, bool esCotizaciones = false)
        {
            // Normalizes the copy list to comma-separated integers before it is spliced into the
            // SQL text; see SoloClavesNumericas for the "0" fallback.
            comprobantesParaCopiar = SoloClavesNumericas(comprobantesParaCopiar);

            // The object names used here must match the Spring context configuration; each lookup
            // is repeated on every call.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPerfil serviciosPerfil = (IServiciosPerfil)ctx.GetObject("ServiciosPerfil");
            IServiciosSucursal svSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosBaseDatos sbD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosUsuario svUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosSerieFolioDocumento svSFD = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            // Profile restriction string: empty means no restriction; otherwise it is a
            // comma-separated list of keys and dash ranges such as "1,5-8", parsed in the else
            // branch.
            string tiposPerfil = svUsuario.ObtenerTiposComprobantesPorPerfilUsuario(idUsuario);

            // Same key condition as the inline query but written with the alias tcv for the series
            // service; it stays empty on the unrestricted path.
            string filtroComprobantesEnString = String.Empty;
            IList<TipoComprobanteVenta> res = new List<TipoComprobanteVenta>();
            if (String.IsNullOrEmpty(tiposPerfil) == true)
            {
                // Text substituted for the @@Where placeholder of the script. It starts with "and"
                // and uses the aliases tc and td, so it only fits a script that already has a
                // condition and defines those aliases.
                string comprobantes = "and tc.baja is null ";
                if(!String.IsNullOrEmpty(comprobantesParaCopiar))
                {
                    // Example: copy list "3,7" appends " and tc.clave in (3,7) ".
                    comprobantes = comprobantes + " and tc.clave in (" + comprobantesParaCopiar + ") ";
                }
                if(esCotizaciones == true)
                {
                    // Limits the result to the document type whose Clave is 5.
                    comprobantes = comprobantes + " and (td.Clave = 5) ";
                }
                
                // The script is located relative to the application base directory and read from
                // disk on every call.
                string pathQuery =  AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Ventas\CargarTiposComprobantesPorPerfil.sql";
                string query = Tools.LeerArchivo(pathQuery);
                query = query.Replace("@@Where", comprobantes);
                // Runs on the NHibernate transaction of the session's current database.
                DataTable dt = sbD.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);

                // Columns are read by position, so the script's select list must keep this order
                // of 36 columns (0 to 35). Direct (int) and (bool) casts throw
                // InvalidCastException on DBNull, so those columns must never be null. Column 10
                // is the inventory concept's Clave and is read only when column 7 is not null.
                foreach (DataRow dr in dt.Rows)
                {
                    TipoComprobanteVenta doc = new TipoComprobanteVenta();
                    doc.Id = Int32.Parse(dr[0].ToString());
                    doc.Clave = (int)dr[1];
                    doc.Nombre = dr[2].ToString();
                    doc.CuentaInventario = dr[3]== DBNull.Value ? null : new CuentaInventario() { Id = ((int)dr[3]) };
                    // Tipo and Efecto are filled by Clave, not Id, unlike the other references.
                    doc.Tipo = new TipoDocumento() { Clave = ((int)dr[4]) };
                    doc.ContracuentaInventario = dr[5] == DBNull.Value ? null : new CuentaInventario() { Id = ((int)dr[5]) };
                    doc.ConceptoContracuentaInventario = dr[6] == DBNull.Value ? null : new ConceptoEntradaSalida() { Id = ((int)dr[6]) };
                    doc.ConceptoInventario = dr[7] == DBNull.Value ? null : new ConceptoEntradaSalida() { Id = ((int)dr[7]), Clave = ((int)dr[10]) };
                    doc.Imprimir = dr[8] == DBNull.Value ? "" : dr[8].ToString();
                    doc.InformacionGenerica = new InformacionGenerica { Baja = dr[9] == DBNull.Value ? null : (DateTime?)(dr[9]) };
                    doc.SolicitarAtencionA = (bool)dr[11];
                    // An empty text form of column 12 (DBNull.ToString() gives "") yields false;
                    // otherwise the value is cast to bool.
                    doc.ValidarPrecioDescPermitido = !String.IsNullOrEmpty(dr[12].ToString()) == false ? false : (bool)dr[12];
                    doc.ComprobantesCopiar = dr[13].ToString();
                    doc.TextoCancelado = dr[14].ToString();
                    doc.SolicitaContrasenaGrabar = (bool)dr[15];
                    doc.Efecto = new EfectoCFD() { Clave = dr[16].ToString() };
                    doc.ObligarCopiar = (bool)dr[17];
                    doc.ConfirmarSiNoCopia = (bool)dr[18];
                    doc.NoCancelarConSurtidoParcialCompleto = (bool)dr[19];
                    doc.ValidarDiasMedicamentoSurtido = (bool)dr[20];
                    doc.NumeroDiasMedicamentoSurtido = (int)dr[21];
                    doc.Dividircomprobante = (bool)dr[22];
                    doc.NoPermitirCopiarComprobantes = (bool)dr[23];
                    doc.ValidarCreditoCotizaciones = (bool)dr[24];
                    doc.SiempreGenerarCarteraCXC = (bool)dr[25];
                    doc.OrdenCompraObligatoriaCredito = (bool)dr[26];
                    doc.AbrirUsoCfdi = (bool)dr[27];
                    doc.SolicitarConceptoInventarioAlGrabar = (bool)dr[28];
                    doc.ConceptosSolicitar = dr[29].ToString();
                    doc.SolicitarDatosRentas = (bool)dr[30];
                    doc.RegresarArticuloRentas = (bool)dr[31];
                    doc.CalcularPrecioPorDia = (bool)dr[32];
                    // Columns 33 and 34 go through Convert.ToBoolean, which accepts numeric as
                    // well as bit values, unlike the direct casts above.
                    doc.ImprimirEtiquetas = Convert.ToBoolean(dr[33]);
                    doc.EsRegresoAnticipo = Convert.ToBoolean(dr[34]);
                    // Only this path fills ImprimirEtiquetas, EsRegresoAnticipo and
                    // ArticuloDevolucionAnticipo; the inline query leaves them at their defaults.
                    doc.ArticuloDevolucionAnticipo = dr[35].ToString();
                    res.Add(doc);
                }

                // Keeps rows with no deactivation date or one later than today. The explicit null
                // check is needed because a lifted comparison with null is false. Example: Baja
                // equal to today fails both tests and the row is dropped.
                res = res.Where(delegate ( TipoComprobanteVenta P ) {
                    return P.InformacionGenerica.Baja > DateTime.Today || P.InformacionGenerica.Baja == null;
                } ).Cast<TipoComprobanteVenta>().ToList();
       
            }
            else
            {
                //Se esta utilizando select normal en lugar de los tipos de documento este por la razon de que este procedimiento este es el comun y el que se utiliza en el metodo de 
                //arriba tiene la misma configuracion del select 

                string query = " select tc.Id " +
                    ",tc.Clave" +
                    ",tc.Nombre" +
                    ",isnull(idCuentaInventario,0)" +
                    ",td.Clave" +
                    ",isnull(idContracuentaInventario,0)" +
                    ",isnull(idConceptoContracuentaInventario,0)" +
                    ",isnull(idConceptoInventario,0)" +
                    ",isnull(tc.Imprimir,'')" +
                    ",tc.baja" +
                    ",coalesce(con.Clave,0)" +
                    ",isnull(tc.solicitarAtencionA,0)" +
                    ",isnull(validarPrecioDescPermitido,0) " +
                    ",isnull(ComprobantesCopiar,'') " +
                    ",isnull(tc.textoCancelado,'') " +
                    ",isnull(tc.solicitaContrasenaGrabar,0)" +
                    ",isnull(efecto.clave,'')" +
                    ",isnull(tc.obligarCopiar,0)" +
                    ",isnull(tc.ConfirmarSiNoCopia,0) " +
                    ",isnull(tc.ValidarDiasMedicamentoSurtido,0) " +
                    ",isnull(tc.NumeroDiasMedicamentoSurtido,0) " +
                    ",isnull(tc.dividircomprobante,0) " +
                    ",isnull(tc.noPermitirCopiarComprobantes,0) " +
                    ",isnull(tc.validarCreditoCotizaciones,0) " +
                    ",isnull(tc.SiempreGenerarCarteraCXC,0) " +
                    ",isnull(tc.ordenCompraObligatoriaCredito,0) " +
                    ",isnull(tc.abrirUsoCfdi,0) " +
                    ",isnull(tc.solicitarConceptoInventarioAlGrabar,0) " +
                    ",isnull(tc.conceptosSolicitar,'') " +
                    ",isnull(tc.solicitarDatosRentas,0) " +
                    ",isnull(tc.regresarArticuloRentas,0) " +
                    ",isnull(tc.calcularPrecioPorDia,0) " +
                    " from tblTiposcomprobantesventas tc with(nolock) " +
                    "left join tblConceptoEntradaSalida con with(nolock) on con.id = tc.idConceptoInventario " +
                    "left join tblTiposDocumentos td with(nolock) on td.id = tc.idComprobanteTipo " +
                    "left join tblEfectosCFD efecto with(nolock) on efecto.id = tc.idEfecto " +
                    "where tc.baja is null and ";

                   

                // With no copy list, the profile string becomes an OR chain in parentheses. A
                // plain key gives "tc.Clave = k or" and "a-b" gives "tc.Clave between a and b or".
                // Example: "1,5-8" becomes "( tc.Clave = 1 or tc.Clave between 5 and 8 or"; the
                // cut below removes the final "or".
                if (String.IsNullOrEmpty(comprobantesParaCopiar))
                {
                    string[] tipos = tiposPerfil.Split(',');
                    query += "( ";


                    foreach (string tipo in tipos)
                    {
                        if (tipo.IndexOf('-') == -1)
                        {
                            query += String.Format(" tc.Clave = {0} or", tipo);
                            filtroComprobantesEnString += String.Format(" tcv.Clave = {0} or", tipo);
                        }
                        else
                        {
                            query += String.Format(" tc.Clave between {0} and {1} or", tipo.Split('-')[0], tipo.Split('-')[1]);
                            filtroComprobantesEnString += String.Format(" tcv.Clave between {0} and {1} or", tipo.Split('-')[0], tipo.Split('-')[1]);
                        }
                            
                    }
                }
                else
                {
                    // A copy list replaces the profile condition entirely instead of intersecting
                    // with it. Example: "3,7" appends " tc.clave in(3,7)   ".
                    query += String.Format(" tc.clave in({0})   ",comprobantesParaCopiar);
                    filtroComprobantesEnString += String.Format(" tcv.clave in({0})   ", comprobantesParaCopiar);
                }
                
                // Removes the last two characters: the trailing "or" in the profile case, or two
                // of the three trailing spaces in the copy-list case. The parenthesis is closed
                // only in the profile case, since only that case opened one.
                query = query.Substring(0, query.Length - 2);
                if (String.IsNullOrEmpty(comprobantesParaCopiar))
                {
                    query += ") ";
                }
                
                // Same trim for the condition passed to the series service, which gets no
                // parentheses at all.
                filtroComprobantesEnString = filtroComprobantesEnString.Substring(0, filtroComprobantesEnString.Length - 2);

                if (esCotizaciones == true)
                {
                    // Appended after the closing parenthesis so it applies to the whole OR group
                    // instead of only its last term.
                    query += " and (td.Clave = 5)   ";
                    filtroComprobantesEnString += " and (td.Clave = 5)   ";
                }

                DataTable dt = sbD.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);
                
                // This select has 32 columns and no column for
                // NoCancelarConSurtidoParcialCompleto, so from ValidarDiasMedicamentoSurtido on,
                // the positions are one lower than on the script path. isnull(...,0) makes columns
                // 3, 5, 6 and 7 arrive as 0 rather than DBNull when unset.
                foreach (DataRow dr in dt.Rows)
                {
                    res.Add(new TipoComprobanteVenta
                    {
                        Id = Int32.Parse(dr[0].ToString()),
                        Clave = (int)dr[1],
                        Nombre = dr[2].ToString(),
                        CuentaInventario = dr[3] == DBNull.Value ? null : new CuentaInventario() { Id = ((int)dr[3]) },
                        Tipo = new TipoDocumento() { Clave = ((int)dr[4]) },
                        ContracuentaInventario = dr[5] == DBNull.Value ? null : new CuentaInventario() { Id = ((int)dr[5]) },
                        ConceptoContracuentaInventario = dr[6] == DBNull.Value ? null : new ConceptoEntradaSalida() { Id = ((int)dr[6]) },
                        ConceptoInventario = dr[7] == DBNull.Value ? null : new ConceptoEntradaSalida() { Id = ((int)dr[7]), Clave = ((int)dr[10]) },
                        Imprimir = dr[8] == DBNull.Value ? "" : dr[8].ToString(),
                        InformacionGenerica = new InformacionGenerica { Baja = dr[9] == DBNull.Value ? null : (DateTime?)(dr[9]) },
                        SolicitarAtencionA = (bool)dr[11],
                        ValidarPrecioDescPermitido = (bool)dr[12],
                        ComprobantesCopiar = dr[13].ToString(),
                        TextoCancelado = dr[14].ToString(),
                        SolicitaContrasenaGrabar = (bool)dr[15],
                        Efecto = new EfectoCFD() { Clave = dr[16].ToString() },
                        ObligarCopiar = (bool)dr[17],
                        ConfirmarSiNoCopia = (bool)dr[18],           
                        ValidarDiasMedicamentoSurtido = (bool)dr[19],
                        NumeroDiasMedicamentoSurtido = (int)dr[20],
                        Dividircomprobante = (bool)dr[21],
                        NoPermitirCopiarComprobantes = (bool)dr[22],
                        ValidarCreditoCotizaciones = (bool)dr[23],
                        SiempreGenerarCarteraCXC = (bool)dr[24],
                        OrdenCompraObligatoriaCredito = (bool)dr[25],
                        AbrirUsoCfdi = (bool)dr[26],
                        SolicitarConceptoInventarioAlGrabar = (bool)dr[27],
                        ConceptosSolicitar = dr[28].ToString(),
                        SolicitarDatosRentas = (bool)dr[29],
                        RegresarArticuloRentas = (bool)dr[30],
                        CalcularPrecioPorDia = (bool)dr[31]
                    });
                }

                // Same active-date filter as the script path.
                res = res.Where(delegate(TipoComprobanteVenta P){ return P.InformacionGenerica.Baja > DateTime.Today || P.InformacionGenerica.Baja == null; }).Cast<TipoComprobanteVenta>().ToList();
            }

            //Agregado  a la lista de docementos , aquellos que estan en el perfil pero tienen el tipo de docemnto como comodin asi como aquellos que estan en el perfil y que
            //tambien tienen el tipo de docemnto como comodin
            IList<TipoComprobanteVenta> Temporal = new List<TipoComprobanteVenta>();
            // Ids of the types that have a series for this company and branch, as reported by the
            // series service for the tcv condition; on the unrestricted path that condition is
            // empty.
            IList<int> tiposDoctosIDSSeries = svSFD.ObtenerSeriesPorTiposDocumentos(idEmpresa, idSucursal, filtroComprobantesEnString);
            // First source: keeps each candidate whose Id is in that list, preserving candidate
            // order; break stops after the first match so a type is added at most once here.
            foreach(TipoComprobanteVenta doc in res)
            {
                TipoComprobanteVenta temporal = doc;
                foreach(int i in tiposDoctosIDSSeries)
                {
                    if(i == temporal.Id)
                    {
                        Temporal.Add(temporal);
                        break;
                    }
                }
            }

            //Obteniendo las series que estan configuradas para todas las sucursales y que son espesificas para ciertos tipo de documentos
            //Esto para que cuando no tengs permisos a todos los tipos de documentos te aparescan los que tengan ese filtro
            IList<SerieFolioDocumento> seriesPorEmpresaSucursal = svSFD.ObtenerSeriesConFiltros(idEmpresa, idSucursal);
            // Second source: series for this company and branch that carry a FiltroTipoDoctos key
            // list. Candidates whose Clave appears in such a list are added, guarded by the Existe
            // check against keys already in Temporal. Keys are compared as text after splitting on
            // commas with no trimming, so "3, 5" does not match Clave 5.
            foreach(SerieFolioDocumento Serie in seriesPorEmpresaSucursal)
            {
                SerieFolioDocumento temporal = Serie;
                if (!String.IsNullOrEmpty(temporal.FiltroTipoDoctos))
                {
                    bool Existe = false;
                    string[] tipoDoctos = temporal.FiltroTipoDoctos.Split(',');
                    foreach (string td in tipoDoctos)
                    {
                        string tipodoctoString = td;
                        foreach (TipoComprobanteVenta tcv in res)
                        {
                            TipoComprobanteVenta tempo = tcv;
                            if (tempo.Clave.ToString() == tipodoctoString)
                            {
                                foreach (TipoComprobanteVenta temporal2 in Temporal)
                                {
                                    if (temporal2.Clave.ToString().Equals(tipodoctoString))
                                    {
                                        Existe = true;
                                        break;
                                    }
                                }
                                if (!Existe)
                                {
                                    Temporal.Add(tempo);
                                }
                            }
                        }
                    }
                }
            }
            

            // Third source: company-level series (branch argument 0) whose FiltroSucursales lists
            // branch keys. The current branch's Clave is read from tblsucursales by id. A
            // candidate is added when a series for its type lists that Clave and its Id is not
            // already in Temporal. Example: FiltroSucursales "2,4" with branch Clave 4 matches.
            seriesPorEmpresaSucursal = svSFD.ObtenerSeriesConFiltros(idEmpresa, 0);
            int clave = (int)sbD.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select clave from tblsucursales with(nolock) where id = " + idSucursal);
            foreach (SerieFolioDocumento Serie in seriesPorEmpresaSucursal)
            {
                SerieFolioDocumento temporal = Serie;
                if (!String.IsNullOrEmpty(temporal.FiltroSucursales))
                {
                    string[] sucursales = temporal.FiltroSucursales.Split(',');
                    foreach (string s in sucursales)
                    {
                        string id = s;

                        foreach (TipoComprobanteVenta com in res)
                        {
                            TipoComprobanteVenta tempo = com;
                            if (tempo.Id == temporal.TipoComprobante.Id)
                            {
                                if (clave.ToString() == id)
                                {
                                    if (Temporal.Where(delegate (TipoComprobanteVenta P) { return P.Id == tempo.Id; }).Count() == 0)
                                    {
                                        Temporal.Add(tempo);
                                    }
                                   
                                }
                            }
                        }
                    }
                }
            }
            // Candidates that matched no series source are not returned; the rest are ordered by
            // Clave ascending.
            return Temporal.Cast<TipoComprobanteVenta>().ToList().OrderBy(ellist => ellist.Clave).ToList();

        }

        /// <summary>
        /// Keeps only the comma-separated parts that parse as Int32 after trimming, in canonical
        /// form. Null or empty input is returned unchanged, so callers skip the copy filter. Text
        /// with no valid key gives "0", which keeps the copy-list path active with only key 0
        /// instead of dropping the filter. Example: " 3, x ,07" gives "3,7"; "abc" gives "0".
        /// </summary>
        private static string SoloClavesNumericas(string claves)
        {
            if (String.IsNullOrEmpty(claves))
                return claves;

            IList<string> validas = new List<string>();
            foreach (string c in claves.Split(','))
            {
                int valor;
                if (Int32.TryParse(c.Trim(), out valor))
                    validas.Add(valor.ToString());
            }
            return validas.Count == 0 ? "0" : String.Join(",", validas.ToArray());
        }

        #region Metodos con wrappers

        public TipoComprobanteVenta FindById(int id)
        {
            return _dao.FindById(id);
        }

        /// <summary>
        /// Saves the entity, first checking Clave against the existing rows. If the check raises
        /// ClaveExistenteException, the entity takes the replacement key in ClaveNueva, parsed with
        /// Int32.Parse, and is saved under it. Any other exception is rethrown unchanged; without
        /// an exception the entity is saved with its own key.
        /// </summary>
        public TipoComprobanteVenta Save(TipoComprobanteVenta entity)
        {
            try
            {
                ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException e)
            {
                entity.Clave = Int32.Parse(e.ClaveNueva);
                return _dao.Save(entity);
            }
            catch (Exception)
            {
                throw;
            }
            return _dao.Save(entity);
        }

        /// <summary>
        /// Removes the entity through the DAO's MakeTransient; nothing is checked or stamped first.
        /// </summary>
        public void Delete(TipoComprobanteVenta entity)
        {
            _dao.MakeTransient(entity);
        }

        public IList<TipoComprobanteVenta> FindAll()
        {
            return _dao.FindAll();
        }

        /// <summary>
        /// Unlike UpdateSL, writes the entity as given without touching the audit fields.
        /// </summary>
        public TipoComprobanteVenta Update(TipoComprobanteVenta entity)
        {
            return _dao.Update(entity);
        }

        /// <summary>
        /// Stamps Cambio with today and CodigoPersona with the session user's DTO before updating.
        /// InformacionGenerica must already exist, since it is dereferenced without the null check
        /// that SaveSL does.
        /// </summary>
        public TipoComprobanteVenta UpdateSL(TipoComprobanteVenta entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.FindDTOById(int.Parse(sm.idUsuario.ToString()));

            return _dao.Update(entity);
        }

        /// <summary>
        /// Creates the audit block if missing and stamps Alta with today and the session user. It
        /// then saves under the same Clave-collision rule as Save.
        /// </summary>
        public TipoComprobanteVenta SaveSL(TipoComprobanteVenta entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }

            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.FindDTOById(int.Parse(sm.idUsuario.ToString()));

            try
            {
                ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException e)
            {
                entity.Clave = Int32.Parse(e.ClaveNueva);
                return _dao.Save(entity);
            }
            catch (Exception e)
            {
                throw e;
            }

            return _dao.Save(entity);
        }

        /// <summary>
        /// Same removal as Delete; no audit field is written before it.
        /// </summary>
        public void DeleteSL(TipoComprobanteVenta entity)
        {
            _dao.MakeTransient(entity);
        }

        /// <summary>
        /// HQL projection of the related TipoPoliza's Id; the nullable cast lets a null result come
        /// back as null instead of throwing.
        /// </summary>
        public int? ObtenerTipoDePoliza(int idTipoCom)
        {
            return (int?)_dao.FindObjectByQuery("select t.TipoPoliza.Id from TipoComprobanteVenta t where t.Id = " + idTipoCom);
        }

        /// <summary>
        /// Returns a partial entity for transfers with only the document type key, the counter
        /// inventory account key and the name, read by position. The inner join on
        /// tblTiposDocumentos means a type without document type gives no row, and dt.Rows[0] then
        /// throws IndexOutOfRangeException.
        /// </summary>
        public TipoComprobanteVenta ObtenerTipoComprobanteTraspaso(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            TipoComprobanteVenta com = new TipoComprobanteVenta();
            string query = @"select isnull(td.clave,0), isnull(ci.clave,0), isnull(tc.nombre,'') from tblTiposComprobantesVentas tc with(nolock) inner join tblTiposDocumentos td with(nolock) on td.id = tc.idComprobanteTipo left join tblCuentasInventario ci with(nolock) on tc.idContracuentaInventario = ci.id where tc.id = " + id;

            DataTable dt = sbd.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);
            DataRow dr = dt.Rows[0];
            com.Tipo = new TipoDocumento() { Clave = (int)dr[0] };
            // The counter account is filled by Clave, not Id, and only when its key is above 0;
            // otherwise it stays null.
            if ((int)dr[1] > 0)
            {
                com.ContracuentaInventario = new CuentaInventario() { Clave = (int)dr[1] };
            }
            com.Nombre = dr[2].ToString();
            return com;
        }

        /// <summary>
        /// Returns a partial entity for receivables: document type key, Clave, the two rental
        /// flags, and the receivables concept and account. As in ObtenerTipoComprobanteTraspaso, no
        /// matching row makes dt.Rows[0] throw.
        /// </summary>
        public TipoComprobanteVenta ObtenerTipoComprobanteCXC(int id)
        {
            TipoComprobanteVenta com = new TipoComprobanteVenta();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            string query = @" select isnull(td.clave,0), isnull(cc.Id,0), isnull(cta.Id,0), isnull(cc.Clave,0), tc.clave,isnull(tc.SolicitarDatosRentas,0), isnull(tc.RegresarArticuloRentas,0) " +
                " from tblTiposComprobantesVentas tc with(nolock) " +
                " inner join tblTiposDocumentos td with(nolock) on td.id = tc.idComprobanteTipo " +
                " left join tblConceptosCargosAbonosCuentasPorCobrar cc with(nolock) on tc.idConceptoxCobrar = cc.id " +
                " left join tblCuentasDeCuentasPorCobrar cta with(nolock) on cta.id = tc.idCuentaxCobrar" +
                " where tc.id = " + id;

            DataTable dt = sbd.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);


            DataRow dr = dt.Rows[0];
            com.Tipo = new TipoDocumento() { Clave = (int)dr[0] };
            com.Clave = (int)dr[4];
            com.SolicitarDatosRentas = (bool)dr[5];
            com.RegresarArticuloRentas = (bool)dr[6];
            // isnull turns a missing concept or account into 0, so these tests leave the reference
            // null; the concept gets both Id and Clave, the account only Id.
            if ((int)dr[1] > 0)
            {
                com.ConceptoxCobrar = new ConceptoCargoAbonoCuentaPorCobrar() { Id = ((int)dr[1]), Clave = (int)dr[3] };
            }
            if ((int)dr[2] > 0)
            {
                com.CuentaxCobrar = new CuentaDeCuentaPorCobrar() { Id = ((int)dr[2]) };
            }
            return com;
        }

        /// <summary>
        /// Returns the inventory and receivables settings of one type, read by position from a
        /// single row. Unlike the two lookups above, no matching row yields an empty entity instead
        /// of an exception. The inner join on tblEfectosCFD means a type without an effect also
        /// finds no row.
        /// </summary>
        public TipoComprobanteVenta ObtenerTipoComprobanteParaMovimientoInventario(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            string query = @"select 
                          isnull(tc.idCuentaInventario,0), 
                          isnull(concepto.clave,0), 
                          isnull(concepto.id,0), 
                          isnull(contraConcepto.id,0), 
                          isnull(contraCuenta.id,0), 
                          isnull(td.clave,0), 
                          isnull(contraConcepto.clave,0),
                          isnull(tc.enMercanciaResguardoNoEjecutarInventario,0),
                          isnull(tc.noEsResguardo,0),
                          isnull(segundaContraCuenta.id,0),
                          isnull(segundoContraConcepto.id,0),
                          isnull(segundaContraCuenta.clave,0),
                          isnull(segundoContraConcepto.clave,0),
                          isnull(noCancelarSiDocumentoCopiaVigente,0),
                          isnull(confirmarSiNoCopia,0),
						              isnull(cuentacxc.id,0),
                          isnull(conceptocxc.id,0),
						              isnull(efecto.id,0),
						              isnull(efecto.Clave,''),
                          tc.clave
                          from tblTiposComprobantesVentas tc with(nolock)
                          left join tblConceptoEntradaSalida concepto with(nolock) on concepto.id = tc.idConceptoInventario
                          left join tblConceptoEntradaSalida contraConcepto with(nolock) on contraConcepto.id = tc.idConceptoContracuentaInventario
                          left join tblCuentasInventario contraCuenta with(nolock) on contraCuenta.id = tc.idContracuentaInventario
                          left join tblCuentasInventario segundaContraCuenta with(nolock) on segundaContraCuenta.id = tc.idSegundaContraCuenta
                          left join tblConceptoEntradaSalida segundoContraConcepto with(nolock) on segundoContraConcepto.id = tc.idSegundoContraConcepto
						              left join tblCuentasDeCuentasPorCobrar cuentacxc with(nolock) on cuentacxc.id = tc.idCuentaxCobrar
						              left join tblConceptosCargosAbonosCuentasPorCobrar conceptocxc with(nolock) on conceptocxc.id = tc.idConceptoxCobrar
                          left join tblTiposDocumentos td with(nolock) on td.id = tc.idComprobanteTipo 
                          inner join tblEfectosCFD efecto on efecto.id = tc.idEfecto where tc.id = " + id;
            TipoComprobanteVenta res = new TipoComprobanteVenta();
            
            DataTable dt = sbd.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);
            // Column pairs: 1 and 2 are the inventory concept's Clave and Id, 3 and 6 the counter
            // concept's Id and Clave, 9 and 11 the second counter account, 10 and 12 the second
            // counter concept. The inventory concept is gated on its Clave; every other reference
            // is gated on its id being above 0.
            if (dt.Rows.Count > 0)
            {
                if ((int)dt.Rows[0][0] > 0)
                    res.CuentaInventario = new CuentaInventario() { Id = (int)dt.Rows[0][0] };
                if ((int)dt.Rows[0][1] > 0)
                    res.ConceptoInventario = new ConceptoEntradaSalida() { Id = (int)dt.Rows[0][2], Clave = (int)dt.Rows[0][1] };
                if ((int)dt.Rows[0][3] > 0)
                    res.ConceptoContracuentaInventario = new ConceptoEntradaSalida() { Id = (int)dt.Rows[0][3], Clave = (int)dt.Rows[0][6] };
                res.EnMercanciaResguardoNoEjecutarInventario = (bool)dt.Rows[0][7];
                res.NoEsResguardo = (bool)dt.Rows[0][8];
                if ((int)dt.Rows[0][4] > 0)
                    res.ContracuentaInventario = new CuentaInventario() { Id = (int)dt.Rows[0][4] };
                if ((int)dt.Rows[0][5] > 0)
                    res.Tipo = new TipoDocumento() { Clave = (int)dt.Rows[0][5] };
                if ((int)dt.Rows[0][9] > 0)
                    res.SegundaContraCuentaInventario = new CuentaInventario() { Id = (int)dt.Rows[0][9], Clave = (int)dt.Rows[0][11] };
                if ((int)dt.Rows[0][10] > 0)
                    res.SegundoContraConceptoInventario = new ConceptoEntradaSalida() { Id = (int)dt.Rows[0][10], Clave = (int)dt.Rows[0][12] };
                res.NoCancelarSiDocumentoCopiaVigente = (bool)dt.Rows[0][13];
                res.ConfirmarSiNoCopia = (bool)dt.Rows[0][14];
				if ((int)dt.Rows[0][15] > 0)
                    res.CuentaxCobrar = new CuentaDeCuentaPorCobrar() { Id = (int)dt.Rows[0][15] };
				if ((int)dt.Rows[0][16] > 0)
                    res.ConceptoxCobrar = new ConceptoCargoAbonoCuentaPorCobrar() { Id = (int)dt.Rows[0][16] };
				// Efecto is always set here because the inner join guarantees a row in
				// tblEfectosCFD.
				res.Efecto = new EfectoCFD() { Id = (int)dt.Rows[0][17], Clave = dt.Rows[0][18].ToString() };
                res.Clave = ((int)dt.Rows[0][19]);
            }
            return res;
        }

        /// <summary>
        /// A null result from the HQL projection is returned as an empty string.
        /// </summary>
        public string ObtenerNombreImprimir(int idTipoComp)
        {
            string nombreImprimir = (string)_dao.FindObjectByQuery("select t.NombreImprimir from TipoComprobanteVenta t where t.Id = " + idTipoComp);
            return nombreImprimir == null ? "" : nombreImprimir;
        }

        /// <summary>
        /// Unlike the other raw queries, this one runs on sm.cadenaConexion rather than the current
        /// NHibernate transaction; isnull makes an unset counter-movement come back as 0.
        /// </summary>
        public int ObtenerContraConceptoPagoContado(int idTipoComprobante)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            return (int)serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(idContraMovimientoCuentaXCobrarPagoContado,0) from tblTiposComprobantesVentas with(nolock) where Id = " + idTipoComprobante);
        }
        #endregion
        #endregion   
    }
}
