/*
 * Builds and persists monthly policy assignments: an AsignacionPoliza header for a year and month
 * plus detail rows, each holding an Id, start and end dates and a policy number. GetListDetailSL
 * turns rows posted as nested arrays into detail objects. ObtenerAsignacionPolizaSL then merges
 * those rows into a header loaded by id, or into a new header when id is 0. It updates matching
 * rows through AsignarDetalle, inserts rows whose Id is 0, and drops stored rows missing from the
 * input. Lookups and CRUD calls go straight to the injected DAO.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Security.Cryptography;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;

namespace SuperADMINISTRADOR.Web.Models
{
	public class ServiciosAsignacionPoliza : ServiciosBarraBotones<AsignacionPoliza, int>, IServiciosAsignacionPoliza, IGenericServices<AsignacionPoliza, int>
	{
        
        private IAsignacionPolizaDAO _DAO;
        /// <summary>
        /// Holds "Id|FechaInicio|FechaFin|NumeroPoliza" snapshots of the stored details, taken
        /// before the view values overwrite them. Each ObtenerAsignacionPolizaSL call with a
        /// nonzero id appends to it, and nothing in this class clears it.
        /// </summary>
        protected IList<string> _movimientoSinModificar = new List<string>();

		public ServiciosAsignacionPoliza(IAsignacionPolizaDAO dao) : base(dao)
		{
            _DAO = dao;
		}

        public AsignacionPoliza BuscarPolizaAsignada(int anio, int mes)
        {
            return _DAO.ObtenerPolizaAsignada(anio, mes);
        }

        public int ObtenerUltimoMesPoliza(int anio)
        {
            return _DAO.ObtenerUltimoMesPoliza(anio);
        }

        /// <summary>
        /// Each element of listArray must itself be an Array with at least four entries, in the
        /// order id, start date, end date, policy number. Convert.ToInt32(null) yields 0, so a row
        /// with a null id comes out as a new detail.
        /// </summary>
        public List<AsignacionPolizaDetalle> GetListDetailSL(Array listArray)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)((IObjectFactory)ctx).GetObject("ServiciosUsuario");

            List<AsignacionPolizaDetalle> lstFacturaConcepto = new List<AsignacionPolizaDetalle>();

            for (int i = 0; i < listArray.Length; i++)
            {
                AsignacionPolizaDetalle detalleMovimientoCuentaPorPagar = new AsignacionPolizaDetalle();
                System.Array detalle = (System.Array)listArray.GetValue(i);

                detalleMovimientoCuentaPorPagar.Id = Convert.ToInt32(detalle.GetValue(0));
                detalleMovimientoCuentaPorPagar.FechaInicio = Convert.ToDateTime(detalle.GetValue(1));
                detalleMovimientoCuentaPorPagar.FechaFin = Convert.ToDateTime(detalle.GetValue(2));
                detalleMovimientoCuentaPorPagar.NumeroPoliza = Convert.ToInt32(detalle.GetValue(3));
                lstFacturaConcepto.Add(detalleMovimientoCuentaPorPagar);
            }

            return lstFacturaConcepto;
        }

        public AsignacionPoliza ObtenerAsignacionPolizaSL(int id, int anio, int mes, List<AsignacionPolizaDetalle> detalleMovimientoCuentaPorPagar)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            AsignacionPoliza encabezado = new AsignacionPoliza();

            // An id of 0 means a new header; otherwise the stored header is loaded and its details
            // are snapshotted first.
            if (!id.Equals(0))
            {
                encabezado = FindById(id);
                foreach (AsignacionPolizaDetalle detalle in encabezado.AsignacionPolizaDetalles)
                {
                    _movimientoSinModificar.Add(detalle.Id + "|" + detalle.FechaInicio + "|" + detalle.FechaFin + "|" + detalle.NumeroPoliza);
                }
            }

            encabezado.Id = id;
            encabezado.Anio = anio;
            // A header without a month object gets one, so that the month id can be set on it.
            if (encabezado.Clave == null) encabezado.Clave = new Mes();
            encabezado.Clave.Id = mes;

            // A header with no detail list, such as a new one, simply adopts the input list.
            if (encabezado.AsignacionPolizaDetalles != null)
            {
                for (int i = 0; i < detalleMovimientoCuentaPorPagar.Count; i++)
                {
                    // A nonzero Id updates the stored row with the same Id. An Id with no stored
                    // match changes nothing here, and the removal pass below does not add it
                    // either.
                    if (detalleMovimientoCuentaPorPagar[i].Id != 0)
                    {
                        for (int j = 0; j < encabezado.AsignacionPolizaDetalles.Count; j++)
                        {
                            if (encabezado.AsignacionPolizaDetalles[j].Id.Equals(detalleMovimientoCuentaPorPagar[i].Id))
                            {
                                AsignarDetalle(encabezado.AsignacionPolizaDetalles[j], detalleMovimientoCuentaPorPagar[i],encabezado);
                                break;
                            }
                        }
                    }
                    else
                    {
                        detalleMovimientoCuentaPorPagar[i].AsignacionPoliza = encabezado;
                        // Inserting at i keeps the row's position from the view; for example,
                        // input Ids [5, 0] against stored [5] place the new row at index 1.
                        encabezado.AsignacionPolizaDetalles.Insert(i,detalleMovimientoCuentaPorPagar[i]);
                    }
                }
            }
            else
            {
                encabezado.AsignacionPolizaDetalles = detalleMovimientoCuentaPorPagar;
            }

            // Stored rows whose Id is absent from the input are collected first and removed after
            // the loop, because removing inside the indexed loop would skip the following row. New
            // rows have Id 0, match an input Id 0 and so stay.
            IList<AsignacionPolizaDetalle> detallesRemover = new List<AsignacionPolizaDetalle>();
            for (int i = 0; i < encabezado.AsignacionPolizaDetalles.Count; i++)
            {
                bool encontrado = false;
                for (int j = 0; j < detalleMovimientoCuentaPorPagar.Count; j++)
                {
                    if (encabezado.AsignacionPolizaDetalles[i].Id.Equals(detalleMovimientoCuentaPorPagar[j].Id))
                    {
                        encontrado = true;
                        break;
                    }
                }

                if (!encontrado)
                {
                    detallesRemover.Add(encabezado.AsignacionPolizaDetalles[i]);
                }

                // Sets the back-reference on rows that lack one, such as those from an adopted
                // input list.
                if (encabezado.AsignacionPolizaDetalles[i].AsignacionPoliza == null)
                {
                    encabezado.AsignacionPolizaDetalles[i].AsignacionPoliza = encabezado;
                }
            }

            for (int i = 0; i < detallesRemover.Count; i++)
            {
                encabezado.AsignacionPolizaDetalles.Remove(detallesRemover[i]);
            }
            return encabezado;
        }

        /// <summary>
        /// Copies the policy number and both dates from the view row onto the stored row. The dates
        /// are compared by short date string, so a change in time of day alone does not count as a
        /// modification.
        /// </summary>
        public void AsignarDetalle(AsignacionPolizaDetalle detalleBD, AsignacionPolizaDetalle detalleVista, AsignacionPoliza encabezado)
        {
            bool modifico = false;
            modifico = detalleBD.NumeroPoliza != detalleVista.NumeroPoliza ? true : modifico;
            detalleBD.NumeroPoliza = detalleVista.NumeroPoliza;
            modifico = detalleBD.FechaInicio.ToShortDateString() != detalleVista.FechaInicio.ToShortDateString() ? true : modifico;
            detalleBD.FechaInicio = detalleVista.FechaInicio;
            modifico = detalleBD.FechaFin.ToShortDateString() != detalleVista.FechaFin.ToShortDateString() ? true : modifico;
            detalleBD.FechaFin = detalleVista.FechaFin;
        }

        public AsignacionPoliza Save(AsignacionPoliza entity)
        {
            return _DAO.Save(entity);
        }

        
        public AsignacionPoliza FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AsignacionPoliza>FindAll() {
            return _DAO.FindAll(); 
        }

        /// <summary>
        /// The new modifier hides the base class Update, so calls through this type go straight to
        /// the DAO.
        /// </summary>
        public new AsignacionPoliza Update(AsignacionPoliza entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion goes through the DAO's MakeTransient.
        /// </summary>
        public void Delete(AsignacionPoliza entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
