/*
 * Writes audit log (Bitacora) entries when entities are updated or removed. Save and SaveOrUpdate
 * return the entity without logging anything. Update and MakeTransient take the connection string,
 * names and ids from SessionManager. They replace the company and branch ids with the entity's
 * Empresa and Sucursal values, which they read through reflection, and build a description from
 * the type name and its Clave, Serie or Folio. The result goes through GrabarBitacora to
 * BaseDatosDAO. Both methods do nothing when AssemblyDescription is null or is
 * "KioskoSuperNOMINA", and neither method stores the entity itself.
 */
using System;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using System.Web;
using System.Data;
using NHibernate.Criterion;

namespace VelleLio.Infraestructure.Data
{
    public class BitacoraDAO<T, Id> : VelleLio.Infraestructure.Core.DataInterfaces.IBitacoraDAO
    {
        /// <summary>
        /// Created once for each DAO instance. Update and MakeTransient read all of their context
        /// from it at the time of each call.
        /// </summary>
        SessionManager sm = new SessionManager();

        #region IOperacionesDAO<T,Id> Members

        /// <summary>
        /// Logs a change and returns the same entity it was given.
        /// </summary>
        public virtual T Update(T entity)
        {
            if (sm.AssemblyDescription != null)
            {
                if (sm.AssemblyDescription.ToString() != "KioskoSuperNOMINA")
                {
                    string csDescripcion = "";
                    string csEntidad = "";
                    int iEmpresaId, iSucursalId, iUsuarioId;
                    // Each session value is converted with ToString and the ids with int.Parse. A
                    // null session value throws NullReferenceException, and a non-numeric id
                    // throws FormatException, before anything is logged.
                    string cadenaConexion = sm.cadenaConexion.ToString(), nombreEmpresa = sm.nombreEmpresa.ToString(), nombreSucursal = sm.nombreSucursal.ToString(), nombreUsuario = sm.nombreUsuario.ToString();
                    iUsuarioId = int.Parse(sm.idUsuario.ToString());
                    iEmpresaId = int.Parse(sm.idEmpresa.ToString());
                    iSucursalId = int.Parse(sm.idSucursal.ToString());

                    // The session company id stays unless the entity has a non-null Empresa. If
                    // that value has an Id property, the Id is parsed. Otherwise the value itself
                    // is parsed, so an Empresa equal to the int 5 gives "5" and then 5.
                    if (entity.GetType().GetProperty("Empresa") != null)
                    {
                        if (entity.GetType().GetProperty("Empresa").GetValue(entity, null) != null)
                        {
                            if (entity.GetType().GetProperty("Empresa").GetValue(entity, null).GetType().GetProperty("Id") != null)
                            {
                                iEmpresaId = int.Parse(entity.GetType().GetProperty("Empresa").GetValue(entity, null).GetType().GetProperty("Id").GetValue(entity.GetType().GetProperty("Empresa").GetValue(entity, null), null).ToString());
                            }
                            else
                            {
                                iEmpresaId = int.Parse(entity.GetType().GetProperty("Empresa").GetValue(entity, null).ToString());
                            }
                        }
                        // The name is looked up only when the session name is empty and the entity
                        // has an Empresa property. If Empresa is null, the lookup uses the session
                        // id.
                        if (string.IsNullOrEmpty(nombreEmpresa))
                        {
                            nombreEmpresa = (new BaseDatosDAO()).ObtenerNombreEmpresa(cadenaConexion, iEmpresaId);
                        }
                    }

                    if (entity.GetType().GetProperty("Sucursal") != null)
                    {
                        if (entity.GetType().GetProperty("Sucursal").GetValue(entity, null) != null)
                        {
                            if (entity.GetType().GetProperty("Sucursal").GetValue(entity, null).GetType().GetProperty("Id") != null)
                            {
                                iSucursalId = int.Parse(entity.GetType().GetProperty("Sucursal").GetValue(entity, null).GetType().GetProperty("Id").GetValue(entity.GetType().GetProperty("Sucursal").GetValue(entity, null), null).ToString());
                            }
                            else
                            {
                                iSucursalId = int.Parse(entity.GetType().GetProperty("Sucursal").GetValue(entity, null).ToString());
                            }
                        }
                        if (string.IsNullOrEmpty(nombreSucursal))
                        {
                            nombreSucursal = (new BaseDatosDAO()).ObtenerNombreSucursal(cadenaConexion, iSucursalId);
                        }
                    }

                    // This is a substring test, so any type name that contains SerieFolioDocumento
                    // takes this branch. Such a type must have a Serie property, or GetProperty
                    // returns null and the call throws.
                    if ((entity.GetType().Name).IndexOf("SerieFolioDocumento") != -1)
                    {
                        if (entity.GetType().GetProperty("Serie").GetValue(entity, null) == null)
                        {
                            csDescripcion = "Cambio: " + entity.GetType().Name + " Serie:";
                        }
                        else
                        {
                            csDescripcion = "Cambio: " + entity.GetType().Name + " Serie: " + entity.GetType().GetProperty("Serie").GetValue(entity, null).ToString();
                        }
                    }
                    else
                    {
                        // For example, a type Producto with Clave 17 gives "Cambio: Producto
                        // Clave: 17". With no Clave, or a null one, only the type name follows
                        // "Cambio: ".
                        if (entity.GetType().GetProperty("Clave") != null)
                        {
                            if (entity.GetType().GetProperty("Clave").GetValue(entity, null) != null)
                            {
                                csDescripcion = "Cambio: " + entity.GetType().Name + " Clave: " + entity.GetType().GetProperty("Clave").GetValue(entity, null).ToString();
                            }
                            else
                            {
                                csDescripcion = "Cambio: " + entity.GetType().Name;
                            }
                        }
                        else
                        {
                            csDescripcion = "Cambio: " + entity.GetType().Name;
                        }
                    }
                    csEntidad = entity.GetType().Name;

                    // Updates to Venta are not logged, but the entity is still returned.
                    if (csEntidad != "Venta")
                    {
                        Bitacora b = new Bitacora(iEmpresaId, nombreEmpresa, iSucursalId, nombreSucursal, iUsuarioId, nombreUsuario, csEntidad, EnumTipoMovimiento.Cambio, csDescripcion);
                        GrabarBitacora(b, cadenaConexion);
                    }
                }
            }
            return entity;
        }

