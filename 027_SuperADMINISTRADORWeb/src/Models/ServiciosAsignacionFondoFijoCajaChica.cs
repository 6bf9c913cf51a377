namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using Spring.Context;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Service for petty-cash fund allocations, including the merge of the detail lines sent from
    /// the view into the stored lines.
    /// </summary>
    public class ServiciosAsignacionFondoFijoCajaChica : ServiciosBarraBotones<Core.AsignacionFondoFijoCajaChica, int>, IServiciosAsignacionFondoFijoCajaChica
    {
        private IAsignacionFondoFijoCajaChicaDAO _DAO;
        /// <summary>
        /// This list is an instance field and is never cleared here, so snapshots from earlier
        /// calls on the same service instance stay in it.
        /// </summary>
        protected IList<string> _movimientoSinModificar = new List<string>();
        public ServiciosAsignacionFondoFijoCajaChica(IAsignacionFondoFijoCajaChicaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Clase servicios de Asignacion Fondo Fijo Caja Caja
        /// </summary>
        /// <param name="anio">anio a buscar</param>
        /// <returns>Devuelve el ultimo mes que se ha guardado un fondo fijo en base de datos</returns>
        public int ObtenerUltimoMesFondoFijoCaja(int anio)
        {

            return _DAO.ObtenerUltimoMesFondoFijoCaja(anio);
        }

        /// <summary>
        /// Clase servicios fondo fijo caja chica
        /// </summary>
        /// <param name="tipo">Tipo de operacion para la busqueda</param>
        /// <param name="anio">Anio a buscar</param>
        /// <param name="mes">Mes a buscar</param>
        /// <returns>Devuelve la informacion de asignacion de fondo fijo caja chica por parametros</returns>
        public Core.AsignacionFondoFijoCajaChica BuscarFondoFijoCaja(int tipo, int anio, int mes)
        {

            return _DAO.ObtenerFondoFijoAsignado(tipo, anio, mes);
        }

        /// <summary>
        /// Clase servicios AsignacionFondoFijoCajaChica
        /// </summary>
        /// <param name="listArray">Arreglo con los renglones del detalle de AsignacionFondoFijoCajaChica</param>
        /// <returns>Devuelve el detalle de asignacion de fondo fijo caja chica</returns>
        public List<AsignacionFondoFijoCajaChicaDetalle> GetListDetailSL(Array listArray)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            List<AsignacionFondoFijoCajaChicaDetalle> asignacionFondoFijoCajaChicaDetalle = new List<AsignacionFondoFijoCajaChicaDetalle>();
            for (int i = 0; i < listArray.Length; i++)
            {
                AsignacionFondoFijoCajaChicaDetalle asignacionFondoFijoCajaChicaDetalleMovimiento = new AsignacionFondoFijoCajaChicaDetalle();

                // A row that is not an array, or has fewer than four items, throws here.
                Array auxArray = (Array)listArray.GetValue(i);
                asignacionFondoFijoCajaChicaDetalleMovimiento.Id = Convert.ToInt32(auxArray.GetValue(0));
                asignacionFondoFijoCajaChicaDetalleMovimiento.FechaInicio = Convert.ToDateTime(auxArray.GetValue(1));
                asignacionFondoFijoCajaChicaDetalleMovimiento.Importe = Convert.ToDecimal(auxArray.GetValue(3));

                asignacionFondoFijoCajaChicaDetalle.Add(asignacionFondoFijoCajaChicaDetalleMovimiento);

            }

            return asignacionFondoFijoCajaChicaDetalle;
        }

        /// <summary>
        /// Clase servicios AsignacionFondoFijoCajaChica
        /// </summary>
        /// <param name="id">Id de asignacion de fondo fijo caja chica</param>
        /// <param name="anio">Año asignado</param>
        /// <param name="mes">Mes asignado</param>
        /// <param name="asignacionFondoFijoCajaChicaDetalle">Parametro que contiene detalle de AsignacionFondoFijoCajaChica</param>
        /// <returns>AsignacionFondoFijoCajaChica>Devuelve la informacion asignada a la poliza</returns>
        public Core.AsignacionFondoFijoCajaChica ObtenerAsignacionPolizaSL(int id, int anio, int mes, List<AsignacionFondoFijoCajaChicaDetalle> asignacionFondoFijoCajaChicaDetalle)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            AsignacionFondoFijoCajaChica asignacionFondoFijoCaja = new AsignacionFondoFijoCajaChica();
            if (!id.Equals(0))
            {
                // If no allocation exists for this id, the stored detail list below is never
                // reached and the next assignment fails on a null object.
                asignacionFondoFijoCaja = FindById(id);
                foreach (AsignacionFondoFijoCajaChicaDetalle det in asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles)
                {
                    // Keeps each stored line as "id|date|amount" before the view's values
                    // overwrite it.
                    _movimientoSinModificar.Add(det.Id + "|" + det.FechaInicio + "|" + det.Importe);
                }

            }

            // Id, year and month always come from the arguments, even for a loaded allocation.
            asignacionFondoFijoCaja.Id = id;
            asignacionFondoFijoCaja.Anio = anio;
            if (asignacionFondoFijoCaja.Clave == null)
                asignacionFondoFijoCaja.Clave = new Mes();
            asignacionFondoFijoCaja.Clave.Id = mes;

            //Si el detalle es actualizar
            if (asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles != null)
            {
                // Si no son modificaciones son los mismos y ni caso existen agregros o eliminaciones
                #region Nuevos o Modificados

                //Aqui se verifica sobre las polizas que existen y estan por actualizar
                for (int i = 0; i < asignacionFondoFijoCajaChicaDetalle.Count; i++)
                {
                    //Si el id es diferente de cero verificar si el id existe en la carga
                    //en caso de que no exista significa que ese id ya fue borrado
                    if (asignacionFondoFijoCajaChicaDetalle[i].Id != 0)
                    {
                        // A nonzero view id with no stored match is skipped silently, so that line
                        // is neither updated nor added.
                        for (int j = 0; j < asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles.Count; j++)
                        {
                            if (asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles[j].Id.Equals(asignacionFondoFijoCajaChicaDetalle[i].Id))
                            {
                                AsignarDetalle(
                                    asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles[j],
                                    asignacionFondoFijoCajaChicaDetalle[i],
                                    asignacionFondoFijoCaja);
                                break;
                            }
                        }
                    }
                    else
                    {
                        asignacionFondoFijoCajaChicaDetalle[i].AsignacionFondoFijoCajaChica = asignacionFondoFijoCaja;
                        // Inserting at index i keeps the new line near its position in the view;
                        // when i is larger than the stored count, Insert throws.
                        asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles.Insert(i, asignacionFondoFijoCajaChicaDetalle[i]);
                    }
                }
                #endregion
            }
            else
            {
                // For a new allocation the view's list becomes the allocation's own list, so later
                // changes affect the caller's list too.
                asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles = asignacionFondoFijoCajaChicaDetalle;

            }

            #region Eliminados


            // Lines to remove are gathered first and removed afterwards, so the indexes in the
            // loop stay valid.
            IList<AsignacionFondoFijoCajaChicaDetalle> toDelete =
                        new List<AsignacionFondoFijoCajaChicaDetalle>();

            for (int i = 0; i < asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles.Count; i++)
            {
                var borrar = false;
                for (int j = 0; j < asignacionFondoFijoCajaChicaDetalle.Count; j++)
                {
                    // New lines have id 0 and match any id-0 view line, so they are never marked
                    // for removal.
                    if (asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles[i].Id.Equals(asignacionFondoFijoCajaChicaDetalle[j].Id))
                    {
                        borrar = true;
                        break;
                    }
                }

                if (!borrar)
                {
                    toDelete.Add(asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles[i]);
                }

                //Con esto se le asgina a cada detalle el padre si el detalle es nuevo
                if (asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles[i].AsignacionFondoFijoCajaChica == null)
                    asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles[i].AsignacionFondoFijoCajaChica = asignacionFondoFijoCaja;
            }
            for (int i = 0; i < toDelete.Count; i++)
            {
                asignacionFondoFijoCaja.AsignacionFondoFijoCajaChicaDetalles.Remove(toDelete[i]);
            }
            #endregion
            return asignacionFondoFijoCaja;
        }

        /// <summary>
		/// Metodo que se utiliza para comparar y asignar datos de asignacion detalle.
		/// </summary>
		/// <param name="detalleBD">detalle que proviene de la bd.</param>
		/// <param name="detalleVista">deatlle que proviene de la vista</param>
		/// <param name="encabezado">Asignacion a la que pertenece el detalle.</param>
        public void AsignarDetalle(AsignacionFondoFijoCajaChicaDetalle detalleBD, AsignacionFondoFijoCajaChicaDetalle detalleVista, AsignacionFondoFijoCajaChica encabezado)
        {
            detalleBD.Importe = detalleVista.Importe;

            detalleBD.FechaInicio = detalleVista.FechaInicio;

        }

         #region Metodos

        /// <summary>
        /// Clase de Servicios de AsignacionFondoFijoCajaChica
        /// </summary>
        /// <param name="entity">Entidad de AsignacionFondoFijoCajaChica</param>
        /// <returns>Devuelve la informacion guardada</returns>
        public Core.AsignacionFondoFijoCajaChica Save(AsignacionFondoFijoCajaChica entity)
        {

            return _DAO.Save(entity);
        }

        public Core.AsignacionFondoFijoCajaChica FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Core.AsignacionFondoFijoCajaChica> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Detail removal runs only after the update and receives the entity the DAO returned.
        /// </summary>
        public Core.AsignacionFondoFijoCajaChica Update(AsignacionFondoFijoCajaChica entity)
        {
            AsignacionFondoFijoCajaChica asignacionFondoFijoCaja = _DAO.Update(entity);
            _DAO.EliminarDetalles(asignacionFondoFijoCaja);

            return asignacionFondoFijoCaja;
        }

        public void Delete(AsignacionFondoFijoCajaChica entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
