/*
 * Stores and queries the bank movements used to confirm deposits, by account and date range.
 * GuardarConfirmacionDepositoMovimiento takes a batch of incoming movements and loads the
 * account's existing movements through ObtenerLista. It skips each incoming movement that already
 * matches one of them. For the rest it either saves the movement or, for accounts whose name marks
 * them as BBVA/Bancomer or Banamex/BMX, copies the reference onto a close existing match and
 * updates that match. Saves and updates go through SaveSL and UpdateSL, which first check company
 * access from the web session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Spring.Context;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Collections;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Objects.Factory;

namespace SuperADMINISTRADOR.Web.Models
{

    /// <summary>
    /// Service for deposit-confirmation movements. Every public operation delegates to an SL method
    /// that works on the DAO given to the constructor.
    /// </summary>
    public class ServiciosConfirmacionDepositoMovimiento : ServiciosBarraBotones<ConfirmacionDepositoMovimiento, long>, IServiciosConfirmacionDepositoMovimiento
    {
        /// <summary>
        /// Same DAO that is passed to the base class. Every query, save, update and delete in this
        /// class runs through it.
        /// </summary>
        private readonly global::SuperADMINISTRADOR.Core.DataInterfaces.IConfirmacionDepositoMovimientoDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosConfirmacionDepositoMovimiento(global::SuperADMINISTRADOR.Core.DataInterfaces.IConfirmacionDepositoMovimientoDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        /// <summary>
        /// Imports lista into account idCuenta. fechaInicio and fechaFin must be yyyyMMdd text,
        /// because ObtenerLista parses them by position. When esDia is 1, description is ignored
        /// and references are compared as numbers.
        /// </summary>
        public void GuardarConfirmacionDepositoMovimiento(int idCuenta, string fechaInicio, string fechaFin, List<ConfirmacionDepositoMovimiento> lista, int esDia)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfirmacionDepositoCuenta srv = ctx.GetObject("ServiciosConfirmacionDepositoCuenta") as IServiciosConfirmacionDepositoCuenta;
            // All accounts are loaded once per call. Each unmatched movement then looks up its own
            // account in this list by id.
            List<ConfirmacionDepositoCuenta> cuentas = srv.FindAll().ToList();

            // Passing false moves the start date back two days. This lets the Banamex rule below
            // find movements dated up to two days earlier than the range.
            List<ConfirmacionDepositoMovimiento> lstMov = ObtenerLista(idCuenta, fechaInicio, fechaFin, false);
            using (List<ConfirmacionDepositoMovimiento>.Enumerator enumerator = lista.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ConfirmacionDepositoMovimiento _mov = enumerator.Current;

                    // A movement counts as already present if it falls on the same calendar day
                    // and has the same deposit and withdrawal at two decimals. It also needs the
                    // same trimmed, case-insensitive description and the same reference. With
                    // esDia 1, any description passes, and references "00123" and "123" match
                    // because both convert to 123. lstMov is not refreshed inside the loop, so
                    // movements saved earlier in this batch are not compared against.
                    int cnt = lstMov.Where(
                                     f => Convert.ToInt32(f.Fecha.Value.ToString("yyyyMMdd")) == Convert.ToInt32(_mov.Fecha.Value.ToString("yyyyMMdd")) &&
                                     f.Deposito.ToString("0.00") == _mov.Deposito.ToString("0.00") &&
                                     f.Retiro.ToString("0.00") == _mov.Retiro.ToString("0.00") &&
                                     (f.Descripcion.ToLower().Trim() == _mov.Descripcion.ToLower().Trim() || esDia == 1) &&
                                     (f.Referencia == _mov.Referencia || (esDia == 1 && Convert.ToInt64(f.Referencia) == Convert.ToInt64(_mov.Referencia)))
                                    ).Count();
                    // Only movements with no existing match reach the bank-specific handling.
                    // Matched ones are left untouched.
                    if (cnt == 0)
                    {
                        //guardar
                        //si no existe, entonces lo guardo, ademas de que si en res hay coincidencias con descripcion autorizacion y referencia
                        //entonces actualiza en res
                        ConfirmacionDepositoCuenta cfg = cuentas.Where(f => f.Id == _mov.Cuenta.Id).ToList()[0];
                        // The bank is chosen by substrings of the account name,
                        // case-insensitively. BBVA is tested first, so a name containing both
                        // "bbva" and "bmx" takes the BBVA path.
                        bool esBBVA = cfg.Nombre.ToLower().Contains("bbva") || cfg.Nombre.ToLower().Contains("bancomer");
                        bool esBanamex = cfg.Nombre.ToLower().Contains("banamex") || cfg.Nombre.ToLower().Contains("bmx");
                        List<ConfirmacionDepositoMovimiento> lstRes = new List<ConfirmacionDepositoMovimiento>();
                        if (esBBVA)
                        {
                            // BBVA match: same day, amounts and description, where exactly one of
                            // the two references is empty. Two filled but different references do
                            // not match here, so the movement is saved as new.
                            lstRes = lstMov.Where(
                                        f => Convert.ToInt32(f.Fecha.Value.ToString("yyyyMMdd")) == Convert.ToInt32(_mov.Fecha.Value.ToString("yyyyMMdd")) &&
                                        f.Deposito.ToString("0.00") == _mov.Deposito.ToString("0.00") &&
                                        f.Retiro.ToString("0.00") == _mov.Retiro.ToString("0.00") &&
                                        f.Descripcion.ToLower().Trim() == _mov.Descripcion.ToLower().Trim() &&
                                        ((string.IsNullOrEmpty(f.Referencia) && !string.IsNullOrEmpty(_mov.Referencia)) || (!string.IsNullOrEmpty(f.Referencia) && string.IsNullOrEmpty(_mov.Referencia)))
                                        ).ToList();
                            if (lstRes.Count() == 0)
                            {
                                Save(_mov);
                            }
                            else
                            {
                                // Only the first candidate is used. It is updated only when it
                                // lacks a reference and the incoming movement has one; the reverse
                                // case changes nothing.
                                ConfirmacionDepositoMovimiento copia = lstRes[0];
                                if (string.IsNullOrEmpty(copia.Referencia) && !string.IsNullOrEmpty(_mov.Referencia))
                                {
                                    copia.Referencia = _mov.Referencia;
                                    Update(copia);
                                }
                            }
                        }
                        else if (esBanamex)
                        {
                            //descripcion siempre es autorizacion, referencia puede ser distinta, en este caso actualizar ref
                            lstRes = lstMov.Where(
                                        f =>
                                        (f.Fecha.Value - _mov.Fecha.Value).Days <= 2 &&
                                        f.Deposito.ToString("0.00") == _mov.Deposito.ToString("0.00") &&
                                        f.Retiro.ToString("0.00") == _mov.Retiro.ToString("0.00") &&
                                        (((f.Descripcion.ToLower().Trim().IndexOf("autorización: " + long.Parse(_mov.Referencia).ToString()) != -1) &&
                                        (long.Parse(f.Referencia) == long.Parse(_mov.Referencia))))
                                        ).ToList();
                            // Before saving, a numeric reference loses its leading zeros, for
                            // example "000123" becomes "123". A non-numeric reference is kept as
                            // it is.
                            long _o = -1;
                            bool b = long.TryParse(_mov.Referencia, out _o);
                            if (b)
                            {
                                _mov.Referencia = _o.ToString();
                            }

                            // The Banamex filter above accepts an existing movement dated at most
                            // two whole days after the incoming one, or any day before it. It also
                            // needs equal amounts, equal numeric references, and a description
                            // containing "autorización: " followed by that number.
                            if (lstRes.Count() == 0)
                            {
                                Save(_mov);
                            }
                            else
                            {
                                // The first Banamex candidate takes the normalised reference and
                                // is updated, even if its reference already had that value.
                                ConfirmacionDepositoMovimiento copia = lstRes[0];
                                copia.Referencia = _mov.Referencia;
                                Update(copia);
                            }
                        }
                        else
                            Save(_mov);
                    }

                }
            }
        }

        /// <summary>
        /// With esGeneral true the dates are used as given. SoloDigitos strips separators, so
        /// "2024-01-03" also works on that path.
        /// </summary>
        public List<ConfirmacionDepositoMovimiento> ObtenerLista(int idCuenta, string fechaInicio, string fechaFin, bool esGeneral = true)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfirmacionDeposito srvRes = ctx.GetObject("ServiciosConfirmacionDeposito") as IServiciosConfirmacionDeposito;
            if (!esGeneral)
            {
                // Reads the start as yyyyMMdd and subtracts two days, so "20240103" becomes
                // "20240101". This path needs digits at fixed positions and no separators.
                DateTime dtRes = new DateTime(int.Parse(fechaInicio.Substring(0, 4)), int.Parse(fechaInicio.Substring(4, 2)), int.Parse(fechaInicio.Substring(6, 2))).AddDays(-2);
                fechaInicio = dtRes.ToString("yyyMMdd");
            }
            // Style 112 turns the stored date into yyyymmdd text. Comparing it as a string against
            // the digit-only bounds gives an inclusive day range.
            string sqlRes = string.Format(
                        " from ConfirmacionDepositoMovimiento as cdm " +
                        " where cdm.Cuenta.Id={0} " +
                        " and (convert(varchar,cdm.Fecha,112) >= '{1}' "
                        + " and convert(varchar,cdm.Fecha,112) <= '{2}')",
                            idCuenta,
                            SoloDigitos(fechaInicio),
                            SoloDigitos(fechaFin));
            List<ConfirmacionDepositoMovimiento> lst = new List<ConfirmacionDepositoMovimiento>();
            lst = _DAO.FindObjectsByQuery(sqlRes, 1).Cast<ConfirmacionDepositoMovimiento>().ToList();
            foreach (var itm in lst)
            {
                if (itm.IdConfirmacion > 0)
                {
                    // Each linked confirmation is loaded one at a time. Its Movimiento is replaced
                    // by a new object that carries only the Id, so the returned movement does not
                    // nest its full self again.
                    itm.Confirmacion = srvRes.FindById(itm.IdConfirmacion);
                    if (itm.Confirmacion != null)
                        if (itm.Confirmacion.Movimiento != null)
                            itm.Confirmacion.Movimiento = new ConfirmacionDepositoMovimiento() { Id = itm.Confirmacion.Movimiento.Id };
                }
            }

            return lst;
        }

        /// <summary>
        /// Returns the account's movements on one day whose deposit equals importe exactly. importe
        /// is written straight into the query text.
        /// </summary>
        public List<ConfirmacionDepositoMovimiento> ObtenerListaCoincide(int idCuenta, string fecha, decimal importe)
        {

            string sqlRes = string.Format(
                        " from ConfirmacionDepositoMovimiento as cdm " +
                        " where cdm.Cuenta.Id={0} " +
                        " and convert(varchar,cdm.Fecha,112) = '{1}' "
                        + " and cdm.Deposito = {2} ",
                            idCuenta,
                            SoloDigitos(fecha),
                            importe);
            List<ConfirmacionDepositoMovimiento> lst = new List<ConfirmacionDepositoMovimiento>();
            lst = _DAO.FindObjectsByQuery(sqlRes, 1).Cast<ConfirmacionDepositoMovimiento>().ToList<ConfirmacionDepositoMovimiento>();
            // Ids are gathered from every movement, zeros included. All confirmations are then
            // fetched in one "in" query instead of one lookup per movement.
            List<int> ids = lst.Select(f => f.IdConfirmacion).ToList();
            List<ConfirmacionDeposito> lstMovR = ids.Count > 0
                ? _DAO.FindObjectsByQuery("from ConfirmacionDeposito where id in (" + string.Join(",", ids.ToArray()) + ")", 1).Cast<ConfirmacionDeposito>().ToList()
                : new List<ConfirmacionDeposito>();
            foreach (var mov in lst)
            {
                if (mov.IdConfirmacion > 0)
                {
                    // Takes the first confirmation with the matching id and reduces its Movimiento
                    // to an id-only object, as ObtenerLista does.
                    mov.Confirmacion = lstMovR.Where(f => f.Id == mov.IdConfirmacion).ToList()[0];
                    mov.Confirmacion.Movimiento = new ConfirmacionDepositoMovimiento() { Id = mov.Confirmacion.Movimiento.Id };
                }
            }
            return lst;
        }

        /// <summary>
        /// Keeps only digit characters, so "2024/01/03" becomes "20240103". Null returns null.
        /// </summary>
        private static string SoloDigitos(string valor)
        {
            return valor == null ? null : new string(valor.Where(char.IsDigit).ToArray());
        }

        public ConfirmacionDepositoMovimiento Save(ConfirmacionDepositoMovimiento entity)
        {
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Saving requires company access. The company id is read from the current HTTP session key
        /// "idEmpresa", so this needs an active web request.
        /// </summary>
        public ConfirmacionDepositoMovimiento SaveSL(ConfirmacionDepositoMovimiento entity)
        {
            //Acceso a la empresa
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa srv = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool bandera = srv.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!bandera)
            {
                // Access denied stops the save with ERROR0001 before the DAO is touched.
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }

        public ConfirmacionDepositoMovimiento FindById(long id)
        {
            return this.FindByIdSL(id);
        }

        public ConfirmacionDepositoMovimiento FindByIdSL(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfirmacionDepositoMovimiento> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<ConfirmacionDepositoMovimiento> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public ConfirmacionDepositoMovimiento Update(ConfirmacionDepositoMovimiento entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Applies the same session-based company access check as SaveSL before updating.
        /// </summary>
        public ConfirmacionDepositoMovimiento UpdateSL(ConfirmacionDepositoMovimiento entity)
        {
            //Acceso a la empresa
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa srv = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool bandera = srv.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!bandera)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public void Delete(ConfirmacionDepositoMovimiento entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// Removal goes directly to the DAO's MakeTransient, with no company access check.
        /// </summary>
        public void DeleteSL(ConfirmacionDepositoMovimiento entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