        /// <summary>
        /// Returns the entity unchanged and writes no log, so creations are not recorded by this
        /// class.
        /// </summary>
        public virtual T SaveOrUpdate(T entity)
        {
            return entity;
        }

        public virtual T Save(T entity)
        {
            return entity;
        }

        /// <summary>
        /// Logs a removal. Unlike Update, it re-reads the company and branch names from the
        /// database whenever the entity has those properties, whatever the session already holds.
        /// </summary>
        public virtual void MakeTransient(T entity)
        {
            if (sm.AssemblyDescription != null)
            {
                if (sm.AssemblyDescription.ToString() != "KioskoSuperNOMINA")
                {
                    string csDescripcion = "";
                    string csEntidad = "";
                    int iEmpresaId, iSucursalId, iUsuarioId;

                    string cadenaConexion = sm.cadenaConexion.ToString(), nombreEmpresa = sm.nombreEmpresa.ToString(), nombreSucursal = sm.nombreSucursal.ToString(), nombreUsuario = sm.nombreUsuario.ToString();
                    iUsuarioId = int.Parse(sm.idUsuario.ToString());
                    iEmpresaId = int.Parse(sm.idEmpresa.ToString());
                    iSucursalId = int.Parse(sm.idSucursal.ToString());

                    if (entity.GetType().GetProperty("Empresa") != null)
                    {
                        if (entity.GetType().GetProperty("Empresa").GetValue(entity, null) != null)
                        {
                            if (entity.GetType().GetProperty("Empresa").GetValue(entity, null).GetType().GetProperty("Id") != null)
                            {
                                iEmpresaId = int.Parse(entity.GetType().GetProperty("Empresa").GetValue(entity, null).GetType().GetProperty("Id").GetValue(entity.GetType().GetProperty("Empresa").GetValue(entity, null), null).ToString());
                            }
                            else
                            {
                                iEmpresaId = int.Parse(entity.GetType().GetProperty("Empresa").GetValue(entity, null).ToString());
                            }
                        }
                        nombreEmpresa = (new BaseDatosDAO()).ObtenerNombreEmpresa(cadenaConexion, iEmpresaId);
                    }

                    if (entity.GetType().GetProperty("Sucursal") != null)
                    {
                        if (entity.GetType().GetProperty("Sucursal").GetValue(entity, null) != null)
                        {
                            if (entity.GetType().GetProperty("Sucursal").GetValue(entity, null).GetType().GetProperty("Id") != null)
                            {
                                iSucursalId = int.Parse(entity.GetType().GetProperty("Sucursal").GetValue(entity, null).GetType().GetProperty("Id").GetValue(entity.GetType().GetProperty("Sucursal").GetValue(entity, null), null).ToString());
                            }
                            else
                            {
                                iSucursalId = int.Parse(entity.GetType().GetProperty("Sucursal").GetValue(entity, null).ToString());
                            }
                        }
                        nombreSucursal = (new BaseDatosDAO()).ObtenerNombreSucursal(cadenaConexion, iSucursalId);
                    }

                    // CajaChica is read through dynamic, so its Fecha must support
                    // ToString("dd/MM/yyyy").
                    if (entity.GetType().Name == "CajaChica")
                    {
                        csDescripcion = "Baja Caja Chica del día: " + ((dynamic)entity).Fecha.ToString("dd/MM/yyyy");
                    }
                    else if (entity.GetType().Name == "Venta")
                    {
                        // Serie, or "" when it is null, is joined directly to Folio. For example,
                        // Serie "A" and Folio 120 give "Baja: Factura No. A120". A null Folio
                        // throws.
                        csDescripcion = "Baja: Factura No. " + (entity.GetType().GetProperty("Serie").GetValue(entity, null) != null ? entity.GetType().GetProperty("Serie").GetValue(entity, null).ToString() : "") + entity.GetType().GetProperty("Folio").GetValue(entity, null).ToString();
                    }
                    else
                    {
                        csDescripcion = "Baja: " + entity.GetType().Name;
                    }
                    csEntidad = entity.GetType().Name;

                    // Unlike Update, this logs removals of Venta too.
                    Bitacora b = new Bitacora(iEmpresaId, nombreEmpresa, iSucursalId, nombreSucursal, iUsuarioId, nombreUsuario, csEntidad, EnumTipoMovimiento.Baja, csDescripcion);
                    GrabarBitacora(b, cadenaConexion);
                }
            }
        }

        /// <summary>
        /// usarTransaccion defaults to true and is passed on to BaseDatosDAO. Both logging paths in
        /// this class use that default.
        /// </summary>
        public void GrabarBitacora(VelleLio.Infraestructure.Core.Bitacora b, string cadenaConexion, bool usarTransaccion = true)
        {
            (new BaseDatosDAO()).GrabarBitacora(cadenaConexion, b, usarTransaccion);
        }

        #endregion
    }
}
