/*
 * Service layer for DiarioCobrador records that passes saves, lookups, updates and deletes to the
 * injected DAO, and also stores and finds one attached file per record on disk. The SL save and
 * update variants first point every detail line back at its parent entity before calling the DAO.
 * UpdateSL also removes the stored details and writes the current list again. Both file methods
 * use one folder layout under the application base directory, keyed by the session database id,
 * company, branch and record id. AgregarArchivoDiarioCobrador must have written a file before
 * ObtenerRutaDocumento can return a path.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using System.Data.SqlClient;
using System.IO;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosDiarioCobrador : ServiciosBarraBotones<DiarioCobrador, Int32>, IServiciosDiarioCobrador
    {
        /// <summary>
        /// This is the same DAO object handed to the base class, kept with its specific interface
        /// so that EliminarDetalles and the query lookup can be called.
        /// </summary>
        private readonly IDiarioCobradorDAO _DAO;
        /// <summary>
        /// Supplies idBaseDatos, which is the first folder level under Archivos in both file
        /// methods.
        /// </summary>
        private VelleLio.Base.View.SessionManager smm = new VelleLio.Base.View.SessionManager();

        public ServiciosDiarioCobrador(IDiarioCobradorDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public DiarioCobrador SaveSL(DiarioCobrador entity)
        {
            // Sets the parent reference on each detail before saving; an empty Detalle list saves
            // the header alone.
            foreach (DiarioCobradorDetalle v in entity.Detalle)
            {
                v.DiarioCobrador = entity;
            }
            return _DAO.Save(entity);
        }


        public DiarioCobrador Save(DiarioCobrador entity)
        {
            return _DAO.Save(entity);

        }

        public DiarioCobrador FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<DiarioCobrador> FindAll()
        {
            return _DAO.FindAll();

        }

        public DiarioCobrador UpdateSL(DiarioCobrador entity)
        {
            foreach (DiarioCobradorDetalle v in entity.Detalle)
            {
                v.DiarioCobrador = entity;
                // Ids are reset to 0 so each detail counts as a new row once the old rows are
                // removed below.
                v.Id = 0;
            }
            // Old detail rows must be removed before the update writes the current list, so lines
            // dropped from the entity do not remain stored.
            _DAO.EliminarDetalles(entity.Id);
            return _DAO.Update(entity);
           
        }

        public DiarioCobrador Update(DiarioCobrador entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(DiarioCobrador entity)
        {
            _DAO.MakeTransient(entity);
        }



        /// <summary>
        /// Returns a site-relative path with forward slashes to the first file in the record's
        /// folder, or an empty string when the folder is missing or empty. For example, database id
        /// 3, company 1, branch 2, record 15 holding a.pdf gives
        /// Archivos/3/1/2/DiarioCobrador/15/a.pdf.
        /// </summary>
        public string ObtenerRutaDocumento(int idDiario, int idSucursal, int idEmpresa)
        {

         

            string Ruta = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + smm.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal + "\\DiarioCobrador\\" + idDiario;

            if (System.IO.Directory.Exists(Ruta))
            {
                string[] Archivos = System.IO.Directory.GetFiles(Ruta);
                if (Archivos.Length > 0)
                {
                    // Keeps only the file name by splitting the full disk path on backslashes and
                    // taking the last piece.
                    string[] division = Archivos[0].Split('\\');
                    string lastPart = division[Archivos[0].Split('\\').Length - 1];
                    return "Archivos/" + smm.idBaseDatos + "/" + idEmpresa + "/" + idSucursal + "/DiarioCobrador/" + idDiario + "/" + lastPart;
                }
                else
                {
                    return "";
                }
            }


            return "";


        }


        /// <summary>
        /// Stores the upload as the record's only attachment: it checks the name, creates each
        /// missing folder level, deletes any earlier record folder with its contents, and then
        /// writes the file.
        /// </summary>
        public void AgregarArchivoDiarioCobrador(int idDiario, int idSucursal, int idEmpresa, VelleLio.Infraestructure.Core.PostedFile docAdjuntar)
        {
            string Ruta = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + smm.idBaseDatos + "\\" + idEmpresa;
            string RutaSuc = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + smm.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal;
            string RutaDiario = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + smm.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal + "\\DiarioCobrador";

            string RutaDiarioId = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + smm.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal + "\\DiarioCobrador\\" + idDiario;

            // The name is cut to its last segment and resolved inside the record folder. It is
            // rejected when it is empty, when the resolved path falls outside that folder, or when
            // it resolves to the folder itself.
            string nombreArchivo = Path.GetFileName(docAdjuntar.FileName);
            string carpetaDiario = Path.GetFullPath(RutaDiarioId + "\\");
            string rutaArchivo = String.IsNullOrEmpty(nombreArchivo) ? "" : Path.GetFullPath(Path.Combine(carpetaDiario, nombreArchivo));
            if (String.IsNullOrEmpty(nombreArchivo) || !rutaArchivo.StartsWith(carpetaDiario, StringComparison.OrdinalIgnoreCase) || rutaArchivo.Length == carpetaDiario.Length)
            {
                throw new ArgumentException("Nombre de archivo no válido.");
            }

            if (!System.IO.Directory.Exists(Ruta))
            {
                System.IO.Directory.CreateDirectory(Ruta);
            }
            if (!System.IO.Directory.Exists(RutaSuc))
            {
                System.IO.Directory.CreateDirectory(RutaSuc);
            }
            if (!System.IO.Directory.Exists(RutaDiario))
            {
                System.IO.Directory.CreateDirectory(RutaDiario);
            }
            // Recreating the record folder discards earlier attachments, so the first file that
            // ObtenerRutaDocumento finds is the latest upload.
            if (System.IO.Directory.Exists(RutaDiarioId))
            {
                System.IO.Directory.Delete(RutaDiarioId, true);
            }

            System.IO.Directory.CreateDirectory(RutaDiarioId);

            docAdjuntar.SaveAs(rutaArchivo);

   
        }



        /// <summary>
        /// Finds the record for one company, branch, collector and day. fecha is bound as a
        /// parameter and compared with the date formatted by convert style 112, so it must be given
        /// as eight digits: year, month, day.
        /// </summary>
        public DiarioCobrador BuscarDiarioCobrador(int idEmpresa, int idSucursal, string fecha, int idCobrador)
        {
            return (DiarioCobrador)_DAO.FindObjectByQuery("from DiarioCobrador d where d.Empresa.Id = " + idEmpresa + " and d.Sucursal.Id = " + idSucursal +  " and convert(varchar, d.Fecha, 112) = :fecha and d.Cobrador.Id = "+ idCobrador, new string[] { "fecha" }, new object[] { fecha });
        }


       
    }
}
