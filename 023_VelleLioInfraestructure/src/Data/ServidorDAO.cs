/*
 * Lists the SQL Server instances reachable from this machine in two shapes: ConsultaGenerica items
 * and Servidor items. Both public methods call ObtenerServidores and turn each row into one name.
 * They number the rows from 1 in table order and then sort by name. Because numbering happens
 * before sorting, Id matches the table row, not the position in the returned list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.Sql;
using System.Net.Sockets;

using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;

using VelleLio.Base;

namespace VelleLio.Infraestructure.Data
{
    public class ServidorDAO : IServidorDAO
    {
        public IList<ConsultaGenerica> ObtenerListaServidoresSL()
        {
            DataTable dataSources = ObtenerServidores();

            IList<ConsultaGenerica> listaGenerica = new List<ConsultaGenerica>();
            for (int i = 0; i < dataSources.Rows.Count; i++)
            {
                ConsultaGenerica servidor = new ConsultaGenerica();
                // ToString on a DBNull or empty InstanceName gives an empty string, so such rows
                // use ServerName alone. With ServerName SRV and InstanceName INST, the name is
                // SRV\INST.
                if (dataSources.Rows[i]["InstanceName"].ToString().Length > 0)
                {
                    servidor.Nombre = dataSources.Rows[i]["ServerName"].ToString() + "\\" + dataSources.Rows[i]["InstanceName"].ToString();
                }
                else
                {
                    servidor.Nombre = dataSources.Rows[i]["ServerName"].ToString();
                }

                servidor.Id = i + 1;
                servidor.ClaveNombre = servidor.Nombre;
                listaGenerica.Add(servidor);
            }
            // OrderBy uses the default culture-aware string comparer. The result is a new List, so
            // the list built above is not the one returned.
            return listaGenerica.OrderBy(f => f.Nombre).ToList();
        }

        public IList<Servidor> ObtenerListaServidores()
        {
            DataTable dataSources = ObtenerServidores();

            IList<Servidor> listServidores = new List<Servidor>();
            for (int i = 0; i < dataSources.Rows.Count; i++)
            {
                Servidor servidor = new Servidor();
                if (dataSources.Rows[i]["InstanceName"].ToString().Length > 0)
                {
                    servidor.Nombre = dataSources.Rows[i]["ServerName"].ToString() + "\\" + dataSources.Rows[i]["InstanceName"].ToString();
                }
                else
                {
                    servidor.Nombre = dataSources.Rows[i]["ServerName"].ToString();
                }

                servidor.Id = i + 1;
                listServidores.Add(servidor);
            }
            return listServidores.OrderBy(f => f.Nombre).ToList();
        }

        /// <summary>
        /// The servers the network announces (ServerName, InstanceName). Where the runtime cannot enumerate them
        /// (Mono has no SQL Browser client), the servers of appSettings ServidoresSQL (separated by ';').
        /// </summary>
        private static DataTable ObtenerServidores()
        {
            try
            {
                return SqlDataSourceEnumerator.Instance.GetDataSources();
            }
            catch (System.NotImplementedException)
            {
                DataTable tabla = new DataTable();
                tabla.Columns.Add("ServerName");
                tabla.Columns.Add("InstanceName");
                // A missing setting is treated as empty and gives an empty table. Split drops
                // empty entries before Trim runs, so "a;;b" yields two rows, but an entry of only
                // spaces becomes a row with an empty ServerName.
                foreach (string servidor in (System.Configuration.ConfigurationManager.AppSettings["ServidoresSQL"] ?? "").Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    tabla.Rows.Add(servidor.Trim(), "");
                }
                return tabla;
            }
        }
    }
}
