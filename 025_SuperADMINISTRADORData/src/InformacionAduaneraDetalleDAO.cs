/*
 * Reads customs records (InformacionAduanera) through HQL queries built as strings and run with
 * FindObjectsByQuery. One method starts from the detail rows linked to an inventory movement
 * detail. It keeps only parent records that have both an Aduana and a NumeroPedimento, and stamps
 * each kept parent with the detail's outgoing quantity. The other method selects parent records
 * directly by company, branch, inventory account, article, pedimento number and date, and only
 * those with positive Existencia. Both return a new ListaInformacionAduanera, which is empty when
 * nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;

namespace SuperADMINISTRADOR.Data
{
    public class InformacionAduaneraDetalleDAO : GenericNHibernateDAO<InformacionAduaneraDetalle, int>, IInformacionAduaneraDetalleDAO
    {
        public InformacionAduaneraDetalleDAO(string sf) : base(sf) { }

        public ListaInformacionAduanera ObtenerInformacionAduaneraXMovimientoInventarioDetalle(long idMovimientoInventarioDetalle)
        {
            InformacionAduanera InformacionAduanera = new InformacionAduanera();
            ListaInformacionAduanera listaInformacionAduanera = new ListaInformacionAduanera();
            // Each detail is matched through its MovimientoInventarioDetalle relation. The long id
            // is formatted straight into the query text.
            string buscadorSQL = string.Format("select ifad from InformacionAduaneraDetalle ifad  where ifad.MovimientoInventarioDetalle.Id = {0} "
                                               , idMovimientoInventarioDetalle);
            IList lista = FindObjectsByQuery(buscadorSQL, 1);
            foreach (object obj in lista)
            {
                InformacionAduaneraDetalle objInfoAduanaDetalle = (InformacionAduaneraDetalle)obj;
                // A detail whose parent has a null or empty Aduana or NumeroPedimento is skipped,
                // so the result can hold fewer items than the query returned.
                if (!string.IsNullOrEmpty(objInfoAduanaDetalle.InformacionAduaneraPertenece.Aduana) &&
                    !string.IsNullOrEmpty(objInfoAduanaDetalle.InformacionAduaneraPertenece.NumeroPedimento))
                {
                    // The quantity is set on the parent object itself, and callers read it from
                    // the returned list. The list holds parents, not the detail rows.
                    objInfoAduanaDetalle.InformacionAduaneraPertenece.CantidadMovimientoActual = objInfoAduanaDetalle.CantidadSalida;
                    listaInformacionAduanera.Add(objInfoAduanaDetalle.InformacionAduaneraPertenece);
                }
            }
            return listaInformacionAduanera;
        }

        public ListaInformacionAduanera ObtenerInformacionAduaneraXParametros(
            int idEmpresa, 
            int idSucursal, 
            long idArticulo,
            string Pedimento,
            string fechaPedimento, 
            int idCuentaInventario
            )
        {
            InformacionAduanera InformacionAduanera = new InformacionAduanera();
            ListaInformacionAduanera listaInformacionAduanera = new ListaInformacionAduanera();
            // Placeholder order differs from the parameter order. {2} is idCuentaInventario and
            // {3} is idArticulo. Existencia > 0 excludes records with no stock left.
            string buscadorSQL = string.Format("select ifa from InformacionAduanera ifa  where  ifa.Existencia > 0 and ifa.Empresa.Id = {0} and ifa.Sucursal.Id = {1} and ifa.CuentaInventario.Id = {2} and ifa.ArticuloServicio = {3} and ifa.NumeroPedimento ='{4}' and ifa.FechaPedimento = '{5}' "
                                               , idEmpresa
                                               , idSucursal
                                               , idCuentaInventario
                                               , idArticulo
                                               , Pedimento == null ? null : Pedimento.Replace("'", "''")
                                               , fechaPedimento == null ? null : fechaPedimento.Replace("'", "''")
                                               );
            IList lista = FindObjectsByQuery(buscadorSQL, 1);
            foreach (object obj in lista)
            {
                InformacionAduanera objInfoAduanaDetalle = (InformacionAduanera)obj;
                listaInformacionAduanera.Add(objInfoAduanaDetalle);
            }
            return listaInformacionAduanera;
        }
    }
}
