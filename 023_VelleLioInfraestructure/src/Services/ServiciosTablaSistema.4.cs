/*
 * Turns '¬'-separated text into accounting póliza previews: each segment is split on commas into a
 * detail line, checked against the database, and the error-free lines are grouped into headers
 * keyed by company, branch, month, state, type, number and date. A second path parses SAT rows
 * into flat TransaccionPolizaNomina records with no grouping. Row failures are kept in the row's
 * MensajeError rather than stopping the import. The exception is the 'NO es último nivel' account
 * error, which aborts the whole import when the user's profile flag is on. That flag is held in
 * the field _noImportarPolizasCuentasNoUltimoNivel, which ObtenerPolizasImportarPreview sets
 * before ObtenerCapturaPolizaDetalle reads it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using VelleLio.Base.Utils;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;
using VelleLio.CFD;
using NHibernate;

namespace VelleLio.Infraestructure.Services
{
    public partial class ServiciosTablaSistema : VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosTablaSistema
    {
        /// <summary>
        /// Builds the grouped póliza preview. It reads the profile flag, parses each segment after
        /// the first into a detail row, groups the rows through ObtenerPolizasImportar, and writes
        /// an error log when any row failed.
        /// </summary>
        public List<VelleLio.Infraestructure.Core.CapturaPolizaImportar> ObtenerPolizasImportarPreview(string FileString)
        {
            // The ServiciosBaseDatos object from the Spring context runs every scalar query here
            // against sm.cadenaConexion.
            IApplicationContext ctx = ContextRegistry.GetContext();
            var svrBS = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            List<VelleLio.Infraestructure.Core.CapturaPolizaImportar> listaPolizas = new List<VelleLio.Infraestructure.Core.CapturaPolizaImportar>();
            List<VelleLio.Infraestructure.Core.CapturaPolizaDetalleImportar> listaPolizasDetalle = new List<VelleLio.Infraestructure.Core.CapturaPolizaDetalleImportar>();
            int cont = 0;
            // Stays 0 when sm.idUsuario is null, so the profile query finds no user and the flag
            // falls back to false.
            int idUsuario = 0;
            if (sm.idUsuario != null)
            {
                idUsuario = Convert.ToInt32(sm.idUsuario.ToString());
            }
            // Must run before the loop, because ObtenerCapturaPolizaDetalle reads this field to
            // decide whether to reject accounts that are missing or not at the last level.
            // ISNULL(...,0) turns a missing user or profile into false.
            _noImportarPolizasCuentasNoUltimoNivel = Convert.ToBoolean(svrBS.ExecuteScalar(sm.cadenaConexion, "select ISNULL((select p.noImportarPolizasCuentasNoUltimoNivel from tblPerfiles p inner join tblUsuarios u on u.idPerfil = p.id where u.id = " + idUsuario + "),0)"));
            try
            {
                string[] oFile = FileString.Split('¬');
                // Starts at 1, so the first '¬' segment is never parsed as data. cont lags i by
                // one, so for oFile[1] cont is 0 and the row's Renglon becomes 1.
                for (var i = 1; i < oFile.Length; i++)
                {
                    CapturaPolizaDetalleImportar polDetImportar = new CapturaPolizaDetalleImportar();
                    try
                    {
                        string row = oFile[i];
                        // Errors that a row yields without throwing come back as a row with
                        // MensajeError set. They are kept in the list with that message.
                        polDetImportar = ObtenerCapturaPolizaDetalle(row, cont);
                        if (polDetImportar != null)
                        {
                            listaPolizasDetalle.Add(polDetImportar);
                        }
                    }
                    catch (Exception err)
                    {
                        // Only the last-level message aborts the import. It is rethrown here and
                        // rethrown again by the outer catch unchanged. Other exceptions, including
                        // 'No se encontró la cuenta', are recorded on the row, and parsing
                        // continues.
                        if (_noImportarPolizasCuentasNoUltimoNivel && err.Message.Contains("NO es último nivel"))
                        {
                            throw err;
                        }
                        // polDetImportar is still the freshly constructed object, because the
                        // assignment never happened. The recorded row therefore carries only the
                        // error message, and its other fields are defaults.
                        polDetImportar.MensajeError = err.Message;
                        listaPolizasDetalle.Add(polDetImportar);
                    }
                    cont++;
                }
                listaPolizas = ObtenerPolizasImportar(listaPolizasDetalle, idUsuario);
                // Failed rows are left out of grouping by ObtenerPolizasImportar, but they are
                // still passed whole to the log.
                if (listaPolizasDetalle.Where(f => !string.IsNullOrEmpty(f.MensajeError)).ToList().Count > 0)
                {
                    //Se genera archivo
                    GenerarLogErrores(listaPolizasDetalle.ToList<object>(), "Polizas");
                }
            }
            catch (Exception ex)
            {
                if (_noImportarPolizasCuentasNoUltimoNivel && ex.Message.Contains("NO es último nivel"))
                {
                    throw ex;
                }
                // Wraps any other failure with a 1-based count. For example, a failure after three
                // rows were processed gives cont 3 and 'Linea de archivo No: 4'. Single and double
                // quotes become spaces in the message.
                throw new Exception("Linea de archivo No: " + (cont + 1) + " " + ex.Message.Replace("'", " ").Replace("\"", " "));
            }
            return listaPolizas;
        }

        /// <summary>
        /// Parses SAT rows into a flat list. Unlike the póliza preview, the loop starts at index 0,
        /// so the first '¬' segment is treated as data too.
        /// </summary>
        public List<TransaccionPolizaNomina> ObtenerPolizaCapturaSATPreview(string FileString)
        {
            List<TransaccionPolizaNomina> listaPolizasSAT = new List<TransaccionPolizaNomina>();
            int cont = 0;
            if (sm.idUsuario != null)
            {
                int idUsuario = Convert.ToInt32(sm.idUsuario.ToString());
            }
            try
            {
                string[] oFile = FileString.Split('¬');
                // Each row either yields a record or an exception message stored on an empty
                // record, so the output keeps one entry per segment.
                for (int i = 0; i < oFile.Length; i++)
                {
                    TransaccionPolizaNomina transPolSAT = new TransaccionPolizaNomina();
                    try
                    {
                        string row = oFile[i];
                        transPolSAT = ObtenerPolizaCapturaSAT(row);
                        if (transPolSAT != null)
                        {
                            listaPolizasSAT.Add(transPolSAT);
                        }
                    }
                    catch (Exception err)
                    {
                        transPolSAT.MensajeError = err.Message;
                        listaPolizasSAT.Add(transPolSAT);
                    }
                    cont++;
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the per-row try reach here. They are reported with cont +
                // 1 and with quotes replaced by spaces.
                throw new Exception("Linea de archivo No: " + (cont + 1) + " " + ex.Message.Replace("'", " ").Replace("\"", " "));
            }
            return listaPolizasSAT;
        }

        /// <summary>
        /// Maps fields 0 to 19 by position. A row split into fewer fields throws on the first
        /// missing index, and the caller records that message.
        /// </summary>
        private TransaccionPolizaNomina ObtenerPolizaCapturaSAT(string row)
        {
            TransaccionPolizaNomina polSAT = new TransaccionPolizaNomina();
            string[] delimitado = new string[0];
            // Replacing 'NULL,' with ',' turns literal NULL fields into empty ones. Doubling
            // single quotes leaves quoted text in SQL-escaped form.
            delimitado = DesglozarRenglon(row.Replace("NULL,", ",").Replace("'", "''"), delimitado, ',');

            int empresaClave = 0;
            int sucursalClave = 0;
            int numeroPoliza = 0;
            int renglonPoliza = 0;
            DateTime? fechaPoliza = null;
            decimal importe = 0;
            decimal tipoCambio = 0;

            // Numeric fields that fail TryParse keep their default value without any error. The
            // same applies to the number, row, amount and exchange-rate fields.
            if (int.TryParse(delimitado[0], out empresaClave))
            {
                polSAT.EmpresaClave = empresaClave;
            }

            if (int.TryParse(delimitado[1], out sucursalClave))
            {
                polSAT.SucursalClave = sucursalClave;
            }

            polSAT.TipoPoliza = delimitado[2].ToString();

            if (int.TryParse(delimitado[3], out numeroPoliza))
            {
                polSAT.NumeroPoliza = numeroPoliza;
            }
            // ObtenerFecha accepts dd/MM/yyyy or dd/MM/yy by position. Any other shape gives null.
            fechaPoliza = ObtenerFecha(delimitado[4]);
            if (fechaPoliza != null)
            {
                polSAT.Fecha = (DateTime)fechaPoliza;
                polSAT.MesPoliza = polSAT.Fecha.Month;
                polSAT.AnioPoliza = polSAT.Fecha.Year;
            }
            else
            {
                // Returns early with only the key fields filled. Fields from index 5 onward stay
                // at their defaults.
                polSAT.MensajeError = "no se pudo agregar el registro ya que la fecha no es correcta. Ejemplo: yyyyMMdd.";
                return polSAT;
            }
            if (int.TryParse(delimitado[5], out renglonPoliza))
            {
                polSAT.RenglonPoliza = renglonPoliza;
            }

            polSAT.TipoSAT = delimitado[6].ToString();
            polSAT.RFC = delimitado[7].ToString();
            if (decimal.TryParse(delimitado[8], out importe))
            {
                polSAT.Importe = importe;
            }

            polSAT.Moneda = delimitado[9].ToString();
            polSAT.Nombre = delimitado[10].ToString();
            // The UUID date may be null. Unlike the main date, it produces no error.
            polSAT.FechaUUID = ObtenerFecha(delimitado[11]);
            polSAT.UUID = delimitado[12].ToString();
            polSAT.NumeroCheque = delimitado[13].ToString();
            polSAT.BancoOrigen = delimitado[14].ToString();
            polSAT.CuentaOrigen = delimitado[15].ToString();
            polSAT.BancoDestino = delimitado[16].ToString();
            polSAT.CuentaDestino = delimitado[17].ToString();
            polSAT.MetodoPago = delimitado[18].ToString();
            if (decimal.TryParse(delimitado[19], out tipoCambio))
            {
                polSAT.TipoCambio = tipoCambio;
            }
            return polSAT;
        }

        /// <summary>
        /// Parses one comma-separated póliza line. cont is the 0-based row counter from the caller.
        /// Problems found in the data come back as MensajeError, while account lookup failures
        /// under the profile flag are thrown, so the caller can abort on them.
        /// </summary>
        public VelleLio.Infraestructure.Core.CapturaPolizaDetalleImportar ObtenerCapturaPolizaDetalle(string row, int cont)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var svrBS = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            VelleLio.Infraestructure.Core.CapturaPolizaDetalleImportar polImportar = new VelleLio.Infraestructure.Core.CapturaPolizaDetalleImportar();
            string[] delimitado = new string[0];
            delimitado = DesglozarRenglon(row.Replace("NULL,", ",").Replace("'", "''"), delimitado, ',');
            string mensaje = "";
            int mes = 0, numeroPoliza = 0, orden = 0, empresaClave = 0, sucursalClave = 0, numeroCheque = 0;
            // Renglon is 1-based, so cont 0 gives row 1.
            polImportar.Renglon = cont + 1;

            if (int.TryParse(delimitado[0], out empresaClave))
            {
                polImportar.EmpresaClave = empresaClave;
            }

            if (int.TryParse(delimitado[1], out sucursalClave))
            {
                polImportar.SucursalClave = sucursalClave;
            }
            
            // The account is cut to 30 characters and trimmed, then everything except digits and
            // spaces is removed. For example, '110-05-001' becomes '11005001'. If no digits
            // remain, the account is empty.
            polImportar.CuentaContable = VelleLio.Base.Utils.Tools.StringTruncate(delimitado[2], 30).Trim();
            polImportar.CuentaContable = System.Text.RegularExpressions.Regex.Replace(polImportar.CuentaContable, "[^0-9 ]+", "");

            var sql = "";
            // Takes the lookup SQL from ObtenerSQLIdCuentaContable, puts the real table name in
            // place of '@tblCuentas', and switches the selected column from cc.id to cc.idNivel.
            // The id found can then be matched against idPadreNivel below.
            sql = this.ObtenerSQLIdCuentaContable(polImportar.EmpresaClave, polImportar.CuentaContable).Replace("@tblCuentas", "tblCuentasContables").Replace("cc.id ", "cc.idNivel ");
            // isnull(...,0) makes an unknown account come back as 0 instead of NULL.
            sql = "select isnull(" + sql + ",0);";

            // Runs for every row even when the flag is off. In that case the value is simply not
            // used.
            var idCuentaUltimoNivel = Convert.ToInt32(svrBS.ExecuteScalar(sm.cadenaConexion, sql));

            // Rows with EmpresaClave 0, including rows whose company field did not parse, skip
            // both account checks.
            if (_noImportarPolizasCuentasNoUltimoNivel && polImportar.EmpresaClave > 0)
            {
                if (idCuentaUltimoNivel == 0)
                {
                    throw new Exception("No se encontró la cuenta: " + polImportar.CuentaContable);
                }
                // An account with any child whose idPadreNivel points to it is not a last-level
                // account. For example, a count of 2 makes the row throw.
                var hijasCuentas = Convert.ToInt32(svrBS.ExecuteScalar(sm.cadenaConexion, "select isnull((select COUNT(id) from tblCuentasContables where idPadreNivel = " + idCuentaUltimoNivel + "),0)"));
                if (hijasCuentas > 0)
                {
                    // The caller matches the text 'NO es último nivel' to abort the import, so
                    // this wording must stay in step with those checks.
                    throw new Exception("La cuenta: " + polImportar.CuentaContable + ", NO es último nivel.");
                }
            }
            
            if (int.TryParse(delimitado[3], out mes))
            {
                polImportar.Mes = mes;
                // Month sets the initial state: 0 gives 4, 13 gives 5, and 1 to 12 or any other
                // parsed number gives 1. An unparsable month leaves both Mes and EstadoPoliza at
                // their defaults.
                if (mes == 0)//Poliza de Apertura
                {
                    polImportar.EstadoPoliza = 4;
                }
                else if (mes == 13)
                {
                    polImportar.EstadoPoliza = 5;
                }
                else
                {
                    polImportar.EstadoPoliza = 1;
                }
            }
            // Only the first character of the type is kept. An empty or blank type stops the row
            // here.
            polImportar.TipoPoliza = VelleLio.Base.Utils.Tools.StringTruncate(delimitado[4], 1).Trim();

            if (string.IsNullOrEmpty(polImportar.TipoPoliza))
            {
                polImportar.MensajeError = "Tipo de Póliza incorrecto o vacio";
                return polImportar;
            }
            if (int.TryParse(delimitado[5], out numeroPoliza))
            {
                polImportar.NumeroPoliza = numeroPoliza;
            }
            // A null date with an empty message means the field was missing. A non-empty message
            // means the format or values were wrong.
            DateTime? fechaPoliza = fechaDatos(delimitado[6], out mensaje);
            if (fechaPoliza == null)
            {
                polImportar.MensajeError = string.IsNullOrEmpty(mensaje) ? "Debe Indicar la Fecha." : mensaje;
                return polImportar;
            }
            // Dates that parse but fall before 1900-01-01 are rejected. For example, '01/01/0099'
            // fails here.
            if (fechaPoliza < new DateTime(1900, 1, 1))
            {
                polImportar.MensajeError = "Fecha Incorrecta. " + ((DateTime)fechaPoliza).ToString("dd/MM/yyyy");
                return polImportar;
            }
            polImportar.Fecha = (DateTime)fechaPoliza;
            // '^' is turned back into ',', since a real comma would already have split the field.
            polImportar.ConceptoPoliza = VelleLio.Base.Utils.Tools.StringTruncate(delimitado[7], 100).Replace("^", ",");
            polImportar.ConceptoPolizaDetalle = VelleLio.Base.Utils.Tools.StringTruncate(delimitado[8], 100).Replace("^", ",");
            // Fields 9 to 14 are optional. Each is read only when the split produced enough
            // entries, so shorter rows keep defaults.
            if (delimitado.Length > 9)
            {
                polImportar.Movimiento = VelleLio.Base.Utils.Tools.StringTruncate(delimitado[9], 1).ToUpper();
            }
            if (delimitado.Length > 10)
            {
                decimal importe = 0;
                decimal.TryParse(delimitado[10], out importe);
                // Rounds to two decimals through a string round trip. For example, 10.456 becomes
                // 10.46. An unparsable amount becomes 0.00.
                polImportar.Importe = Convert.ToDecimal(importe.ToString("0.00"));
            }
            if (delimitado.Length > 11)
            {
                if (int.TryParse(delimitado[11], out orden))
                {
                    polImportar.Orden = orden;
                }
            }
            if (delimitado.Length > 12)
            {
                if (int.TryParse(delimitado[12], out numeroCheque))
                {
                    polImportar.NumeroCheque = numeroCheque;
                }
            }
            if (delimitado.Length > 13)
            {
                polImportar.CentroICG = VelleLio.Base.Utils.Tools.StringTruncate(delimitado[13], 30).Trim();
            }
            // Set to an empty string first, so ReferenciaConciliacion is never null, even when
            // field 14 is absent.
            polImportar.ReferenciaConciliacion = "";
            if (delimitado.Length > 14)
            {
                polImportar.ReferenciaConciliacion = VelleLio.Base.Utils.Tools.StringTruncate(delimitado[14], 100).Trim();
            }
            bool btnGuardarVisible = true;
            // Reads the user's flag on every row, with a missing user or NULL treated as false.
            bool noModificarPolizaEjercicio = Convert.ToBoolean(svrBS.ExecuteScalar(sm.cadenaConexion, 
                "select ISNULL((select ISNULL(noModificarPolizaEjercicio,0) from tblusuarios where id = " + Convert.ToInt32(sm.idUsuario) + 
                "),0);"));
            // When the flag is set, it overrides the state chosen from the month (4, 5 or 1) with
            // 2.
            polImportar.EstadoPoliza = noModificarPolizaEjercicio ? 2 : polImportar.EstadoPoliza;//Si es en ejercicio anterior y no se permite modificar todo se guarda como en proceso
            if (!btnGuardarVisible)
            {
                return null;
            }
            return polImportar;
        }

        //Llenado de Datos
        public List<VelleLio.Infraestructure.Core.CapturaPolizaImportar> ObtenerPolizasImportar(List<VelleLio.Infraestructure.Core.CapturaPolizaDetalleImportar> listaPolizasDetalle, int idUsuario)
        {
            List<VelleLio.Infraestructure.Core.CapturaPolizaImportar> listaPolizas = new List<VelleLio.Infraestructure.Core.CapturaPolizaImportar>();
            // Progress messages go to the client with percentages 1 and 35.
            EnviarMensajeCliente(idUsuario, "Ordenando renglones de pólizas", 1);
            listaPolizasDetalle = listaPolizasDetalle.OrderBy(f => f.EmpresaClave).ThenBy(f => f.SucursalClave).ThenBy(f => f.Mes).ThenBy(f => f.EstadoPoliza).ThenBy(f => f.TipoPoliza).ThenBy(f => f.NumeroPoliza).ThenBy(f => f.Fecha).ToList();
            VelleLio.Infraestructure.Core.CapturaPolizaImportar PolHeader = null;
            EnviarMensajeCliente(idUsuario, "Creando Pólizas...", 35);
            // Rows with MensajeError are skipped entirely, so they never open or extend a header.
            foreach (CapturaPolizaDetalleImportar polDetalle in listaPolizasDetalle.Where(f => string.IsNullOrEmpty(f.MensajeError)))
            {
                if (PolHeader == null)
                {
                    // The first row of a group supplies the header's concept and cheque number.
                    // Later rows do not change NumeroCheque.
                    PolHeader = new CapturaPolizaImportar
                    {
                        EmpresaClave = polDetalle.EmpresaClave,
                        SucursalClave = polDetalle.SucursalClave,
                        Mes = polDetalle.Mes,
                        EstadoPoliza = polDetalle.EstadoPoliza,
                        TipoPoliza = polDetalle.TipoPoliza,
                        NumeroPoliza = polDetalle.NumeroPoliza,
                        Fecha = polDetalle.Fecha,
                        ConceptoPoliza = polDetalle.ConceptoPoliza,
                        NumeroCheque = polDetalle.NumeroCheque,
                        Detalle = new List<CapturaPolizaDetalleImportar>()
                    };
                    // Only rows with an account and a non-zero Orden become detail lines. For the
                    // first row of a group, anything else only feeds the header fields.
                    if (!string.IsNullOrEmpty(polDetalle.CuentaContable) && polDetalle.Orden != 0)
                    {
                        PolHeader.Detalle.Add(polDetalle);
                    }
                }
                else //Si existe un header
                {
                    if (PolHeader.EmpresaClave == polDetalle.EmpresaClave &&
                        PolHeader.SucursalClave == polDetalle.SucursalClave &&
                        PolHeader.Mes == polDetalle.Mes &&
                        PolHeader.EstadoPoliza == polDetalle.EstadoPoliza &&
                        PolHeader.TipoPoliza == polDetalle.TipoPoliza &&
                        PolHeader.NumeroPoliza == polDetalle.NumeroPoliza &&
                        PolHeader.Fecha == polDetalle.Fecha)
                    {
                        if (!string.IsNullOrEmpty(polDetalle.CuentaContable) && polDetalle.Orden != 0)
                        {
                            PolHeader.Detalle.Add(polDetalle);
                        }
                        else
                        {
                            // A later row with no account or with Orden 0 extends the header
                            // concept. Its text is appended with no separator.
                            PolHeader.ConceptoPoliza += polDetalle.ConceptoPoliza;
                        }
                    } else {
                        // A key change closes the current header. For example, rows numbered 10,
                        // 10, 11 with the other keys equal give two headers, holding two lines and
                        // one line.
                        listaPolizas.Add(PolHeader);

                        //Se esta en un siguiente header
                        PolHeader = new CapturaPolizaImportar
                        {
                            EmpresaClave = polDetalle.EmpresaClave,
                            SucursalClave = polDetalle.SucursalClave,
                            Mes = polDetalle.Mes,
                            EstadoPoliza = polDetalle.EstadoPoliza,
                            TipoPoliza = polDetalle.TipoPoliza,
                            NumeroPoliza = polDetalle.NumeroPoliza,
                            Fecha = polDetalle.Fecha,
                            ConceptoPoliza = polDetalle.ConceptoPoliza,
                            NumeroCheque = polDetalle.NumeroCheque,
                            Detalle = new List<CapturaPolizaDetalleImportar>()
                        };
                        if (!string.IsNullOrEmpty(polDetalle.CuentaContable) && polDetalle.Orden != 0)
                        {
                            PolHeader.Detalle.Add(polDetalle);
                        }
                    }
                }
            }
            // Adds the last open header. With no error-free rows, PolHeader stays null and the
            // list is empty.
            if (PolHeader != null)
            {
                listaPolizas.Add(PolHeader);
            }
            return listaPolizas;
        }

        /// <summary>
        /// Parses a date by position and reports why it failed through mensaje. Null or empty input
        /// returns null with an empty message, and the caller then asks for a date.
        /// </summary>
        private DateTime? fechaDatos(object objFecha, out string mensaje)
        {
            DateTime? fecha = null;
            mensaje = "";
            if (objFecha == null)
            {
                return fecha;
            }
            if (string.IsNullOrEmpty(objFecha.ToString()))
            {
                return fecha;
            }
            // Ten characters are read as dd?MM?yyyy, ignoring what the separators are. For
            // example, '18/10/2016' gives 18 October 2016. Out-of-range parts throw inside the try
            // and set the message.
            if (objFecha.ToString().Length == 10)
            {
                try
                {
                    fecha = new DateTime(Convert.ToInt32(objFecha.ToString().Substring(6, 4)),
                    Convert.ToInt32(objFecha.ToString().Substring(3, 2)),
                    Convert.ToInt32(objFecha.ToString().Substring(0, 2)));
                }
                catch
                {
                    mensaje = "No se pudo agregar el registro ya que la fecha no es correcta. Ejemplo: 18/10/2016.";
                }
            }
            else if (objFecha.ToString().Length == 8)
            {
                try
                {
                    // Eight characters are read as dd?MM?yy, and the century is taken from the
                    // current year. For example, '18/10/16' read in a 20xx year gives 2016.
                    var yyyy = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                    fecha = new DateTime(Convert.ToInt32(yyyy + objFecha.ToString().Substring(6, 2)),
                    Convert.ToInt32(objFecha.ToString().Substring(3,2)),
                    Convert.ToInt32(objFecha.ToString().Substring(0,2)));
                }
                catch
                {
                    mensaje = "No se pudo agregar el registro ya que la fecha no es correcta. Ejemplo: 18/10/2016.";
                }
            }
            else
            {
                // Any other length fails with the format message and a null date.
                mensaje = "No se pudo agregar el registro ya que la fecha no es correcta. Ejemplo: 18/10/2016.";
            }
            return fecha;
        }

        /// <summary>
        /// Same positional parsing as fechaDatos, but it reports no reason. Null input, lengths
        /// other than 10 or 8, and values that do not parse all return null.
        /// </summary>
        private DateTime? ObtenerFecha(object objFecha)
        {
            if (objFecha != null)
            {
                string fecha = objFecha.ToString();
                if (fecha.Length == 10)
                {
                    try
                    {
                        return new DateTime(Convert.ToInt32(fecha.Substring(6, 4)),
                        Convert.ToInt32(fecha.Substring(3, 2)),
                        Convert.ToInt32(fecha.Substring(0, 2)));
                    }
                    catch
                    {
                        DateTime? _fecha = null;
                        return _fecha;
                    }
                }
                else if (fecha.Length == 8)
                {
                    try
                    {
                        var yyyy = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                        return new DateTime(Convert.ToInt32(yyyy + fecha.Substring(6, 2)),
                        Convert.ToInt32(fecha.Substring(3, 2)),
                        Convert.ToInt32(fecha.Substring(0, 2)));
                    }
                    catch
                    {
                        DateTime? _fecha = null;
                        return _fecha;
                    }
                }
            }
            return null;
        }
    }
}
