using System;
using System.Collections.Generic;
using System.Linq;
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
    /// The loans of the treasury (CapturaPagoPrestamos and the company's snapshot, FotografiaEmpresa): the loans with a
    /// balance, one loan with its schedule, its payments saved, the balances due by date and the print of a loan.
    /// </summary>
    public partial class TesoreriaController
    {
        IServiciosPrestamo ServiciosPrestamos
        {
            get { return (IServiciosPrestamo)ContextRegistry.GetContext().GetObject("ServiciosPrestamo"); }
        }

        /// <summary>The loans whose schedule still owes a balance, as key and name for the screen's combo (plain JSON in message).</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarPrestamosConSaldo(int idEmpresa, int idSucursal)
        {
            var lista = ServiciosPrestamos.BuscarPrestamosConSaldo(idEmpresa, idSucursal)
                .Select(p => new ConsultaGenerica { Id = p.Id, Clave = p.Clave.ToString(), Nombre = p.Nombre }).ToList();
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(lista, "").Replace("'", "\\'") + "'}");
        }

        /// <summary>The loan with its payment schedule (Base64 JSON in message).</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarPrestamosPorId(int id)
        {
            Prestamo prestamo = ServiciosPrestamos.FindById(id);
            if (prestamo == null)
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, "El préstamo no existe.", ""));
            return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(prestamo, "")) + "'}");
        }

        /// <summary>Saves the loan as the screen sends it back, with the payments and balances of its schedule.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarPagosPrestamo(string prestamo)
        {
            try
            {
                ServiciosPrestamos.Update((Prestamo)JsonManager.ConvertJsonToObject(typeof(Prestamo), prestamo));
                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Flush();
                return new JsonDataResult("{success:true}");
            }
            catch (Exception e)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, e.Message, ""));
            }
        }

        /// <summary>
        /// The loans with their balance, those due within numPlazo periods of plazo when one is given (plain JSON in
        /// message); the company and branch come as the screen's filter text, and an empty one means all.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPrestamoConSaldoPorFecha(string idEmpresa, string idSucursal, int numPlazo = 0, int plazo = 0)
        {
            int empresa, sucursal;
            int.TryParse(idEmpresa, out empresa);
            int.TryParse(idSucursal, out sucursal);
            var lista = ServiciosPrestamos.BuscarPrestamosConSaldoPorFecha(empresa, sucursal, numPlazo, plazo);
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(lista, "").Replace("'", "\\'") + "'}");
        }

        /// <summary>Leaves the print of the loan's schedule for Reportes/Visualizador.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosPrestamoFotografiaSL(string id)
        {
            ServiciosPrestamos.ImprimirPrestamoFotografia(int.Parse(id));
            return new JsonDataResult("{success:true}");
        }
    }
}
