/*
 * Service for Moneda records that mixes DAO persistence with direct SQL through a
 * ServiciosBaseDatos object resolved from the Spring context on each call. Lookup methods map
 * DataTable columns by position into Moneda objects. They use either the session connection string
 * or the current NHibernate transaction for the session's database. Saves go through Predefinidos
 * to fill defaults, stamp audit data from the session user, and require
 * ServiciosEmpresa.ValidarAcceso to return true for the session company. Key clashes are resolved
 * through the base class's ClaveExistenteException. ObtenerTipoCambioBANXICO separately reads an
 * exchange-rate value from a web page and returns 0 on any failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

using VelleLio.Base.Excepciones;

using Spring.Context;
using Spring.Context.Support;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMoneda : ServiciosBarraBotones<Moneda,int>,IServiciosMoneda
    {
        /// <summary>
        /// Same DAO instance given to the base class, kept typed for Save, Update, FindById,
        /// FindAll, FindObjectsByQuery and MakeTransient.
        /// </summary>
        private readonly IMonedaDAO _DAO;

        /// <summary>
        /// Supplies the session values used below: user id, company id, connection string and
        /// current database name.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosMoneda(IMonedaDAO dao): base(dao)
        {
            this._DAO = dao;
        }

        /// <summary>
        /// Returns 0 when dia is greater than today's day of the month. Otherwise it downloads the
        /// page, finds the first td with class b5, and walks the child nodes of that td's second
        /// child as rows. A row matches when its second child's text contains the date as
        /// dd/MM/yyyy; for example, dia 5 and mes 3 give "05/03/" plus the four-digit year. The
        /// matching row's eighth child text, stripped of CRLF and spaces, is parsed as a decimal
        /// with the current culture. No match returns 0, and any exception (network, missing node,
        /// parse) returns precio, which is still 0.
        /// </summary>
        public decimal ObtenerTipoCambioBANXICO(int anio, int mes, int dia)
        {
            decimal precio = new decimal(0);

            String URL = "http://www.banxico.org.mx/tipcamb/tipCamMIAction.do?idioma=sp";

            try
            {
                if (dia > System.DateTime.Today.Day)
                    return new decimal(0);

                HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();

                // ElementsFlags is a static table, so marking br as empty changes how every
                // HtmlAgilityPack document in the process treats br.
                HtmlAgilityPack.HtmlNode.ElementsFlags["br"] = HtmlAgilityPack.HtmlElementFlag.Empty;
                document.OptionWriteEmptyNodes = true;

                System.Net.WebRequest request = System.Net.WebRequest.Create(URL);
                System.IO.Stream RequestStream = request.GetResponse().GetResponseStream();
                document.Load(RequestStream);
                RequestStream.Close();

               String Path = @"//td[@class='b5']";

               HtmlAgilityPack.HtmlNode child = document.DocumentNode.SelectSingleNode(Path);
               // SelectSingleNode returns null when no td matches, so this access throws and the
               // catch returns 0.
               HtmlAgilityPack.HtmlNodeCollection collection = child.ChildNodes[1].ChildNodes;

               foreach (HtmlAgilityPack.HtmlNode item in collection)
                {
                    if(item.ChildNodes.Count >= 2)
                        if(item.ChildNodes[1].InnerText.IndexOf(string.Format("{0}/{1}/{2}", dia.ToString("00"),mes.ToString("00"),anio)) != -1)
                        {
                            return decimal.Parse(item.ChildNodes[7].InnerText.Replace("\r\n", "").Replace(" ",""));
                        }
                }
                return new decimal(0);
            
            }
            catch 
            {
                return precio;
            }
        }

        /// <summary>
        /// Maps the first row of the table returned for idMoneda within the caller's transaction. A
        /// null table yields null, while an empty table throws on Rows[0]. Columns by position are:
        /// 0 Id, 1 TipoMoneda id (DBNull leaves it null), 2 LeyendaCentavos, 3 NombrePlural, 4
        /// Idioma (DBNull gives 0), 5 ClaveEstandarMoneda, 6 Nombre and 7 NombreSingular. Null text
        /// columns become "", and column 0 must hold an int because of the direct cast.
        /// </summary>
        public Moneda ObtenerMonedaParaFactura(int idMoneda, SqlTransaction trans)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos baseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            DataTable dt = baseDatos.ObtenerMonedaParaFactura(idMoneda, trans);
            Moneda monedaSalida = null;

            if (dt != null)
            {
                DataRow reader = dt.Rows[0];
                monedaSalida = new Moneda()
                {
                    Id = (int)reader[0],
                    TipoMoneda = ((reader[1] == DBNull.Value) ? null : new TipoMoneda()
                    {
                        Id = int.Parse(reader[1].ToString())
                    }),
                    LeyendaCentavos = ((reader[2] == DBNull.Value) ? "" : reader[2].ToString()),
                    NombrePlural = ((reader[3] == DBNull.Value) ? "" : reader[3].ToString()),
                    Idioma = ((reader[4] == DBNull.Value) ? 0 : (int)reader[4]),
                    ClaveEstandarMoneda = ((reader[5] == DBNull.Value) ? "" : reader[5].ToString()),
                    Nombre = reader[6].ToString(),
                    NombreSingular = ((reader[7] == DBNull.Value) ? "" : reader[7].ToString())
                };
            }

            return monedaSalida; 
        }


        /// <summary>
        /// Lists every row of tblMonedas using the session connection string, filling only Id,
        /// Clave and Nombre. The direct casts require id and clave to be non-null int columns. A
        /// null table gives an empty list, never null.
        /// </summary>
        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Moneda> ObtenerMonedasSQL()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos baseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Moneda> listaMonedas = new System.Collections.Generic.List<SuperADMINISTRADOR.Core.Moneda>();

            DataTable dt = baseDatos.ObtenerDataTable(sm.cadenaConexion, "select id, clave, nombre from tblMonedas");

            if (dt != null)
            {
                foreach (DataRow reader in dt.Rows)
                {
                    listaMonedas.Add(
                        new SuperADMINISTRADOR.Core.Moneda()
                        {
                            Id = (int)reader[0],
                            Clave = (int)reader[1],
                            Nombre = reader[2].ToString()
                        }
                    );
                }
            }

            return listaMonedas;
        }


        /// <summary>
        /// Runs a query on the mapped Moneda entity for ids whose TipoMoneda.Id is 2, the same
        /// value Predefinidos assigns by default. It returns the first id found, or 0 when the
        /// result is null or empty.
        /// </summary>
        public int ObtenerIdMonedaExtranjera()
        {
            ArrayList lista = (ArrayList)_DAO.FindObjectsByQuery("select m.Id from Moneda m where m.TipoMoneda.Id = 2", 1);

            if (lista == null)
            {
                return 0;
            }
            else if (lista.Count == 0)
            {
                return 0;
            }
            else
                return (int)lista[0];
        }


        /// <summary>
        /// isnull turns a null tipoMoneda into 0. The id is an int, so the concatenated text holds
        /// only digits and an optional minus sign.
        /// </summary>
        public int ObtenerTipoMoneda(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos baseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            return (int)baseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(tipoMoneda,0) from tblMonedas with(nolock) where Id =" + id);
        }


        /// <summary>
        /// top 1 without order by leaves the row choice to the server, so which id comes back is
        /// not fixed.
        /// </summary>
        public int ObtenerPrimerMoneda()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos baseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            return (int)baseDatos.ExecuteScalar(sm.cadenaConexion, "select top 1 id from tblMonedas with(nolock)");
        }


        /// <summary>
        /// Reads LeyendaCentavos, NombrePlural, Idioma, Nombre and the SAT key inside the current
        /// NHibernate transaction of the session database. SQL isnull makes every column non-null,
        /// so the values are cast directly. An empty SAT key, which comes back as "" when the left
        /// join finds no tblMonedasSAT row, leaves MonedaSAT null. An unknown id returns no rows,
        /// and Rows[0] then throws.
        /// </summary>
        public Moneda ObtenerMonedaFacturacion(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos baseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            String query = @"
                      select top 1
                        isnull(mon.LeyendaCentavos,''),
                        isnull(mon.NombrePlural,''),
                        isnull(mon.Idioma,0),
                        isnull(mon.Nombre,''),
                        isnull(sat.clave,'')
                      from tblMonedas mon WITH(nolock)
                      left join tblMonedasSAT sat WITH(nolock) on sat.id = mon.idMonedaSAT
                      where mon.id =" + id;

            DataTable dt = baseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);
            DataRow reader = dt.Rows[0];

            Moneda salida = new Moneda()
            {
                LeyendaCentavos = reader[0].ToString(),
                NombrePlural = reader[1].ToString(),
                Idioma = (int)reader[2],
                Nombre = reader[3].ToString(),
                MonedaSAT = (string.IsNullOrEmpty(reader[4].ToString()) ? null : new MonedaSAT()
                {
                    Clave = reader[4].ToString()
                })
            };

            return salida;
        }

        /// <summary>
        /// Same query and mapping as ObtenerMonedaFacturacion, so both return identical results for
        /// the same id.
        /// </summary>
        public Moneda ObtenerMonedaComprobante(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos baseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            String query = @"
                      select top 1
                        isnull(mon.LeyendaCentavos,''), 
                        isnull(mon.NombrePlural,'') , 
                        isnull(mon.Idioma,0), 
                        isnull(mon.Nombre,''),
                        isnull(sat.clave,'')
                        from tblMonedas mon WITH(nolock)
                        left join tblMonedasSAT sat WITH(nolock) on sat.id = mon.idMonedaSAT
                        where mon.id =" + id;

            DataTable dt = baseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);
            DataRow reader = dt.Rows[0];

            Moneda salida = new Moneda()
            {
                LeyendaCentavos = reader[0].ToString(),
                NombrePlural = reader[1].ToString(),
                Idioma = (int)reader[2],
                Nombre = reader[3].ToString(),
                MonedaSAT = (string.IsNullOrEmpty(reader[4].ToString()) ? null : new MonedaSAT()
                {
                    Clave = reader[4].ToString()
                })
            };

            return salida;
        }

        /// <summary>
        /// Fills defaults in place and returns the same object. A missing or zero TipoMoneda
        /// becomes id 2, an Idioma of 0 becomes 1, and null or empty text fields become "". When
        /// MonedaSAT is set, its tblMonedasSAT row overwrites ClaveEstandarMoneda and
        /// NombreSingular after those blanks are applied.
        /// </summary>
        private Moneda Predefinidos(Moneda entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos baseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            if (entity.TipoMoneda == null)
            {
                entity.TipoMoneda = new TipoMoneda() { Id = 2 };
            }
            if (entity.TipoMoneda.Id == 0)
            {
                entity.TipoMoneda = new TipoMoneda() { Id = 2 };
            }
            if (entity.Idioma == 0)
            {
                entity.Idioma = 1;
            }
            if (string.IsNullOrEmpty(entity.NombreSingular))
            {
                entity.NombreSingular = "";
            }
            if (string.IsNullOrEmpty(entity.NombrePlural))
            {
                entity.NombrePlural = "";
            }
            if (string.IsNullOrEmpty(entity.LeyendaCentavos))
            {
                entity.LeyendaCentavos = "";
            }
            if (string.IsNullOrEmpty(entity.ClaveEstandarMoneda))
            {
                entity.ClaveEstandarMoneda = "";
            }

            if (entity.MonedaSAT != null)
            {
                // clave and nombre are joined with '|' and split back; for example, "ABC|Name"
                // gives parts "ABC" and "Name". If nombre itself contains '|', only the text
                // before that character reaches NombreSingular. The query runs in the current
                // NHibernate transaction.
                string[] parts = baseDatos.ExecuteScalar(trans, "select (clave+'|'+nombre) from tblMonedasSAT where id = " + entity.MonedaSAT.Id.ToString()).ToString().Split('|');

                entity.ClaveEstandarMoneda = parts[0];
                entity.NombreSingular = parts[1];
            }

            return entity;
        }


        /// <summary>
        /// Delegates to SaveSL, so both entry points apply defaults, stamps and the access check.
        /// </summary>
        public Moneda Save(Moneda entity)
        {
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Steps run in this order: defaults from Predefinidos, then InformacionGenerica created if
        /// absent and stamped with today's Alta and the session user, then the access check, then
        /// the key check. A false ValidarAcceso throws VelleLioException with Mensajes.ERROR0001
        /// before anything reaches the DAO. By then the entity passed in has already been modified.
        /// </summary>
        public Moneda SaveSL(Moneda entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServEmp = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            entity = this.Predefinidos(entity);

            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }

            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            // The session idEmpresa goes through ToString and Convert.ToInt32; the other two
            // arguments are fixed at 0 and false.
            bool band = ServEmp.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!band)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            String[] propiedadesCampos = new string[] {
                "Clave"/*0*/               
            };
            // When the base check throws ClaveExistenteException, its ClaveNueva is parsed into
            // Clave and that entity is saved. Other exceptions are rethrown.
            try
            {
                ExisteEntidadPorClave(propiedadesCampos, entity.Clave);
            }
            catch (ClaveExistenteException clave)
            {
                entity.Clave = int.Parse(clave.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _DAO.Save(entity);
        }

        public Moneda FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public System.Collections.Generic.IList<Moneda> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Runs only the access check for the session company; unlike UpdateSL, it leaves defaults
        /// and audit fields as received.
        /// </summary>
        public Moneda Update(Moneda entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServEmp = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool band = ServEmp.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!band)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Stamps Cambio with today's date and the session user before the access check.
        /// InformacionGenerica must already exist, or a NullReferenceException is thrown.
        /// </summary>
        public Moneda UpdateSL(Moneda entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServEmp = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
             IServiciosUsuario ServiciosUsuario =(IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            bool band = ServEmp.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!band)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delegates removal to MakeTransient, with no access check.
        /// </summary>
        public void Delete(Moneda entity)
        {
            _DAO.MakeTransient(entity);
        }


        /// <summary>
        /// Builds a Moneda from form values without saving. A non-zero Id, negative ones included,
        /// loads the stored record; otherwise a new instance is used. TipoMoneda is always replaced
        /// by a new object carrying tipomoneda, so a loaded one is not modified in place. The user
        /// stamp is a UsuarioDTO built from the session id rather than a lookup.
        /// </summary>
        public Moneda ObtenerMoneda(int clave, string descripcion, int tipomoneda, int idioma, string nombresingular, string nombreplural,
            string leyendacentavos, int decimalesRedondear, string comentarios, int Id, string fechaBaja, string claveEstandarMoneda)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            Moneda retorno = new Moneda();
            if (Id != 0)
            {
                retorno = FindById(Id);
            }

            retorno.Clave = clave;
            retorno.Nombre = descripcion;
            retorno.TipoMoneda = new TipoMoneda();
            retorno.Idioma = idioma;
            retorno.TipoMoneda.Id = tipomoneda;
            retorno.NombreSingular = nombresingular;
            retorno.NombrePlural = nombreplural;
            retorno.LeyendaCentavos = leyendacentavos;
            retorno.ClaveEstandarMoneda = claveEstandarMoneda;
            retorno.NumeroDecimalesRedondear = decimalesRedondear;
            if (retorno.InformacionGenerica == null)
            {
                retorno.InformacionGenerica = new SuperADMINISTRADOR.
                                                Core.InformacionGenerica()
                {
                    Comentario = comentarios,
                    CodigoPersona = new UsuarioDTO(int.Parse(sm.idUsuario))
                };
            }
            else
            {
                retorno.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(sm.idUsuario));
                retorno.InformacionGenerica.Comentario = comentarios;
            }
            // Only the exact empty string clears Baja. Any other text is parsed, formatted as
            // dd/MM/yy and parsed again, which drops the time of day; both parses follow the
            // current culture.
            if (fechaBaja == "")
            {
                retorno.InformacionGenerica.Baja = null;
            }
            else
            {
                retorno.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy"));
            }
            // An Id of 0 is treated as new: Alta is set to today and Cambio cleared. Otherwise
            // only Cambio is set to today, keeping a loaded Alta.
            if (Id == 0)
            {
                retorno.InformacionGenerica.Alta = Convert.ToDateTime(DateTime.Today);
                retorno.InformacionGenerica.Cambio = null;
            }
            else
            {
                retorno.InformacionGenerica.Cambio = Convert.ToDateTime(DateTime.Today);
            }

            return retorno;
        }

    }
}
