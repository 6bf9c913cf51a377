using System;
using System.Data.SqlClient;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// One-time passwords that authorise saving again a sales document (company, branch, document type, series and
    /// folio): a user generates one with his own password, the save uses it up. As
    /// ServiciosAutorizacionTipoComprobanteCompra does for the purchase document types.
    /// </summary>
    public class ServiciosAutorizacionComprobante : ServiciosBarraBotones<AutorizacionComprobante, Int32>, IServiciosAutorizacionComprobante
    {
        private readonly IAutorizacionComprobanteDAO _DAO;
        private SessionManager sm = new SessionManager();

        public ServiciosAutorizacionComprobante(IAutorizacionComprobanteDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        private AutorizacionComprobante Pendiente(Int32 idEmp, Int32 idSuc, Int32 idTipoComp, string serie, Int64 folio)
        {
            return _DAO.FindByProperties(new[] { "IdEmpresa", "IdSucursal", "IdDocumento", "Serie", "Folio", "Utilizado" },
                idEmp, idSuc, idTipoComp, serie ?? string.Empty, folio, false);
        }

        /// <summary>
        /// Uses up the document's pending authorisation whose password is token; throws when there is none.
        /// </summary>
        public void ValidarAutorizacion(Int32 idEmp, Int32 idSuc, Int32 idTipoComp, string serie, Int64 folio, string token)
        {
            AutorizacionComprobante autorizacion = Pendiente(idEmp, idSuc, idTipoComp, serie, folio);
            if (autorizacion == null || autorizacion.Contrasena != token)
            {
                throw new VelleLio.CFD.CFDException("La contraseña capturada no es válida, verifique.", 0, "");
            }
            autorizacion.Utilizado = true;
            Update(autorizacion);
        }

        /// <summary>
        /// Checks the session user's password and replaces the document's pending authorisation by one with token.
        /// </summary>
        public void GenerarAutorizacion(Int32 idEmp, Int32 idSuc, Int32 idTipoComp, string serie, Int64 folio, string token, string contrasenaActual)
        {
            var sdb = (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            object contrasenaCorrecta = sdb.ExecuteScalar(tran, "select contrasena from tblusuarios with(nolock) where id = " + int.Parse(sm.idUsuario));
            if (contrasenaCorrecta == null || contrasenaCorrecta.ToString() != contrasenaActual)
            {
                throw new Exception("La contraseña del usuario es incorrecta, verifique.");
            }

            AutorizacionComprobante anterior = Pendiente(idEmp, idSuc, idTipoComp, serie, folio);
            if (anterior != null)
            {
                Delete(anterior);
            }

            Save(new AutorizacionComprobante
            {
                IdEmpresa = idEmp,
                IdSucursal = idSuc,
                IdDocumento = idTipoComp,
                Serie = serie ?? string.Empty,
                Folio = folio,
                Utilizado = false,
                IdUsuarioGenera = int.Parse(sm.idUsuario),
                FechaGenera = DateTime.Now,
                Contrasena = token
            });
        }
    }
}
