/*
 * Serves treasury data to the web client as JSON. Each action looks up its services by name in the
 * Spring application context on every call. The raw-SQL actions run on the transaction that
 * NHibernateHelper holds for the session manager's current database. Supplier bank data comes from
 * a SQL script file with the supplier id pasted in. The other actions list branches that have
 * chequebooks, look up the next key or the name of a treasury account, and read or replace one
 * day's other bank movements. Private helpers truncate strings, parse compact dates and parse
 * boolean text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using System.Data.SqlClient;
using VelleLio.Base.Utils;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class TesoreriaController : SuperAdminController
    {
        /// <summary>
        /// Shared by every action on this controller instance: currentDataBase selects the
        /// transaction to run queries on, and nombreEmpresa feeds EsSOLTEDEX.
        /// </summary>
        SessionManager sm = new SessionManager();

        [SessionPerRequestFilter]
        public ActionResult ObtenerDatosBancariosProveedor(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios =
                (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<DatoBancario> datosBancarios = new List<DatoBancario>();

            // The script sits under the application base directory, so it must be deployed with
            // the site at Scripts\Tesoreria.
            string archivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Tesoreria\ObtenerDatosBancariosProveedor.sql";
            string consulta = VelleLio.Base.Utils.Tools.LeerArchivo(archivo);
            // The script is expected to contain the literal token @@IdProveedor, which is replaced
            // textually by the integer id before execution.
            consulta = consulta.Replace("@@IdProveedor", id.ToString());
            DataTable dtResult = servicios.ObtenerDataTable(transaccion, consulta);
            // Each result row holds three bank accounts side by side, so every row yields three
            // DatoBancario entries. Convert.ToInt32 throws on DBNull, so the numeric columns must
            // not be null.
            foreach (DataRow dr in dtResult.Rows)
            {
                // First account: columns 0 to 6, with its BancoSATId in column 21.
                datosBancarios.Add(new DatoBancario()
                {
                    BancoSAT = Convert.ToInt32(dr[0]),
                    BancoSATNombre = dr[1].ToString(),
                    Cuenta = dr[2].ToString(),
                    Sucursal = Convert.ToInt32(dr[3]),
                    CLABE = dr[4].ToString(),
                    Referencia = dr[5].ToString(),
                    Moneda = Convert.ToInt32(dr[6]),
                    BancoSATId = Convert.ToInt32(dr[21]),
                });
                // Second account: columns 7 to 13, with its BancoSATId in column 22.
                datosBancarios.Add(new DatoBancario()
                {
                    BancoSAT = Convert.ToInt32(dr[7]),
                    BancoSATNombre = dr[8].ToString(),
                    Cuenta = dr[9].ToString(),
                    Sucursal = Convert.ToInt32(dr[10]),
                    CLABE = dr[11].ToString(),
                    Referencia = dr[12].ToString(),
                    Moneda = Convert.ToInt32(dr[13]),
                    BancoSATId = Convert.ToInt32(dr[22]),
                });
                // Third account: columns 14 to 20, with its BancoSATId in column 23.
                datosBancarios.Add(new DatoBancario()
                {
                    BancoSAT = Convert.ToInt32(dr[14]),
                    BancoSATNombre = dr[15].ToString(),
                    Cuenta = dr[16].ToString(),
                    Sucursal = Convert.ToInt32(dr[17]),
                    CLABE = dr[18].ToString(),
                    Referencia = dr[19].ToString(),
                    Moneda = Convert.ToInt32(dr[20]),
                    BancoSATId = Convert.ToInt32(dr[23]),
                });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(datosBancarios, null));
        }
                
        [TransaccionSinBloqueos()]
        public ActionResult ObtenerOtrosMovimientos(string fecha)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBancoOtroMovimiento servicios = (IServiciosBancoOtroMovimiento)ctx.GetObject("ServiciosBancoOtroMovimiento");
            
            // The date string is passed through unchanged; its format is whatever
            // BuscarMovimientosPorFecha expects.
            IList<BancoOtroMovimiento> otros = servicios.BuscarMovimientosPorFecha(fecha);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(otros, ""));
        }

        [TransaccionSinBloqueos()]
        public ActionResult GuardarOtrosMovimientos(string jsonMovs, string fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBancoOtroMovimiento servicios = (IServiciosBancoOtroMovimiento)ctx.GetObject("ServiciosBancoOtroMovimiento");
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            
            // The posted JSON must be an array of BancoOtroMovimiento objects.
            IList<BancoOtroMovimiento> movs = (IList<BancoOtroMovimiento>)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(IList<BancoOtroMovimiento>), jsonMovs);
            
            // Deletes every movement whose fecha, formatted with SQL Server style 112 (yyyymmdd),
            // equals the given string. fecha must therefore be eight digits. A null becomes an
            // empty string and matches nothing. Single quotes are doubled before concatenation.
            sbd.ExecuteNonQuery("delete tblBancosOtrosMovimientos where convert(varchar,fecha,112) = '" + (fecha ?? "").Replace("'", "''") + "' ",
                NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)
            );

            // The rows deleted above are replaced by the posted list. Each Id is reset to 0 before
            // saving, so no identifier sent by the client is carried into the save.
            foreach (BancoOtroMovimiento mov in movs)
            {
                mov.Id = 0;
                ((IGenericServices<BancoOtroMovimiento, int>)servicios).Save(mov);
            }
            return new JsonDataResult("");
        }

        /// <summary>
        /// Returns at most tamano characters and treats null as empty. For example ("abcdef", 3)
        /// gives "abc" and (null, 3) gives "".
        /// </summary>
        private string SubString(string texto, int tamano)
        {
            if (texto == null)
            {
                texto = "";
            }
            return texto.Length > tamano ? texto.Substring(0, tamano) : texto;
        }

        // Devuelve las sucursales que tienen chequeras
        [SessionPerRequestFilter()]
        public ActionResult ObtenerSucursalesChequera()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios =
                (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<SucursalDTO> sucursal = new List<SucursalDTO>();

            // DISTINCT means each company and branch pair with chequebooks appears once. Column 0
            // is the company and column 1 the branch.
            DataTable dtResult = servicios.ObtenerDataTable(transaccion, "select distinct idEmpresa,idSucursal from tblChequerasTesoreria");
            foreach (DataRow dr in dtResult.Rows)
            {
                sucursal.Add(new SucursalDTO()
                {
                    Id = Convert.ToInt32(dr[1]),
                    Empresa = new EmpresaDTO()
                    {
                        Id = Convert.ToInt32(dr[0])
                    }
                });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(sucursal, null));
        }

        // Devuelve la clave siguiente de la cuenta
        [SessionPerRequestFilter()]
        public ActionResult ObtenerClaveSiguienteCuentaTesoreria(int idEmpresa, int idSucursal, int idPadre)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaTesoreriaNivel servicios =
                (IServiciosCuentaTesoreriaNivel)ctx.GetObject("ServiciosCuentaTesoreriaNivel");

            int claveSiguiente = servicios.ObtenerClaveSiguiente(idEmpresa, idSucursal, idPadre);

            // The reply is a hand-built object literal whose message holds the next key as text.
            return new JsonDataResult("{success:true,message:'" + claveSiguiente.ToString() + "'}");
        }

        [SessionPerRequestFilter()]
        public ActionResult BuscarNombreCuentaPorClave(int idEmpresa, int idSucursal, int idPadre, int clave)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaTesoreriaNivel servicios =
                (IServiciosCuentaTesoreriaNivel)ctx.GetObject("ServiciosCuentaTesoreriaNivel");

            string nombre = servicios.BuscarNombreCuentaPorClave(idEmpresa, idSucursal, idPadre, clave);

            // The account name is inserted as-is between single quotes in the message field.
            return new JsonDataResult("{success:true,message:'" + nombre + "'}");
        }

        private bool EsSOLTEDEX()
        {
            // True only when the session's company name equals this exact literal; the comparison
            // is case-sensitive.
            return sm.nombreEmpresa == "EMPRESA EJEMPLO SA";
        }

        /// <summary>
        /// Reads characters 0 to 3 as the year, 4 to 5 as the month and 6 to 7 as the day. A string
        /// shorter than eight characters throws ArgumentOutOfRangeException, and non-digit parts
        /// throw FormatException.
        /// </summary>
        private DateTime ObtenerFechaString(string fecha)
        {
            //20140121
            return new DateTime(
                Convert.ToInt32(fecha.Substring(0, 4)),
                Convert.ToInt32(fecha.Substring(4,2)),
                Convert.ToInt32(fecha.Substring(6,2)));            
        }

        private bool StringToBool(string texto)
        {
            // Null or empty text gives false. "true" in any case gives true. Any other text, such
            // as "yes", makes Convert.ToBoolean throw FormatException.
            return Convert.ToBoolean(!string.IsNullOrEmpty(texto) ? texto.ToUpper() : "FALSE");
        }

    }
}
