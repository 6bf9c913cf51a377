/*
 * Maintains payable-account records and adjusts exchange-rate columns of tblMovimientosCXPDetalle.
 * Entity calls go through one DAO, while the SL variants and ObtenerCuentaDeCuentaPorPagar stamp
 * audit data for the session user, whose service is fetched from the Spring context. The raw SQL
 * methods run in the current transaction of the session's database. Their numeric inputs are
 * reparsed by the private helpers, and the date text has its quotes escaped.
 * RegresarCambioTipoCambioEnCXP restores rates from the backup column that
 * ActualizarTipoCambioEnFacturasConSaldo writes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;


using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCuentaDeCuentaPorPagar:ServiciosBarraBotones<CuentaDeCuentaPorPagar,int>, IServiciosCuentaDeCuentaPorPagar
    {
        private readonly ICuentaDeCuentaPorPagarDAO _DAO;
        /// <summary>
        /// Session state that supplies the current user id and the current database name, used by
        /// the audit stamps and the SQL methods.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm= new VelleLio.Base.View.SessionManager();

        public ServiciosCuentaDeCuentaPorPagar(ICuentaDeCuentaPorPagarDAO dao):base(dao) 
        {

            _DAO = dao;
        }
 

    
        public CuentaDeCuentaPorPagar Save(CuentaDeCuentaPorPagar entity)
        {
            try            
            {
                // When the key is taken, a ClaveExistenteException carries a replacement key in
                // ClaveNueva, and the entity takes it as an int and is saved; without an exception
                // the entity keeps its own key and is saved at the end.
                ExisteEntidadPorClave(new string[] { "Clave" }, new Object[] { entity.Clave });
            }
            catch(ClaveExistenteException ex)
            {
                entity.Clave = int.Parse(ex.ClaveNueva);
                return   _DAO.Save(entity);
          }
          catch (Exception e)
          {
              throw e;
          }            
           return _DAO.Save(entity);
        }

        public CuentaDeCuentaPorPagar SaveSL(CuentaDeCuentaPorPagar entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servicios = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // A missing InformacionGenerica is created here so that Alta and CodigoPersona can be
            // set.
            if(entity.InformacionGenerica==null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            entity.InformacionGenerica.Alta = DateTime.Today;
            // sm.idUsuario is turned into text and parsed, so a non-numeric session id throws
            // before anything is saved.
            entity.InformacionGenerica.CodigoPersona = servicios.obtenerUsuarioClaveNombrePorId(Int32.Parse(sm.idUsuario.ToString()));

            try
            {
                ExisteEntidadPorClave(new string[] { "Clave" }, new Object[] { entity.Clave });

            }
            catch (ClaveExistenteException ex)
            {
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception e)
            {
                throw e;
            }
            return _DAO.Save(entity);
        }
        public CuentaDeCuentaPorPagar Update(CuentaDeCuentaPorPagar entity)
        {
            return _DAO.Update(entity);
        }
        public CuentaDeCuentaPorPagar UpdateSL(CuentaDeCuentaPorPagar entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servicios = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // Unlike SaveSL, this does not create InformacionGenerica, so the entity must already
            // carry one.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = servicios.obtenerUsuarioClaveNombrePorId(Int32.Parse(sm.idUsuario.ToString()));
            return _DAO.Update(entity);
        }


        public CuentaDeCuentaPorPagar FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CuentaDeCuentaPorPagar> FindAll()
        {
            return _DAO.FindAll();
        }



        public void Delete(CuentaDeCuentaPorPagar entity)
        {
            _DAO.MakeTransient(entity);
        }


         public void ActualizarTipoCambioEnFacturasConSaldo(string tipoCambio, string idsComprobantes, string fecha)
                {
                    IApplicationContext ctx = ContextRegistry.GetContext();
                    IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                // The first statement copies impMonedaExtranjera into tipoCambioOriginalRespaldo
                // only where no backup exists yet, so repeated calls keep the value from before
                // the first change. It must run before the second statement, which overwrites
                // impMonedaExtranjera and tipoCambio with the new rate and stamps
                // fechaActualizoTipoCambio.
                string Consulta = " update tblMovimientosCXPDetalle set tipoCambioOriginalRespaldo = impMonedaExtranjera  where id in ("+ListaIdsSegura(idsComprobantes)+") and tipoCambioOriginalRespaldo is null " +

                    "update tblMovimientosCXPDetalle set fechaActualizoTipoCambio = '"+ (fecha ?? string.Empty).Replace("'", "''") +"' ,impMonedaExtranjera = " + NumeroSeguro(tipoCambio) + ", tipoCambio = " + NumeroSeguro(tipoCambio)+ " where id in (" + ListaIdsSegura(idsComprobantes) + ") ";
                servBD.ExecuteNonQuery(Consulta, sqlTran);
          }
         public void RegresarCambioTipoCambioEnCXP(string mes, string anio)
         {
             IApplicationContext ctx = ContextRegistry.GetContext();
             IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

             SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
             // Restores tipoCambio and impMonedaExtranjera from the backup for rows changed in the
             // given month and year, then clears the backup; running the two statements in the
             // other order would copy nulls back.
             string Consulta = " update tblMovimientosCXPDetalle  set   tipoCambio = tipoCambioOriginalRespaldo,impMonedaExtranjera = tipoCambioOriginalRespaldo where MONTH(fechaActualizoTipoCambio) = " + EnteroSeguro(mes) + " and Year(fechaActualizoTipoCambio) = " + EnteroSeguro(anio)+
               " update tblMovimientosCXPDetalle  set  tipoCambioOriginalRespaldo = null where MONTH(fechaActualizoTipoCambio) = " + EnteroSeguro(mes) + " and Year(fechaActualizoTipoCambio) = " + EnteroSeguro(anio);
             servBD.ExecuteNonQuery(Consulta, sqlTran);
         }

         private static string NumeroSeguro(string valor)
         {
             // Reparses with the invariant culture and allows exponents, so "17.50" stays "17.50"
             // and "1e2" becomes "100"; non-numeric text throws FormatException before any SQL is
             // built.
             return decimal.Parse(valor, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
         }

         private static string EnteroSeguro(string valor)
         {
             // Surrounding spaces are trimmed, so " 3" becomes "3"; anything that is not an
             // integer throws.
             return int.Parse(valor.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
         }

         private static string ListaIdsSegura(string ids)
         {
             // Splits on commas, drops empty entries and reparses each id, so "3, 7,,9" becomes
             // "3,7,9".
             return string.Join(",", ids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => EnteroSeguro(i)).ToArray());
         }




        
        /// <summary>
        /// Convierte los datos de una CuentaDeCuentaPorPagar a una entidad de negocio CuentaDeCuentaPorPagar
        /// </summary>
        /// <param name="id">identificador en base de datos, si es nuevo se pasa como 0</param>
        /// <param name="claveCuentaPorPagar">Clave de la cuentaPorPagar a registrar</param>
        /// <param name="nombreCuentaPorPagar">Nombre de la CuentaDeCuentaPorPagar</param>
        /// <param name="tipoCuentaPorPagar">Tipo de CuentaDeCuentaPorPagar</param>
        /// <returns>Entidad CuentaDeCuentaPorPagar</returns>
        public CuentaDeCuentaPorPagar ObtenerCuentaDeCuentaPorPagar(int id, int claveCuentaPorPagar, string nombreCuentaPorPagar, int tipoCuentaPorPagar, string CuentaXPagar, string CuentaAntiPago, string comentario, string fechaBaja, int? idCodigoPersona)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

           IServiciosUsuario servUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // Id 0 uses this new entity, and any positive id replaces it with the stored record.
            CuentaDeCuentaPorPagar cuentaPorPagar = new CuentaDeCuentaPorPagar();
            //Si es una cuenta existente
            if (id > 0)
            {
                cuentaPorPagar = this.FindById(id);
            }
            // The type is always replaced by a fresh object, and its Id is set only when
            // tipoCuentaPorPagar is positive.
            cuentaPorPagar.TipoCuentaDeCuentaPorPagar = new TipoCuentaDeCuentaPorPagar();
            if (tipoCuentaPorPagar > 0)
            {
                cuentaPorPagar.TipoCuentaDeCuentaPorPagar.Id = tipoCuentaPorPagar;
            }
            cuentaPorPagar.Clave = claveCuentaPorPagar;
            cuentaPorPagar.Nombre = nombreCuentaPorPagar;

                if (cuentaPorPagar.InformacionGenerica == null)
                {
                    cuentaPorPagar.InformacionGenerica = new InformacionGenerica();
                }
            // Only id 0 gets fresh audit data with Alta set. Any other id, negative ones included,
            // keeps its existing data and gets Cambio set.
            if (id==0)
            {
                cuentaPorPagar.InformacionGenerica = new InformacionGenerica();
                cuentaPorPagar.InformacionGenerica.Alta = DateTime.Today;
                cuentaPorPagar.InformacionGenerica.Cambio = null;
            }
            else
            {
                cuentaPorPagar.InformacionGenerica.Cambio = DateTime.Today;
            }

          

            // The session user id must parse as an int, or this throws.
            UsuarioDTO usuario = servUsuario.FindDTOById(Int32.Parse(sm.idUsuario));

            cuentaPorPagar.InformacionGenerica.CodigoPersona = usuario;

            //Si tiene fecha de baja
            if(fechaBaja!="")
            {
                // The date is formatted as "dd/MM/yy" and parsed again, which drops the time of
                // day.
                cuentaPorPagar.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy"));
            }
            else
            {
                cuentaPorPagar.InformacionGenerica.Baja = null;
            }
            
            cuentaPorPagar.InformacionGenerica.Comentario = comentario;

            return cuentaPorPagar;
        }
    }
}
