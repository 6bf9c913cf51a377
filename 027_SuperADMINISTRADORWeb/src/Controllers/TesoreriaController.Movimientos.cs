using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The bank movements of the treasury screen (MovimientoTesoreria): the last number of a voucher type, a movement
    /// found by its number, its save and its deletion. Each answers the movement as Base64 JSON in message.
    /// </summary>
    public partial class TesoreriaController
    {
        IServiciosMovimientoTesoreria ServiciosMovimientos
        {
            get { return (IServiciosMovimientoTesoreria)ContextRegistry.GetContext().GetObject("ServiciosMovimientoTesoreria"); }
        }

        static ActionResult RespuestaMovimiento(MovimientoTesoreria mov)
        {
            return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(mov, string.Empty)) + "'}");
        }

        /// <summary>
        /// A movement whose Clave is the highest number used for the company, branch and voucher type (0 when none);
        /// the screen proposes that number plus one. fecha1 is dd/MM/yyyy.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha1)
        {
            try
            {
                DateTime fecha = DateTime.ParseExact(fecha1, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                return RespuestaMovimiento(new MovimientoTesoreria { Clave = ServiciosMovimientos.BuscarNumeroPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, fecha) });
            }
            catch (Exception e)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, e.Message, ""));
            }
        }

        /// <summary>
        /// The movement with that number of the voucher type in the month or year of fecha (yyyyMMdd), as the type
        /// numbers (tblTiposPolizas.iniciaNumeraciones: 1 monthly); an empty movement when there is none.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPorNumero(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha, int numero)
        {
            try
            {
                var tipo = ((IServiciosTipoPoliza)ContextRegistry.GetContext().GetObject("ServiciosTipoPoliza")).FindById(idTipoPoliza);
                int enumeracion = tipo == null ? 0 : tipo.IniciaNumeracion;
                return RespuestaMovimiento(ServiciosMovimientos.BuscarNumeroPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, ObtenerFechaString(fecha), numero, enumeracion));
            }
            catch (Exception e)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, e.Message, ""));
            }
        }

        /// <summary>
        /// Saves the movement that the screen sends (movTes: Base64 JSON with its lines). A movement that has an Id
        /// is saved again in its place: its old rows are deleted first, as the screen does before it saves. The lines
        /// are numbered in their order, take the session's user where they name none, and are automatic unless the
        /// movement is captured by hand (tipoMovimientoManual), as the receivable movements mark them.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarMovimientoTesoreria(string movTes, bool tipoMovimientoManual = false)
        {
            try
            {
                var mov = (MovimientoTesoreria)JsonManager.ConvertJsonToObject(typeof(MovimientoTesoreria), EncryptionHelper.Base64Decode(movTes));
                if (mov.Id != 0)
                {
                    EliminarMovimiento(mov.Id, mov);
                    mov.Id = 0;
                }
                mov.Anio = mov.Fecha.Year;
                mov.Mes = mov.Fecha.Month;
                for (int i = 0; i < mov.MovimientosTesoreriaDetalles.Count; i++)
                {
                    MovimientoTesoreriaDetalle linea = mov.MovimientosTesoreriaDetalles[i];
                    linea.Id = 0;
                    linea.Orden = i;
                    linea.MovimientoAutomatico = !tipoMovimientoManual;
                    if (linea.Usuario == null || linea.Usuario.Id == 0)
                        linea.Usuario = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
                }
                ServiciosMovimientos.Save(mov);
                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Flush();
                return RespuestaMovimiento(mov);
            }
            catch (Exception e)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, e.Message, ""));
            }
        }

        /// <summary>
        /// Deletes the movement's lines (the schema has no cascade) and then the movement, through the service that
        /// logs it.
        /// </summary>
        void EliminarMovimiento(int idMov, MovimientoTesoreria mov)
        {
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (var cmd = new SqlCommand("delete tblMovimientosTesoreriaDetalle where idMovimientoTesoreria = @id", transaccion.Connection, transaccion))
            {
                cmd.Parameters.AddWithValue("@id", idMov);
                cmd.ExecuteNonQuery();
            }
            ServiciosMovimientos.EliminarMovimientoTesoreria(idMov, mov);
        }

        /// <summary>Deletes the movement and its lines.</summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarMovimientoTesoreria(int idMov)
        {
            try
            {
                EliminarMovimiento(idMov, ServiciosMovimientos.ObtenerRegistroMovimientoTesoreriaPorId(idMov));
                return new JsonDataResult("{success:true}");
            }
            catch (Exception e)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, e.Message, ""));
            }
        }
    }
}
