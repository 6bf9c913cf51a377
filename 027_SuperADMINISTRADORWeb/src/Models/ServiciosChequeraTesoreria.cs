using System.Collections.Generic;
using System.Configuration;
using System.IO;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Handlers;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The treasury's cheque books: the last folio each one issued and the print formats of the cheques.
    /// </summary>
    public class ServiciosChequeraTesoreria : ServiciosBarraBotones<ChequeraTesoreria, int>, IServiciosChequeraTesoreria
    {
        private readonly IChequeraTesoreriaDAO _DAO;

        public ServiciosChequeraTesoreria(IChequeraTesoreriaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// The last folio the cheque book (its id, chosen on the cheque screen) issued; 0 when it is not found.
        /// </summary>
        public long ObtenerUltimoFolio(int empresa, int sucursal, int tipoPago, int chequera)
        {
            ChequeraTesoreria entidad = _DAO.FindById(chequera);
            return entidad == null ? 0 : entidad.UltimoFolio;
        }

        /// <summary>
        /// Records the folio of the cheque just issued as the cheque book's last one.
        /// </summary>
        public void actualizarultimoFolioChequera(int idChequera, long folio)
        {
            ChequeraTesoreria entidad = _DAO.FindById(idChequera);
            if (entidad != null)
            {
                entidad.UltimoFolio = folio;
                _DAO.Update(entidad);
            }
        }

        /// <summary>
        /// The cheque formats: the report layouts (.rpx) of the treasury folder, without their extension.
        /// </summary>
        public IList<string> ObtenerFormatoImpresion()
        {
            PathSettings settings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            IList<string> formatos = new List<string>();
            foreach (FileInfo file in new DirectoryInfo(settings.SystemUrl + settings.RutaTesoreria).GetFiles())
            {
                if (file.Name.IndexOf(".rpx") != -1)
                {
                    formatos.Add(file.Name.Substring(0, file.Name.Length - 4));
                }
            }
            return formatos;
        }
    }
}
