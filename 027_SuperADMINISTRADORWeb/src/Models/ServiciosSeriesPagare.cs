/*
 * Combines pipe-delimited rows from the client into an existing list of promissory-note series,
 * and offers save, find, update and delete calls that go straight to the injected DAO. Each row
 * updates the matching entry or adds a new one, and entries that were not marked Actualizado are
 * removed at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosSeriesPagare : ServiciosBarraBotones<SeriesPagare, int>, IServiciosSeriesPagare
    {
        private ISeriesPagareDAO _DAO;

        #region IServiciosSeriesPagare Members
        public ServiciosSeriesPagare(ISeriesPagareDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Each string needs at least 7 fields: key, amount, due date, status code, optional status
        /// date, comments and optional id. Orden follows each row's position in the array, and
        /// amounts are written in words with the currency's cents legend and plural name.
        /// </summary>
        public void ObtenerSeriePagarePorArray(Array SeriesPagare, IList<SeriesPagare> ListaActual, int idMoneda)
        {
            int Orden = 0;
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMoneda _servicio = (IServiciosMoneda)ctx.GetObject("ServiciosMoneda");
            Moneda _mon = new Moneda();
            _mon = _servicio.FindById(idMoneda);
            foreach (string Splitrec in SeriesPagare)
            {
                Array Detalle = Splitrec.Split('|');
                var SerieP = new SeriesPagare();
                IList<SeriesPagare> l;
                l = new List<SeriesPagare>();
                int id = 0;
                // An empty id field, or an id not found in the list, produces a new entry with Id
                // 0, and that entry is appended.
                if ((string)Detalle.GetValue(6)!="")
                {
                    id = Convert.ToInt32((string)Detalle.GetValue(6));
                }
                if (id > 0)
                {
                    l = ListaActual.Where(f => f.Id == id).ToList();
                }
                if (l.Count > 0)
                {
                    SerieP = l[0];
                }
                else
                {
                    SerieP.Id = 0;
                }

                ConvertirImporteALetras cia = new ConvertirImporteALetras();
                SerieP.Clave = Detalle.GetValue(0).ToString();
                SerieP.Importe = Convert.ToDecimal((string)Detalle.GetValue(1));

                cia.MascaraSalidaDecimal = "00" + _mon.LeyendaCentavos;
                cia.SeparadorDecimalSalida = _mon.NombrePlural;
                // Currency id 1 gets the amount in words in Spanish, and every other currency gets
                // it in English.
                if (idMoneda == 1)
                {
                    SerieP.ImporteLetra = cia.Espanol(Convert.ToDecimal((string)Detalle.GetValue(1)));
                }
                else
                {
                    SerieP.ImporteLetra = cia.Ingles(Convert.ToDecimal((string)Detalle.GetValue(1)));
                }
                SerieP.Vencimiento = Convert.ToDateTime((string)Detalle.GetValue(2));
                SerieP.Estatus = (enumTipoEstatusPagare)Convert.ToInt32((string)Detalle.GetValue(3));
                if ((string)Detalle.GetValue(4) != "")
                {
                    SerieP.FechaEstatus = Convert.ToDateTime((string)Detalle.GetValue(4));
                }
                SerieP.Comentarios = (string)Detalle.GetValue(5);
                SerieP.Actualizado = true;
                SerieP.Orden = Orden;
                
                if(SerieP.Id==0)
                {
                    ListaActual.Add(SerieP);
                }
                Orden++;
            }
            // This runs after the loop, so entries already in the list must have Actualizado false
            // before the call or they are kept.
            var eliminar = ListaActual.Where(f => !f.Actualizado).ToList();
            foreach (var e in eliminar)
            {
                ListaActual.Remove(e);
            }
        }
        #region IServicios<SeriesPagare, int> Members

        /// <summary>
        /// A non-zero Id means update and 0 means insert. The same instance is returned.
        /// </summary>
        public SeriesPagare Save(SeriesPagare entity)
        {
            if (entity.Id != 0)
                _DAO.Update(entity);
            else
                _DAO.Save(entity);
            return entity;
        }

        public SeriesPagare FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SeriesPagare> FindAll()
        {
            return _DAO.FindAll();
        }

        public SeriesPagare Update(SeriesPagare entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion goes through the DAO's MakeTransient.
        /// </summary>
        public void Delete(SeriesPagare entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
        #endregion
    }
}
