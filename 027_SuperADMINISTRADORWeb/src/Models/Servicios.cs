/*
 * Provides the services for exchange rates (TipoCambio) and payment forms (FormaPago), each built
 * on ServiciosBarraBotones with its own DAO. Simple lookups and updates go through the DAO. Other
 * methods resolve IServiciosBaseDatos from the Spring context and run SQL inside the current
 * transaction for the session's database. Saving an exchange rate first deletes any rate for the
 * same currency and calendar day, so a new save replaces the old one, and LimpiarTiposCambio
 * applies the same one-per-day rule to existing rows. Saving a payment form checks its Clave and,
 * when that check throws ClaveExistenteException, saves under the Clave carried by the exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Net.Mail;

using System.Data.SqlClient;

using System.Security.Cryptography.X509Certificates;
using System.Web;

using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security.Cryptography;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Linq.Expressions;
using System.Drawing.Imaging;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Metodos para gestion de TipoCambios
    /// </summary>
    public class ServiciosTipoCambio : ServiciosBarraBotones<TipoCambio, Int32>,
        IServiciosTipoCambio
    {
        #region Instancias
        /// <summary>
        /// Kept alongside the base class's DAO so the custom methods can reach members of
        /// ITipoCambioDAO, such as ObtenerMaxFechaPorMoneda.
        /// </summary>
        private ITipoCambioDAO _DAO;
        /// <summary>
        /// Created once per service instance; its currentDataBase picks the transaction for raw
        /// SQL, and its idUsuario is stamped on saved and updated rates.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        #endregion
        #region Constructor
        public ServiciosTipoCambio(ITipoCambioDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        #endregion
        #region Metodos Personalizados
        /// <summary>
        /// Obtenemos el tipo de cambio por moneda y por fecha
        /// </summary>
        /// <param name="idMoneda"></param>
        /// <param name="fecha"></param>
        /// <returns></returns>
        public TipoCambio ObtenerTipoCambio(int idMoneda, DateTime fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // The database service is looked up from the Spring context on every call rather than
            // injected.
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            TipoCambio tipoCambio = null;
            // Taking the current transaction of the session's database lets this query run in the
            // same transaction as the DAO work.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Both sides are compared as yyyyMMdd text (SQL style 112), so the time of day is
            // ignored: a row stored at 14:30 matches a fecha at midnight of that day. The isnull
            // calls turn a null venta or compra into 0, so the decimal casts below never meet
            // DBNull.
            string query = "select top 1 id,fecha,isnull(venta,0), isnull(compra,0),idMoneda from tblTiposCambio with(nolock) where CONVERT(varchar, fecha, 112) = '"
                + fecha.ToString("yyyyMMdd") + "' and idMoneda = " + idMoneda;

            DataTable dataTable = serviciosBaseDatos.ObtenerDataTable(transaction, query);

            // The result stays null when there is no table or no row, so callers must handle null.
            if (dataTable != null)
            {
                if (dataTable.Rows.Count > 0)
                {
                    // Columns are read by position in the select order and unboxed directly, so id
                    // and idMoneda must come back as int, fecha as datetime, and venta and compra
                    // as decimal. Moneda is filled with its Id only.
                    tipoCambio = new TipoCambio()
                    {
                        Id = (int)dataTable.Rows[0][0],
                        Fecha = (DateTime)dataTable.Rows[0][1],
                        Venta = (decimal)dataTable.Rows[0][2],
                        Compra = (decimal)dataTable.Rows[0][3],
                        Moneda = new Moneda() { Id = (int)dataTable.Rows[0][4] }
                    };
                }
            }
            return tipoCambio;
        }

        /// <summary>
        /// Obtener el Tipo de Cambio por moneda y por fecha
        /// </summary>
        /// <param name="idMoneda"></param>
        /// <param name="fecha"></param>
        /// <returns></returns>
        public IList<TipoCambio> ObtenerTipoCambioPorMonedaFecha(int idMoneda, DateTime fecha)
        {
            // The two arrays are paired by index: property name, then value. fecha is passed as
            // given, so how the time part is compared is left to the DAO, unlike
            // ObtenerTipoCambio, which compares the day text.
            return _DAO.FindAllByProperties(new string[2]{
                                                "Moneda.Id",
                                                "Fecha"
                                            },
                new object[2]{ 
                                idMoneda,
                                fecha
                                });                                
        }

        /// <summary>
        /// Obtener el Tipo de Cambio por moneda 
        /// </summary>
        /// <param name="idMoneda"></param>
        /// <returns></returns>
        public IList<TipoCambio> ObtenerTipoCambioPorMoneda(int idMoneda)
        {
            return _DAO.FindAllByProperties(new string[] { "Moneda.Id" }, new object[] { idMoneda });
        }

        /// <summary>
        /// Obtenemos la máxima fecha por moneda
        /// </summary>
        /// <param name="idMoneda"></param>
        /// <returns></returns>
        public DateTime ObtenerMaxFechaPorMoneda(int idMoneda)
        {
             return _DAO.ObtenerMaxFechaPorMoneda(idMoneda);
        }

        /// <summary>
        /// Because this hides the base Save with new, it runs only when called through this type.
        /// It routes to SaveSL so both entry points delete the old rate before saving.
        /// </summary>
        public new TipoCambio Save(TipoCambio entity)
        {
            return SaveSL(entity);
        }

        public new TipoCambio SaveSL(TipoCambio entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Removes any stored rate for the same currency and day inside the current
            // transaction, so saving a second rate for a day replaces the first. entity.Moneda
            // must be set.
            serviciosBaseDatos.ExecuteNonQuery("delete tblTiposCambio where idMoneda = " + entity.Moneda.Id
                + " and CONVERT(varchar,fecha,112) = '" + entity.Fecha.ToString("yyyyMMdd") + "';", transaction);
            // Any audit data already on the entity is replaced. Alta becomes today at midnight and
            // the user id comes from the session through Convert.ToInt32.
            entity.InformacionGenerica = new InformacionGenerica()
            {
                Alta = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day),
                CodigoPersona = new UsuarioDTO() { Id = Convert.ToInt32(sm.idUsuario) }
            };
            return _DAO.Save(entity);
        }

        public new TipoCambio Update(TipoCambio entity)
        {
            return UpdateSL(entity);
        }

        public new TipoCambio UpdateSL(TipoCambio entity)
        {
            // Today's date with the time removed; it is used for Alta and Cambio.
            DateTime fecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            // An existing Alta is kept. Only a rate that has no audit data gets today as Alta.
            if (entity.InformacionGenerica ==null)
            {
                entity.InformacionGenerica = new InformacionGenerica() { Alta = fecha };
            }
            entity.InformacionGenerica.Cambio = fecha;
            // The user id from the session overwrites any user already on the record.
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO() { Id = Convert.ToInt32(sm.idUsuario) };
            return _DAO.Update(entity);
        }

        public new TipoCambio FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public new IList<TipoCambio> FindAll()
        {
            return _DAO.FindAll();
        }

        public new void Delete(TipoCambio entity)
        {
            // Deletion goes through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Removes duplicate rates so that at most one row stays per currency and calendar day.
        /// </summary>
        public void LimpiarTiposCambio()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            // Every rate is copied in fecha order into a table variable whose identity id numbers
            // the rows 1..count in that order. For each position, the script deletes every other
            // row with the same currency and day from tblTiposCambio and from the table variable.
            // Example: three rates for one currency on one day at positions 4, 5 and 6; at
            // position 4, rows 5 and 6 are removed from both tables. Positions 5 and 6 then find
            // no row, the variables become null, and comparisons with null match nothing. The row
            // kept is the earliest one by fecha.
            string cadena = @"DECLARE @tiposcambio TABLE
                            (  
                              id int identity,
                              idTipoCambio int,
                              idMoneda int, 
                              venta decimal(18,6),
                              compra decimal(18,6),
                              fecha smalldatetime
                            )

                            declare @count int;
                            declare @pos int;
                            declare @fecha smalldatetime;
                            declare @idMoneda int;
                            declare @idTipoCambio int;

                            insert into @tiposcambio
                            select t.id, t.idMoneda, t.venta, t.compra, t.fecha from tblTiposCambio t order by t.fecha

                            set @count = (select count(*) from @tiposcambio)
                            set @pos = 1;

                            WHILE @pos <= @count BEGIN

	                            set @fecha = (select fecha from @tiposcambio where id = @pos);
	                            set @idMoneda = (select idMoneda from @tiposcambio where id = @pos);
	                            set @idTipoCambio = (select idTipoCambio from @tiposcambio where id = @pos);

                              DELETE tblTiposCambio 
                              where convert(varchar,fecha,112) = convert(varchar,@fecha,112)
                              and idMoneda = @idMoneda
                              and id != @idTipoCambio

                              DELETE @tiposcambio 
                              where convert(varchar,fecha,112) = convert(varchar,@fecha,112)
                              and idMoneda = @idMoneda
                              and idTipoCambio != @idTipoCambio

                              set @pos = @pos +1;
                            END";
            // The transaction is chosen with the database name read straight from the HTTP
            // session, not from sm. This needs a current HttpContext whose session has
            // currentDataBase set.
            serviciosBaseDatos.ExecuteNonQuery(cadena, NHibernateHelper.Instance.GetCurrentTransaction(System.Web.HttpContext.Current.Session["currentDataBase"].ToString()));
        }

        #endregion
    }

    /// <summary>
    /// Clase que maneja la funcionalidad de las FormasPago
    /// </summary>
    public class ServiciosFormaPago : ServiciosBarraBotones<FormaPago, Int32>,
        IServiciosFormaPago
    {
        #region Instancias
        /// <summary>
        /// Typed DAO reference for the custom queries; the base class receives the same instance.
        /// </summary>
        private readonly IFormaPagoDAO _DAO;
        #endregion

        #region Constructor
        public ServiciosFormaPago(IFormaPagoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region Metodos Personalizados
        /// <summary>
        /// Obtiene el tipo de condicion, nombre, numero de dias y numero de pagos de una FormaPago
        /// </summary>
        /// <param name="id">ID de la FormaPago</param>
        /// <returns>FormaPago con sus datos para el comprobante</returns>
        public FormaPago ObtenerFormaPagoComprobante(int id)
        {
            VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            // The inner join drops payment forms whose tipo has no matching condition type. isnull
            // turns missing day and payment counts into 0.
            string query = "select tipo.Id, fp.Nombre, isnull(fp.NumeroDias,0), isnull(fp.NumeroPagos,0),tipo.clave from tblFormasPago fp with(nolock) inner join tblTiposCondicionesPago tipo with(nolock) on tipo.id = fp.tipo where fp.Id = " + id;

            DataTable dataTable = serviciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);

            // The first row is taken without a check, so an id with no matching form (or a tipo
            // with no match) throws here.
            DataRow dr = dataTable.Rows[0];
            // Tipo's Id is parsed from the text of the column and its Clave is converted with
            // Convert.ToInt32. NumeroDias and NumeroPagos are unboxed directly and must be int.
            FormaPago formaPago = new FormaPago()
            {
                Tipo = new TipoCondicionPago() { Id = int.Parse(dr[0].ToString()),
                Clave  = Convert.ToInt32(dr[4])
                },

                Nombre = dr[1].ToString(),
                NumeroDias = (int)dr[2],
                NumeroPagos = (int)dr[3]
            };

            return formaPago;
        }

        /// <summary>
        /// Obtiene la forma de pago por criterios de busqueda
        /// </summary>
        /// <param name="id"></param>
        /// <param name="clave"></param>
        /// <param name="nombre"></param>
        /// <param name="tipo"></param>
        /// <param name="numeroPagos"></param>
        /// <param name="numeroDias"></param>
        /// <returns></returns>
        public FormaPago ObtenerFormaPago(int id, int clave, string nombre, int tipo, int numeroPagos, int numeroDias)
        {
            // An id of 0 means a new, unsaved form. Any other id loads the stored form, whose
            // fields are then overwritten with the given values. Nothing is saved here.
            FormaPago formaPago = new FormaPago();
            if (!id.Equals(0))
            {
                formaPago = FindById(id);
            }
            formaPago.Clave = clave;
            formaPago.Nombre = nombre;
            formaPago.Tipo.Id = tipo;
            formaPago.NumeroPagos = numeroPagos;
            formaPago.NumeroDias = numeroDias;

            return formaPago;
        }

        /// <summary>
        /// Obtenemos el tipo de condicion de pago de la forma de pago
        /// </summary>
        /// <param name="idCondicion"></param>
        /// <returns></returns>
        public TipoCondicionPago ObtenerTipoCondicionPago(int idCondicion)
        {
            // The argument is compared with the FormaPago Id, and the query returns that form's
            // Tipo. It returns whatever FindObjectByQuery gives, cast to TipoCondicionPago.
            return (TipoCondicionPago)_DAO.FindObjectByQuery("select p.Tipo from FormaPago p where p.Id = " + idCondicion, new string[0], new object[0]);
        }

        /// <summary>
        /// Verifica si una forma de pago es de contado
        /// </summary>
        /// <param name="formaPago"></param>
        /// <param name="empresa"></param>
        /// <param name="sucursal"></param>
        /// <returns></returns>
        public bool VerificarFormaPagoContado(FormaPago formaPago, EmpresaDTO empresa, SucursalDTO sucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal servicioscConfiguracionGlobal = (IServiciosConfiguracionGlobal)ctx["ServiciosConfiguracionGlobal"];
            // The configuration gives, for the company and branch, the claves of the cash payment
            // forms; when there is none, the method returns false.
            ConfiguracionGlobal configuracion = servicioscConfiguracionGlobal.ObtenerFormaPagoContado(empresa,sucursal);
            if (configuracion != null)
            {
                // Valor is split on commas and each part is compared as exact text with Clave. For
                // example, Valor "1,3" with Clave 3 gives true, but a part with spaces, such as "
                // 3", never matches.
                string[] formasPagocontado = configuracion.Valor.Split(',');
                foreach (string formaPagoCon in formasPagocontado)
                {
                    if (formaPagoCon == formaPago.Clave.ToString())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// ExisteEntidadPorClave is expected to throw ClaveExistenteException when the Clave is
        /// taken. The entity is then saved under the numeric ClaveNueva from the exception. Other
        /// exceptions are rethrown, and with no exception the original Clave is saved.
        /// </summary>
        public new FormaPago Save(FormaPago entity)
        {
            try
            {
                ExisteEntidadPorClave(new String[] { "Clave" }, new Object[] { entity.Clave });
            }
            catch(ClaveExistenteException cex)
            {
                entity.Clave = int.Parse(cex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Same Clave check and save path as Save.
        /// </summary>
        public new FormaPago SaveSL(FormaPago entity)
        {
            try
            {
                ExisteEntidadPorClave(new String[] { "Clave" }, new Object[] { entity.Clave });
            }
            catch (ClaveExistenteException cex)
            {
                entity.Clave = int.Parse(cex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return _DAO.Save(entity);
        }

        public new FormaPago FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public new IList<FormaPago> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Update and UpdateSL write through the DAO without any Clave check.
        /// </summary>
        public new FormaPago Update(FormaPago entity)
        {
            return _DAO.Update(entity);
        }

        public new FormaPago UpdateSL(FormaPago entity)
        {
            return _DAO.Update(entity);
        }

        public new void Delete(FormaPago entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Returns 0 when clave is not a whole number or no form has it; otherwise returns the Id
        /// of the form found. The numeric Clave is passed as a named query parameter.
        /// </summary>
        public int ObtenerIdPorClave(string clave)
        {
            int idFormaPago = 0;
            int claveNumerica;
            if (!int.TryParse(clave, out claveNumerica))
            {
                return idFormaPago;
            }
            object formaPago = _DAO.FindObjectByQuery("from FormaPago where clave = :clave ", new string[] { "clave" }, new object[] { claveNumerica });
            if (formaPago != null)
            {
                idFormaPago = ((FormaPago)formaPago).Id;
            }
            return idFormaPago;
        }
        #endregion
    }
}
