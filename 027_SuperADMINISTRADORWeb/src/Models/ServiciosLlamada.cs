/*
 * Persists call records (Llamada) through an ILlamadaDAO and reads call lists back as lightweight
 * objects. Before a save or update, SaveSL and UpdateSL stamp audit data and log an activity entry
 * per invited user and for the session user, through services resolved by name from the Spring
 * context. They also append the selected phone and email to the linked client, prospect or
 * supplier rows, and only then call the DAO. The raw SQL runs on the transaction NHibernateHelper
 * returns for the session database. The SessionManager field supplies that database name, the
 * acting user id and the connection string. Other methods turn DataTables into Llamada or
 * NotificacionPantalla lists, list the .rpx report templates in a folder and render a PDF of
 * selected calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using System.Data;
using System.IO;

namespace SuperADMINISTRADOR.Web.Models
{
     public class ServiciosLlamada : ServiciosBarraBotones<Llamada, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLlamada
    {
         /// <summary>
         /// Same DAO instance handed to the base class; kept here for the call-specific operations
         /// used below, such as EliminarInvitadosLLamada and FindObjectByQuery.
         /// </summary>
         private readonly ILlamadaDAO _DAO;
         /// <summary>
         /// Every method reads currentDataBase, idUsuario or cadenaConexion from this object;
         /// idUsuario goes through Int32.Parse, so a non-numeric value throws FormatException
         /// before anything is saved.
         /// </summary>
         SessionManager sm = new SessionManager();         

         public ServiciosLlamada(ILlamadaDAO dao)
             : base(dao)
         {
             _DAO = dao;
         }

         /// <summary>
         /// Plain save: no audit stamp, no activity entries and no contact sync, unlike SaveSL.
         /// </summary>
         public Llamada Save(Llamada entity)
         {
             return _DAO.Save(entity);
         }

         /// <summary>
         /// Order of work: audit date, related name lookup, one activity per invitee user plus the
         /// session user, opportunity stage order, contact phone/email sync, and finally the DAO
         /// save, which returns the persisted entity.
         /// </summary>
         public Llamada SaveSL(Llamada entity)
         {
             //Guardar Actividad para los Usuarios
             var contexto = ContextRegistry.GetContext();
             // Both services are looked up by name on each call; the `as` casts give null if the
             // registered object doesn't implement the interface, and the first use then throws
             // NullReferenceException.
             var serviciosActividad = contexto.GetObject("ServiciosActividadCRMUsuario") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosActividadCRMUsuario;
             var serviciosBase = contexto.GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;

             // A missing FechasyComentarios is created so the Alta and CodigoPersona assignments
             // below have a target.
             if (entity.FechasyComentarios == null)
             {
                 entity.FechasyComentarios = new InformacionGenerica();
             }
             // DateTime.Today stores only the date, with time 00:00.
             entity.FechasyComentarios.Alta = DateTime.Today;


             // nombre stays empty when RelacionadaA.Id is outside 1–5; it is passed to every
             // activity entry below.
             string nombre = "";
             // Each case dereferences the matching property, so Id 1 with Cliente null, for
             // example, throws NullReferenceException.
             switch (entity.RelacionadaA.Id)
             { 
                 case 1:
                     // isnull turns a null nombre column into an empty string, so the scalar
                     // result converts to "" instead of failing on a null name value.
                     nombre = serviciosBase.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), " select isnull(nombre,'') from tblClientes with(nolock) where id = " + entity.Cliente.Id).ToString();
                     break;
                 case 2:
                     nombre = serviciosBase.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), " select isnull(nombre,'') from tblProspectos with(nolock) where id = " + entity.Prospecto.Id).ToString();
                     break;
                 case 3:
                     nombre = serviciosBase.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), " select isnull(nombre,'') from tblOportunidades with(nolock) where id = " + entity.Oportunidad.Id).ToString();
                     break;
                 case 4:
                     // Case 4 uses the free-text OtroNombre from the entity without a database
                     // lookup.
                     nombre = entity.OtroNombre;
                     break;
                 case 5:
                     nombre = serviciosBase.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), " select isnull(nombre,'') from tblProveedores with(nolock) where id = " + entity.Proveedor.Id).ToString();
                     break;
             }

             IList<int> usuariosGuardados = new List<int>();
             if (entity.Invitados != null)
             {
                 foreach (LlamadaInvitado invitado in entity.Invitados)
                 {
                     // Invitees without a Usuario are skipped entirely: they get no back-reference
                     // and no activity entry.
                     if (invitado.Usuario != null)
                     {
                         // Links the invitee to this call before the final DAO save.
                         invitado.Llamada = entity;
                         usuariosGuardados.Add(invitado.Usuario.Id);
                         // The activity date here is the call's FechaHoraInicio; UpdateSL uses the
                         // Cambio date instead. The constant 2 is passed as shown, unchanged.
                         serviciosActividad.GuardarActividadPorUsuario(entity.Empresa.Id, entity.Sucursal.Id, entity.FechaHoraInicio,
                                                           entity.Observaciones, entity.RelacionadaA.Id, invitado.Usuario.Id, 2,nombre);
                     }
                 }
             }

             if (entity.Oportunidad != null)
             {
                 // Only a zero OrdenOportunidad is filled, so an order already set by the caller
                 // is kept.
                 if (entity.OrdenOportunidad == 0)
                 {
                     // Reads the Orden of the opportunity's current Etapa; the (int) cast throws
                     // if the query returns null.
                     entity.OrdenOportunidad = (int)_DAO.FindObjectByQuery("select o.Etapa.Orden from Oportunidad o where o.Id=" + entity.Oportunidad.Id, new string[0], new object[0]);
                 }
             }


             // The audit person is always the session user, whoever created the invitee list.
             entity.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = Int32.Parse(sm.idUsuario) };
             // Example: invitee users 7 and 9; session user 9 gives activities for 7 and 9 only,
             // while session user 4 gives activities for 7, 9 and 4.
             if (!usuariosGuardados.Contains(Int32.Parse(sm.idUsuario)))
             {
                 serviciosActividad.GuardarActividadPorUsuario(entity.Empresa.Id, entity.Sucursal.Id, entity.FechaHoraInicio,
                                                           entity.Observaciones, entity.RelacionadaA.Id, Int32.Parse(sm.idUsuario), 2, nombre);
             }


             // agregar telefonosCRM y correosCRM

             System.Data.SqlClient.SqlTransaction oTrans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
             // Declared unassigned and filled separately inside each branch that needs them.
             DataTable dtDatos;
             string correosCRM;
             string telefonosCRM;
             string geneTelefono;
             DataTable dtActualizado;
             string telefonosCRMnue;
             string correosCRMnue;

             // Si es cliente
             if (entity.Cliente != null)
             {
                 // obtenemos datos actuales
                 dtDatos = serviciosBase.ObtenerDataTable(oTrans, "select isnull(correosCRM,''), isnull(telefonosCRM,''), isnull(dir.geneTelefono,'') from tblClientes cli left join tblDirecciones dir on dir.id = cli.idDireccion where cli.id = " + entity.Cliente.Id);

                 if (dtDatos != null)
                 {
                     if (dtDatos.Rows.Count > 0)
                     {
                         // Column positions follow the select list: 0 emails, 1 phones, 2 address
                         // phone.
                         correosCRM = dtDatos.Rows[0][0].ToString();
                         telefonosCRM = dtDatos.Rows[0][1].ToString();
                         geneTelefono = dtDatos.Rows[0][2].ToString();
                         // comprobamos si el telefono no existe en los dos campos
                         if (!string.IsNullOrEmpty(entity.TelefonoSeleccionado))
                         {
                             // Presence is a substring test, not a match against list items: with
                             // telefonosCRM "5551234,777" and selection "555", IndexOf finds it
                             // and nothing is appended.
                             if (telefonosCRM.IndexOf(entity.TelefonoSeleccionado) == -1)
                             {
                                 // Appends "," plus the value even to an empty column: null
                                 // becomes "" + "," + "555" = ",555". Single quotes are doubled so
                                 // the value stays inside the SQL literal.
                                 serviciosBase.ExecuteNonQuery("update  tblClientes  set telefonosCRM  = isnull(telefonosCRM,'') + ',' + '" + entity.TelefonoSeleccionado.Replace("'", "''") + "' where id = " + entity.Cliente.Id, oTrans);
                             }
                             // The address phone is checked separately from telefonosCRM, so the
                             // value can be appended to one column and not the other.
                             if (geneTelefono.IndexOf(entity.TelefonoSeleccionado) == -1)
                             {
                                 // Updates the address through an inner join; a client with no
                                 // address row matches nothing, so no row changes.
                                 serviciosBase.ExecuteNonQuery("update dir set dir.geneTelefono = isnull(dir.geneTelefono,'') + ',' + '" + entity.TelefonoSeleccionado.Replace("'", "''") + "' from tblDirecciones dir inner join tblClientes cli on cli.idDireccion = dir.id where cli.id = " + entity.Cliente.Id, oTrans);
                             }
                         }
                         if (!string.IsNullOrEmpty(entity.CorreoSeleccionado))
                         {
                             if (correosCRM.IndexOf(entity.CorreoSeleccionado) == -1)
                             {
                                 serviciosBase.ExecuteNonQuery("update  tblClientes  set correosCRM  = isnull(correosCRM,'') + ',' + '" + entity.CorreoSeleccionado.Replace("'", "''") + "' where id = " + entity.Cliente.Id, oTrans);
                             }
                         }
                     }
                 }

                 // actualizamos los datos en la clase las propiedades en la entidad
                 dtActualizado = serviciosBase.ObtenerDataTable(oTrans, "select isnull(correosCRM,''), isnull(telefonosCRM,'') from tblClientes where id = " + entity.Cliente.Id);
                 telefonosCRMnue = dtActualizado.Rows[0][1].ToString();
                 correosCRMnue = dtActualizado.Rows[0][0].ToString();

                 // Only the phone and email lists are copied back to the in-memory client;
                 // geneTelefono is not.
                 entity.Cliente.TelefonosCRM = telefonosCRMnue;
                 entity.Cliente.CorreosCRM = correosCRMnue;
             }

             // si es prospecto
             if (entity.Prospecto != null)
             {
                 // Prospects keep a single phone column and a single email column, and have no
                 // address phone to sync.
                 dtDatos = serviciosBase.ObtenerDataTable(oTrans, "select isnull(correoElectronico,''), isnull(telefono,'') from tblProspectos where id = " + entity.Prospecto.Id);

                 if (dtDatos != null)
                 {
                     if (dtDatos.Rows.Count > 0)
                     {
                         // Column 1 is the phone and column 0 the email, matching the select
                         // order.
                         telefonosCRM = dtDatos.Rows[0][1].ToString();
                         correosCRM = dtDatos.Rows[0][0].ToString();
                         // comprobamos si el telefono no existe en los dos campos
                         if (!string.IsNullOrEmpty(entity.TelefonoSeleccionado))
                         {
                             if (telefonosCRM.IndexOf(entity.TelefonoSeleccionado) == -1)
                             {
                                 // The same leading-comma append as for clients, written into the
                                 // prospect's telefono column.
                                 serviciosBase.ExecuteNonQuery("update  tblProspectos  set telefono  = isnull(telefono,'') + ',' + '" + entity.TelefonoSeleccionado.Replace("'", "''") + "' where id = " + entity.Prospecto.Id, oTrans);
                             }
                         }
                         if (!string.IsNullOrEmpty(entity.CorreoSeleccionado))
                         {
                             if (correosCRM.IndexOf(entity.CorreoSeleccionado) == -1)
                             {
                                 serviciosBase.ExecuteNonQuery("update  tblProspectos  set correoElectronico  = isnull(correoElectronico,'') + ',' + '" + entity.CorreoSeleccionado.Replace("'", "''") + "' where id = " + entity.Prospecto.Id, oTrans);
                             }
                         }
                     }
                 }

                 // actualizamos los datos en la clase las propiedades en la entidad
                 dtActualizado = serviciosBase.ObtenerDataTable(oTrans, "select isnull(correoElectronico,''), isnull(telefono,'') from tblProspectos where id = " + entity.Prospecto.Id);
                 telefonosCRMnue = dtActualizado.Rows[0][1].ToString();
                 correosCRMnue = dtActualizado.Rows[0][0].ToString();

                 // The comma-joined lists overwrite the prospect's Telefono and CorreoElectronico
                 // properties.
                 entity.Prospecto.Telefono = telefonosCRMnue;
                 entity.Prospecto.CorreoElectronico = correosCRMnue;
             }

             // si es proveedor
             if (entity.Proveedor != null)
             {
                 // obtenemos datos actuales
                 dtDatos = serviciosBase.ObtenerDataTable(oTrans, "select isnull(correosCRM,''), isnull(telefonosCRM,''), isnull(dir.geneTelefono,'') from tblProveedores pro left join tblDirecciones dir on dir.id = pro.idDireccion where pro.id = " + entity.Proveedor.Id);

                 if (dtDatos != null)
                 {
                     if (dtDatos.Rows.Count > 0)
                     {
                         correosCRM = dtDatos.Rows[0][0].ToString();
                         telefonosCRM = dtDatos.Rows[0][1].ToString();
                         geneTelefono = dtDatos.Rows[0][2].ToString();
                         // comprobamos si el telefono no existe en los dos campos
                         if (!string.IsNullOrEmpty(entity.TelefonoSeleccionado))
                         {
                             if (telefonosCRM.IndexOf(entity.TelefonoSeleccionado) == -1)
                             {
                                 serviciosBase.ExecuteNonQuery("update  tblProveedores  set telefonosCRM  = isnull(telefonosCRM,'') + ',' + '" + entity.TelefonoSeleccionado.Replace("'", "''") + "' where id = " + entity.Proveedor.Id, oTrans);
                             }
                             if (geneTelefono.IndexOf(entity.TelefonoSeleccionado) == -1)
                             {
                                 // The alias cli here refers to tblProveedores; the join still
                                 // targets the supplier's address row.
                                 serviciosBase.ExecuteNonQuery("update dir set dir.geneTelefono = isnull(dir.geneTelefono,'') + ',' + '" + entity.TelefonoSeleccionado.Replace("'", "''") + "' from tblDirecciones dir inner join tblProveedores cli on cli.idDireccion = dir.id where cli.id = " + entity.Proveedor.Id, oTrans);
                             }
                         }
                         if (!string.IsNullOrEmpty(entity.CorreoSeleccionado))
                         {
                             if (correosCRM.IndexOf(entity.CorreoSeleccionado) == -1)
                             {
                                 serviciosBase.ExecuteNonQuery("update  tblProveedores  set correosCRM  = isnull(correosCRM,'') + ',' + '" + entity.CorreoSeleccionado.Replace("'", "''") + "' where id = " + entity.Proveedor.Id, oTrans);
                             }
                         }
                     }
                 }

                 // actualizamos los datos en la clase las propiedades en la entidad
                 dtActualizado = serviciosBase.ObtenerDataTable(oTrans, "select isnull(correosCRM,''), isnull(telefonosCRM,'') from tblProveedores where id = " + entity.Proveedor.Id);
                 telefonosCRMnue = dtActualizado.Rows[0][1].ToString();
                 correosCRMnue = dtActualizado.Rows[0][0].ToString();

                 // The supplier entity receives the re-read lists, as the client does.
                 entity.Proveedor.TelefonosCRM = telefonosCRMnue;
                 entity.Proveedor.CorreosCRM = correosCRMnue;
             }

             // The DAO save runs last, after all activity entries and contact updates have been
             // issued on the session transaction.
             return _DAO.Save(entity);
         }

         public Llamada FindById(int id)
         {
             return _DAO.FindById(id);
         }

         public IList<Llamada> FindAll()
         {
             return _DAO.FindAll();
         }

         /// <summary>
         /// Plain update, without the audit, invitee and contact handling of UpdateSL.
         /// </summary>
         public Llamada Update(Llamada entity)
         {
             return _DAO.Update(entity);
         }

         /// <summary>
         /// Like SaveSL, but stamps Cambio instead of Alta, replaces the stored invitees, dates
         /// activities with the Cambio date, leaves OrdenOportunidad untouched and syncs only
         /// clients and prospects.
         /// </summary>
         public Llamada UpdateSL(Llamada entity)
         {
             //Guardar Actividad para los Usuarios
             var contexto = ContextRegistry.GetContext();
             var serviciosActividad = contexto.GetObject("ServiciosActividadCRMUsuario") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosActividadCRMUsuario;
             var serviciosBase = contexto.GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;

             if (entity.FechasyComentarios == null)
             {
                 entity.FechasyComentarios = new InformacionGenerica();
             }
             entity.FechasyComentarios.Cambio = DateTime.Today;
             entity.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = Int32.Parse(sm.idUsuario) };

             // Deletes the invitees stored for this call before the current set is attached, so
             // the update writes the submitted list instead of adding to the old one.
             _DAO.EliminarInvitadosLLamada(entity.Id);


             string nombre = "";
             // Same name lookup by RelacionadaA.Id as in SaveSL; the same null dereferences apply.
             switch (entity.RelacionadaA.Id)
             {
                 case 1:
                     nombre = serviciosBase.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), " select isnull(nombre,'') from tblClientes with(nolock) where id = " + entity.Cliente.Id).ToString();
                     break;
                 case 2:
                     nombre = serviciosBase.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), " select isnull(nombre,'') from tblProspectos with(nolock) where id = " + entity.Prospecto.Id).ToString();
                     break;
                 case 3:
                     nombre = serviciosBase.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), " select isnull(nombre,'') from tblOportunidades with(nolock) where id = " + entity.Oportunidad.Id).ToString();
                     break;
                 case 4:
                     nombre = entity.OtroNombre;
                     break;
                 case 5:
                     nombre = serviciosBase.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), " select isnull(nombre,'') from tblProveedores with(nolock) where id = " + entity.Proveedor.Id).ToString();
                     break;
             }
             

             IList<int> usuariosGuardados = new List<int>();
             if (entity.Invitados != null)
             {
                 foreach (LlamadaInvitado invitado in entity.Invitados)
                 {
                     if (invitado.Usuario != null)
                     {
                         invitado.Id = 0;
                         invitado.Llamada = entity;
                         usuariosGuardados.Add(invitado.Usuario.Id);
                         serviciosActividad.GuardarActividadPorUsuario(entity.Empresa.Id, entity.Sucursal.Id, (DateTime)entity.FechasyComentarios.Cambio,
                                                           entity.Observaciones, entity.RelacionadaA.Id, invitado.Usuario.Id, 2,nombre);
                     }
                 }
             }
             // Same rule as in SaveSL: the session user gets an entry only if not already an
             // invitee user.
             if (!usuariosGuardados.Contains(Int32.Parse(sm.idUsuario)))
             {
                 serviciosActividad.GuardarActividadPorUsuario(entity.Empresa.Id, entity.Sucursal.Id, (DateTime)entity.FechasyComentarios.Cambio,
                                                           entity.Observaciones, entity.RelacionadaA.Id, Int32.Parse(sm.idUsuario), 2,nombre);
             }

            // agregar telefonosCRM y correosCRM

             System.Data.SqlClient.SqlTransaction oTrans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
             DataTable dtDatos;
             string correosCRM;
             string telefonosCRM;
             string geneTelefono;
             DataTable dtActualizado;
             string telefonosCRMnue;
             string correosCRMnue;

             // Si es cliente
             if (entity.Cliente != null)
             {
                 // obtenemos datos actuales
                 dtDatos = serviciosBase.ObtenerDataTable(oTrans,"select isnull(correosCRM,''), isnull(telefonosCRM,''), isnull(dir.geneTelefono,'') from tblClientes cli left join tblDirecciones dir on dir.id = cli.idDireccion where cli.id = " + entity.Cliente.Id);

                 if (dtDatos != null)
                 {
                     if (dtDatos.Rows.Count > 0)
                     {
                         correosCRM = dtDatos.Rows[0][0].ToString();
                         telefonosCRM = dtDatos.Rows[0][1].ToString();
                         geneTelefono = dtDatos.Rows[0][2].ToString();
                         // comprobamos si el telefono no existe en los dos campos
                         if (!string.IsNullOrEmpty(entity.TelefonoSeleccionado))
                         {
                             if (telefonosCRM.IndexOf(entity.TelefonoSeleccionado) == -1)
                             {
                                 // Appends with a leading comma when the phone is not found as a
                                 // substring of telefonosCRM.
                                 serviciosBase.ExecuteNonQuery("update  tblClientes  set telefonosCRM  = isnull(telefonosCRM,'') + ',' + '" + entity.TelefonoSeleccionado.Replace("'", "''") + "' where id = " + entity.Cliente.Id, oTrans);
                             }
                             if (geneTelefono.IndexOf(entity.TelefonoSeleccionado) == -1)
                             {
                                 serviciosBase.ExecuteNonQuery("update dir set dir.geneTelefono = isnull(dir.geneTelefono,'') + ',' + '" + entity.TelefonoSeleccionado.Replace("'", "''") + "' from tblDirecciones dir inner join tblClientes cli on cli.idDireccion = dir.id where cli.id = " + entity.Cliente.Id, oTrans);
                             }
                         }
                         if (!string.IsNullOrEmpty(entity.CorreoSeleccionado))
                         {
                             if (correosCRM.IndexOf(entity.CorreoSeleccionado) == -1)
                             {
                                 serviciosBase.ExecuteNonQuery("update  tblClientes  set correosCRM  = isnull(correosCRM,'') + ',' + '" + entity.CorreoSeleccionado.Replace("'", "''") + "' where id = " + entity.Cliente.Id, oTrans);
                             }
                         }
                     }
                 }

                 // actualizamos los datos en la clase las propiedades en la entidad
                 dtActualizado = serviciosBase.ObtenerDataTable(oTrans, "select isnull(correosCRM,''), isnull(telefonosCRM,'') from tblClientes where id = " + entity.Cliente.Id);
                 telefonosCRMnue = dtActualizado.Rows[0][1].ToString();
                 correosCRMnue = dtActualizado.Rows[0][0].ToString();

                 entity.Cliente.TelefonosCRM = telefonosCRMnue;
                 entity.Cliente.CorreosCRM = correosCRMnue;
             }

             // si es prospecto
             if (entity.Prospecto != null)
             {
                 // First prospect pass: appends any missing phone or email and copies the stored
                 // values back to the entity.
                 dtDatos = serviciosBase.ObtenerDataTable(oTrans, "select isnull(correoElectronico,''), isnull(telefono,'') from tblProspectos where id = " + entity.Prospecto.Id);

                 if (dtDatos != null)
                 {
                     if (dtDatos.Rows.Count > 0)
                     {
                         telefonosCRM = dtDatos.Rows[0][1].ToString();
                         correosCRM = dtDatos.Rows[0][0].ToString();
                         // comprobamos si el telefono no existe en los dos campos
                         if (!string.IsNullOrEmpty(entity.TelefonoSeleccionado))
                         {
                             if (telefonosCRM.IndexOf(entity.TelefonoSeleccionado) == -1)
                             {
                                 serviciosBase.ExecuteNonQuery("update  tblProspectos  set telefono  = isnull(telefono,'') + ',' + '" + entity.TelefonoSeleccionado.Replace("'", "''") + "' where id = " + entity.Prospecto.Id, oTrans);
                             }
                         }
                         if (!string.IsNullOrEmpty(entity.CorreoSeleccionado))
                         {
                             if (correosCRM.IndexOf(entity.CorreoSeleccionado) == -1)
                             {
                                 serviciosBase.ExecuteNonQuery("update  tblProspectos  set correoElectronico  = isnull(correoElectronico,'') + ',' + '" + entity.CorreoSeleccionado.Replace("'", "''") + "' where id = " + entity.Prospecto.Id, oTrans);
                             }
                         }
                     }
                 }

                 // actualizamos los datos en la clase las propiedades en la entidad
                 dtActualizado = serviciosBase.ObtenerDataTable(oTrans, "select isnull(correoElectronico,''), isnull(telefono,'') from tblProspectos where id = " + entity.Prospecto.Id);
                 telefonosCRMnue = dtActualizado.Rows[0][1].ToString();
                 correosCRMnue = dtActualizado.Rows[0][0].ToString();

                 entity.Prospecto.Telefono = telefonosCRMnue;
                 entity.Prospecto.CorreoElectronico = correosCRMnue;
             }

             // Second prospect pass: the first pass already appended any missing value, so both
             // IndexOf checks now find it and only the re-read takes effect.
             if (entity.Prospecto != null)
             {
                 dtDatos = serviciosBase.ObtenerDataTable(oTrans, "select isnull(correoElectronico,''), isnull(telefono,'') from tblProspectos where id = " + entity.Prospecto.Id);

                 if (dtDatos != null)
                 {
                     if (dtDatos.Rows.Count > 0)
                     {
                         telefonosCRM = dtDatos.Rows[0][1].ToString();
                         correosCRM = dtDatos.Rows[0][0].ToString();
                         // comprobamos si el telefono no existe en los dos campos
                         if (!string.IsNullOrEmpty(entity.TelefonoSeleccionado))
                         {
                             if (telefonosCRM.IndexOf(entity.TelefonoSeleccionado) == -1)
                             {
                                 serviciosBase.ExecuteNonQuery("update  tblProspectos  set telefono  = isnull(telefono,'') + ',' + '" + entity.TelefonoSeleccionado.Replace("'", "''") + "' where id = " + entity.Prospecto.Id, oTrans);
                             }
                         }
                         if (!string.IsNullOrEmpty(entity.CorreoSeleccionado))
                         {
                             if (correosCRM.IndexOf(entity.CorreoSeleccionado) == -1)
                             {
                                 serviciosBase.ExecuteNonQuery("update  tblProspectos  set correoElectronico  = isnull(correoElectronico,'') + ',' + '" + entity.CorreoSeleccionado.Replace("'", "''") + "' where id = " + entity.Prospecto.Id, oTrans);
                             }
                         }
                     }
                 }

                 // actualizamos los datos en la clase las propiedades en la entidad
                 dtActualizado = serviciosBase.ObtenerDataTable(oTrans, "select isnull(correoElectronico,''), isnull(telefono,'') from tblProspectos where id = " + entity.Prospecto.Id);
                 telefonosCRMnue = dtActualizado.Rows[0][1].ToString();
                 correosCRMnue = dtActualizado.Rows[0][0].ToString();

                 entity.Prospecto.Telefono = telefonosCRMnue;
                 entity.Prospecto.CorreoElectronico = correosCRMnue;
             }

             // Update runs after the invitee delete, activities and contact updates, and returns
             // the DAO result.
             return _DAO.Update(entity);
         }

         /// <summary>
         /// Removal is delegated to the DAO's MakeTransient; no invitee or activity handling
         /// happens here.
         /// </summary>
         public void Delete(Llamada entity)
         {
             _DAO.MakeTransient(entity);
         }

         /// <summary>
         /// Returns an empty list when no session database is set; otherwise calls are built from
         /// the DataTable and sorted newest first by start time.
         /// </summary>
         public IList<Llamada> ObtenerLlamadasPorUsuarioEmpresaSucursal(int idUsuario, int idEmpresa, int idSucursal)
         {
             var contexto = Spring.Context.Support.ContextRegistry.GetContext();
             var serviciosBase = contexto.GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;

             IList<Llamada> lista = new List<Llamada>();

             // Without a database name no transaction is requested and no query runs.
             if (!string.IsNullOrEmpty(sm.currentDataBase))
             {
                 System.Data.SqlClient.SqlTransaction oTrans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                 DataTable dtLlamadas = serviciosBase.ObtenerLlamadasPorUsuarioEmpresaSucursal(idUsuario, idEmpresa, idSucursal, oTrans);
                 if (dtLlamadas != null)
                 {
                     if (dtLlamadas.Rows.Count > 0)
                     {
                         foreach (DataRow row in dtLlamadas.Rows)
                         {
                             // Columns by position: 0 id, 1 subject, 2 relation name, 3 start, 4
                             // active flag, 5 related name. Direct casts throw
                             // InvalidCastException on a DBNull in columns 0, 3 or 4.
                             lista.Add(new Llamada() { Id = (int)row[0], Asunto = row[1].ToString(), RelacionadaA = new RelacionLlamada() { Nombre = row[2].ToString() },  FechaHoraInicio = (DateTime)row[3], Activa = (bool)row[4],NombreRelacion = row[5].ToString() });                         
                         }
                     }
                 }
                 // OrderByDescending builds a new sorted list; Cast<Llamada> leaves the items
                 // unchanged since they already are Llamada.
                 lista = lista.OrderByDescending(P => P.FechaHoraInicio).Cast<Llamada>().ToList();
             }

             return lista;
         }

         /// <summary>
         /// Unlike the method above, there is no check on currentDataBase before the transaction is
         /// requested.
         /// </summary>
         public IList<Llamada> ObtenerLlamadasPorEtapaOportunidad(int idOportunidad, int orden)
         {
             var contexto = Spring.Context.Support.ContextRegistry.GetContext();
             var serviciosBase = contexto.GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;
             System.Data.SqlClient.SqlTransaction oTrans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

             IList<Llamada> lista = new List<Llamada>();

             DataTable dtLlamadas = serviciosBase.ObtenerLlamadasPorEtapaOportunidad(idOportunidad, orden, oTrans);
             if (dtLlamadas != null)
             {
                 if (dtLlamadas.Rows.Count > 0)
                 {
                     foreach (DataRow row in dtLlamadas.Rows)
                     {
                         // Column 5 fills Observaciones and column 6 becomes the Alta date in a
                         // new FechasyComentarios; a DBNull in column 6 makes the cast throw.
                         lista.Add(new Llamada() { Id = (int)row[0], Asunto = row[1].ToString(), RelacionadaA = new RelacionLlamada() { Nombre = row[2].ToString() }, FechaHoraInicio = (DateTime)row[3], Activa = (bool)row[4], Observaciones = row[5].ToString(), FechasyComentarios = new InformacionGenerica(){Alta = (DateTime)row[6]} });
                     }
                 }
             }

             return lista;
         }

         /// <summary>
         /// The work is delegated with the session connection string; the transaction fetched here
         /// is not passed on.
         /// </summary>
         public void DesactivarLlamada(int idLlamada)
         {
             var contexto = Spring.Context.Support.ContextRegistry.GetContext();
             var serviciosBase = contexto.GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;
             System.Data.SqlClient.SqlTransaction oTrans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

             serviciosBase.DesactivarLlamada(idLlamada, sm.cadenaConexion);
         }

         /// <summary>
         /// Lists the report templates in BaseDirectory\Reports\Especiales\Crm; a missing folder
         /// makes GetFiles throw DirectoryNotFoundException.
         /// </summary>
         public IList<string> ObtenerFormatoImpresion()
         {
             string selectedDir = AppDomain.CurrentDomain.BaseDirectory + (@"Reports\Especiales\Crm");
             DirectoryInfo di = new DirectoryInfo(selectedDir);
             IList<string> Reportes = new List<string>();
             foreach (FileInfo file in di.GetFiles())
             {
                 // IndexOf matches ".rpx" anywhere in the name, not only as the extension.
                 if (file.Name.IndexOf(".rpx") != -1)
                 {
                     // Drops the last four characters: "Llamada.rpx" gives "Llamada".
                     Reportes.Add(file.Name.Substring(0, file.Name.Length - 4));
                 }
             }
             return Reportes;
         }

         /// <summary>
         /// Renders the calls to a PDF with the template named by the first call configuration, and
         /// returns the file's path relative to the application folder.
         /// </summary>
         public string ImprimirLlamadas(IList<LlamadaImprimir> lista)
         {
             var contexto = ContextRegistry.GetContext();
             var serviciosCliente = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCliente)contexto.GetObject("ServiciosCliente");
             var serviciosConfig = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionLlamadas)contexto.GetObject("ServiciosConfiguracionLlamadas");

             // FirstOrDefault gives null when no configuration exists; the NombreFormato read then
             // fails inside the try and is rethrown with the message prefix.
             var config = serviciosConfig.FindAll().FirstOrDefault();

             string rutaArchivo = "";
             string rutaWeb = "";
             try
             {

                 foreach (var item in lista)
                 {
                     // When the related name equals the company, Empresa is blanked so the report
                     // gets the name only in Relacionado; the caller's items are changed in place.
                     if (item.Relacionado == item.Empresa)
                     {
                         item.Empresa = "";
                     }
                 }

                 string rutaSistema = AppDomain.CurrentDomain.BaseDirectory;

                 // The template path is built from the configured format name plus ".rpx", the
                 // same folder ObtenerFormatoImpresion lists.
                 string rutaACargar = rutaSistema + @"Reports\Especiales\Crm\" + config.NombreFormato + ".rpx";


                 // Tick count used as a file-name suffix, so separate requests write separate
                 // PDFs.
                 var nombre = DateTime.Now.Ticks.ToString();

                 // Absolute path for writing, under CFD\Temp in the application folder.
                 rutaArchivo = string.Format("{0}CFD\\Temp\\Llamadas{1}.pdf", rutaSistema, nombre);
                 // Same file as a relative path; this is what the method returns.
                 rutaWeb = string.Format("CFD\\Temp\\Llamadas{0}.pdf", nombre);


                 // Removes a leftover file of the same name before the report is written.
                 if (File.Exists(rutaArchivo))
                 {
                     File.Delete(rutaArchivo);
                 }

                 new VelleLio.Base.Utils.ReporteadorOT().CargarReporte(rutaACargar, lista, rutaArchivo, "");
             }
             catch (Exception error)
             {
                 // Any failure in the block becomes a plain Exception carrying only the original
                 // message after the prefix.
                 throw new Exception("No se puede imprimir las llamadas: " + error.Message);
             }

             return rutaWeb;
         }

         /// <summary>
         /// Uses the connection string passed in instead of the session's, and returns an empty
         /// list when the query gives null.
         /// </summary>
         public IList<NotificacionPantalla> ObtenerLlamadasRecordarPantalla(int idUsuario, string cadenaConexion)
         {             
             var contexto = Spring.Context.Support.ContextRegistry.GetContext();
             var serviciosBase = contexto.GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;
             IList<NotificacionPantalla> lista = new List<NotificacionPantalla>();

             DataTable dtLlamadas = serviciosBase.ObtenerLlamadasRecordarPantalla(cadenaConexion, idUsuario);
             if (dtLlamadas != null)
             {
                 // An empty table simply yields an empty list, so no row-count check is needed.
                 foreach (DataRow row in dtLlamadas.Rows)
                 {
                     // Columns by position: 0 id, 1 user id, 2 start, 3 subject, 4 observations, 5
                     // place, 6 company name; DBNull in columns 0–2 makes the casts throw.
                     lista.Add(new NotificacionPantalla() { Id = (int)row[0], IdUsuario = (int)row[1], Inicio = (DateTime)row[2], Asunto = row[3].ToString(),Observaciones = row[4].ToString(),Lugar = row[5].ToString(),NombreEmpresa = row[6].ToString()});
                 }
             }
             return lista;
         }


    }
}
