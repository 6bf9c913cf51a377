using System;
using System.Data.SqlClient;
using System.IO;
using System.Web.Mvc;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The stored CFDI's screen (015 ctrlBusquedaComprobantes): the selected CFDI's XML downloaded as one zip, and a
    /// payroll CFDI deleted with its files.
    /// </summary>
    public partial class FiscalController
    {
        /// <summary>
        /// The XML of the selected CFDI (ids joined by '|'; issued or received by tipoBusqueda), each under its file
        /// name, in RespaldoBD/Comprobantes_&lt;time&gt;.zip, whose address the message gives.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DescargarComprobantesSL(string ids, string tipoBusqueda, string pantalla)
        {
            IServiciosCFD serviciosCFD = (IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD");
            bool emitido = (EnumTipoBusquedaComprobante)Enum.Parse(typeof(EnumTipoBusquedaComprobante), tipoBusqueda, true) != EnumTipoBusquedaComprobante.Recibido;
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD");
            Directory.CreateDirectory(carpeta);
            string nombreZip = "Comprobantes_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".zip";
            int archivos = 0;
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                foreach (string texto in (ids ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    long id = long.Parse(texto);
                    string xml = serviciosCFD.ConsultarXMLPorId(id, emitido, false);
                    if (string.IsNullOrEmpty(xml))
                        xml = serviciosCFD.ConsultarXMLPorId(id, emitido, true);
                    if (string.IsNullOrEmpty(xml))
                        continue;
                    string nombre = Convert.ToString(EscalarCFD("select isnull(nullif(nombreArchivo, ''), uuid) from tblCFD where id = @id", id));
                    zip.AddEntry((string.IsNullOrEmpty(nombre) ? id.ToString() : nombre) + "_" + id + ".xml", xml);
                    archivos++;
                }
                if (archivos == 0)
                    return new JsonDataResult("{success:false,message:'Los comprobantes seleccionados no tienen XML.'}");
                zip.Save(Path.Combine(carpeta, nombreZip));
            }
            return new JsonDataResult("{success:true,message:'RespaldoBD/" + nombreZip + "'}");
        }

        /// <summary>
        /// A payroll CFDI (015 ctrlBusquedaComprobantes, payroll only): its row, its XML and its files are deleted.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarCFDI(long id)
        {
            IServiciosCFD serviciosCFD = (IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string ruta = "", nombre = "";
            bool existe = false;
            using (SqlCommand comando = new SqlCommand("select rutaArchivo, nombreArchivo from tblCFD where id = @id and isnull(esNomina, 0) = 1", tran.Connection, tran))
            {
                comando.Parameters.AddWithValue("@id", id);
                using (SqlDataReader lector = comando.ExecuteReader())
                {
                    if (lector.Read())
                    {
                        existe = true;
                        ruta = Convert.ToString(lector[0]);
                        nombre = Convert.ToString(lector[1]);
                    }
                }
            }
            if (!existe)
                return new JsonDataResult("{success:false,message:'No existe el CFDI de nómina.'}");
            serviciosCFD.Eliminar(tran, id, ruta, nombre);
            return new JsonDataResult("{success:true,message:''}");
        }

        private object EscalarCFD(string sql, long id)
        {
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            using (SqlCommand comando = new SqlCommand(sql, tran.Connection, tran))
            {
                comando.Parameters.AddWithValue("@id", id);
                return comando.ExecuteScalar();
            }
        }
    }
}
