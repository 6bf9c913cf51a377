/*
 * Builds bank transfer layout files from a Base64-encoded JSON list of transfer results, writes
 * them under the RespaldoBD folder, records the batch and returns the path of a zip for download.
 * The first item's Layout sets the file names, and for layout 2 it also merges payments per
 * beneficiary and destination account. Each item is then rendered by its own Layout into a
 * payments line and, for layouts 1, 2 and 5, a provider-registration line in a second file, with
 * header and trailer lines where the layout needs them. After both writers are closed, the cheque
 * rows get a layout date, the joined contents are saved through the layout service and the files
 * are zipped. The processed list is left in Session for a verification report.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using System.Collections.Generic;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.ActionFilters;
using Ionic.Zip;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using System.Text.RegularExpressions;
using VelleLio.Base.Utils;
namespace SuperADMINISTRADOR.Web.Controllers
{
	public partial class TesoreriaController : SuperAdminController
	{
        // /Tesoreria/GenerarArhivoLayoutBanco
        [SessionPerRequestFilter]
        public ActionResult GenerarArhivoLayoutBanco(string objParameters)
        {
            // Services are resolved by name from the Spring.NET context and cast to their
            // interfaces; a registered object of another type fails the cast with
            // InvalidCastException.
            var ctxSpring = Spring.Context.Support.ContextRegistry.GetContext();
            ParametrosReporteDTO objParametros = new ParametrosReporteDTO();
            var servicesCheque = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque)ctxSpring.GetObject("ServiciosCheque");
            var servicesBD = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctxSpring.GetObject("ServiciosBaseDatos");
            var servicesLayout = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArchivoLayoutTransferencia)ctxSpring.GetObject("ServiciosArchivoLayoutTransferencia");
            var servicesConfigurationGlobal = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal)ctxSpring.GetObject("ServiciosConfiguracionGlobal");

            // The current NHibernate transaction, looked up with sm.currentDataBase as the key, is
            // passed to the tblCheques update near the end.
            var objTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // objParameters is Base64 text of a JSON array; it is decoded first, then
            // deserialized. lista starts as the same list object, so for every layout except 2 the
            // descriptive fields set in the loop also land on the ListaTmp items.
            List<BusquedaTransferenciaResultado> ListaTmp = (List<BusquedaTransferenciaResultado>)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(List<BusquedaTransferenciaResultado>), VelleLio.Base.Security.EncryptionHelper.Base64Decode(objParameters));
            List<BusquedaTransferenciaResultado> lista = ListaTmp;

            //se crea yuna Transferencia
            ArchivoLayoutTransferencia objTransferencia = new ArchivoLayoutTransferencia();
            // archivo and archivoAltaProveedores mirror every line written to the two files; after
            // the loop each is joined with "¬", Base64-encoded and saved with the batch.
            List<string> archivo = new List<string>();
            List<string> archivoAltaProveedores = new List<string>();
            // The flag is shared across all items, so only the first item handled by layout 1 or 2
            // writes the one-time header lines; after that it stays true.
            bool primerRegistroEscrito = false;
            // Starts at 1 and is overwritten with each item's Layout, so after the loop it holds
            // the last item's layout, which decides whether the provider file goes into the zip;
            // with an empty list it stays 1.
            int layout = 1;
            // Removes everything except ASCII letters, digits, space and hyphen (the hyphen before
            // the closing bracket is literal), so accented letters and ñ are dropped.
            Regex rgx = new Regex("[^a-zA-Z0-9 -]");
            objTransferencia.Fecha = DateTime.Now;
            // The next key for this date comes from the layout service; it goes into file names
            // and header lines, and layout 1 writes Clave + 1 into its provider header.
            objTransferencia.Clave = servicesLayout.ObtenerClaveSiguiente(objTransferencia.Fecha);

            // These default names stay for layout 1 and any layout not matched below; the provider
            // file uses Clave + 1, so Clave 7 gives "IncorporaTerceros" followed by the ddMMyy
            // date and "8".
            objTransferencia.Nombre = string.Format("Programadas-{0}-{1}", objTransferencia.Fecha.ToString("ddMMyy"), objTransferencia.Clave);
            objTransferencia.NombreAltaProveedores = string.Format("IncorporaTerceros{0}{1}", objTransferencia.Fecha.ToString("ddMMyy"), objTransferencia.Clave + 1);

            // File naming looks only at the first item's Layout; in the loop every item is
            // rendered by its own Layout, so a mixed list writes lines of different formats into
            // files named for the first item.
            if (ListaTmp.Count > 0)
            {
                // Layout 2 uses fixed names and collapses payments: after sorting by Beneficiario,
                // consecutive items with the same beneficiary and the same CuentaDestino become
                // one entry whose Importe is the sum.
                if (ListaTmp[0].Layout == 2)
                {
                    objTransferencia.Nombre = string.Format("SITPagos");
                    objTransferencia.NombreAltaProveedores = string.Format("SITProveedores");

                    // Sorting puts equal beneficiaries next to each other, which the adjacent-only
                    // comparison below relies on; within one beneficiary the original order is
                    // kept, so accounts that alternate start a new entry at each change of
                    // CuentaDestino.
                    ListaTmp = ListaTmp.OrderBy(f => f.Beneficiario).ToList();
                    lista = new List<BusquedaTransferenciaResultado>();

                    BusquedaTransferenciaResultado objTmp = null;

                    foreach (var item in ListaTmp)
                    {
                        // The first item seeds the accumulator; the object returned by
                        // Tools.ClonarJson is the one whose Importe grows, not the input item.
                        if (objTmp == null)
                        {
                            objTmp = Tools.ClonarJson<BusquedaTransferenciaResultado>(item);
                            continue;
                        }
                        // A new beneficiary or a different destination account closes the current
                        // group. Example: A/acct1 100, A/acct1 50, A/acct2 20, B/acct3 30 becomes
                        // A/acct1 150, A/acct2 20, B/acct3 30.
                        if (
                            objTmp.Beneficiario != item.Beneficiario
                            || (objTmp.Beneficiario == item.Beneficiario && objTmp.CuentaDestino != item.CuentaDestino)
                        )
                        {
                            lista.Add(objTmp);
                            objTmp = Tools.ClonarJson<BusquedaTransferenciaResultado>(item);
                        }
                        else
                        {
                            objTmp.Importe = objTmp.Importe + item.Importe;
                        }
                    }

                    // The last open group is never closed inside the loop, so it is added here.
                    if (objTmp != null)
                    {
                        lista.Add(objTmp);
                    }
                }

                // Layouts 3 and 4 only switch to fixed file names; their items are not grouped.
                if (ListaTmp[0].Layout == 3)
                {
                    objTransferencia.Nombre = string.Format("Transferencias_mixtas");
                    objTransferencia.NombreAltaProveedores = string.Format("SantanderProveedores");
                }

                if (ListaTmp[0].Layout == 4)
                {
                    objTransferencia.Nombre = string.Format("HSBC");
                    objTransferencia.NombreAltaProveedores = string.Format("HSBCProveedores");
                }

                // Layout 5 names carry the ddMMyy date and Clave (without the + 1); the alternate
                // payments name applies when the first item has BancoSAT 999, MonedaClave 5 or a
                // Moneda equal to "DOLARES" in any letter case.
                if (ListaTmp[0].Layout == 5)
                {
                    objTransferencia.Nombre = string.Format("BANORTE{0}{1}", objTransferencia.Fecha.ToString("ddMMyy"), objTransferencia.Clave);
                    objTransferencia.NombreAltaProveedores = string.Format("BANORTEProveedores{0}{1}", objTransferencia.Fecha.ToString("ddMMyy"), objTransferencia.Clave);
                    if (ListaTmp[0].BancoSAT == 999 || ListaTmp[0].MonedaClave == 5 || ListaTmp[0].Moneda.ToUpper() == "DOLARES")
                    {
                        // Clave.ToString("000") pads to three digits, so Clave 7 becomes "007"
                        // after "PS", "BEM000" and the yyyyMMdd date.
                        objTransferencia.Nombre = string.Format("PS{0}{1}{2}", "BEM000", objTransferencia.Fecha.ToString("yyyyMMdd"), objTransferencia.Clave.ToString("000"));
                        objTransferencia.NombreAltaProveedores = string.Format("BANORTEProveedores{0}{1}", objTransferencia.Fecha.ToString("ddMMyy"), objTransferencia.Clave);
                    }
                }
            }

            // The file lives in the RespaldoBD folder under the application base directory; an
            // existing file with the same name is deleted first, so a repeated name replaces the
            // earlier batch file.
            string archivoFullName = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD", objTransferencia.Nombre + ".txt");
            if (System.IO.File.Exists(archivoFullName))
            {
                System.IO.File.Delete(archivoFullName);
            }
            FileStream fs = new FileStream(archivoFullName, FileMode.Create);
            // Code page 1252 is used for both files, so characters outside Windows-1252 cannot be
            // written as themselves.
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding(1252));

            // Same steps for the provider-registration file, named from NombreAltaProveedores.
            string archivoAltaProveedoresFullName = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD", objTransferencia.NombreAltaProveedores + ".txt");
            if (System.IO.File.Exists(archivoAltaProveedoresFullName))
            {
                System.IO.File.Delete(archivoAltaProveedoresFullName);
            }
            FileStream fs2 = new FileStream(archivoAltaProveedoresFullName, FileMode.Create);
            StreamWriter sw2 = new StreamWriter(fs2, Encoding.GetEncoding(1252));

            // indx is the 1-based position of the current item in lista; layouts 2 and 4 write it
            // into records, and the trailer check compares it with lista.Count.
            int indx = 0;

            // archivoTotales is only filled by layout 5; it is written right after that item's
            // provider line and then cleared.
            string archivoTotales = "";

            foreach (BusquedaTransferenciaResultado item in lista)
            {
                indx++;

                var registroCurrent = "";
                var registroCurrentAltaProveedores = "";

                layout = item.Layout;

                var cuentaOrigen = "";
                var CVEBancoOrigen = "";
                var CVETipoCuentaDestino = "";
                var CVENumeroCuentaDestino = "";
                // beneficiario is a null-safe copy used by layout 2's name splitting; referencia
                // falls back to "PAGO PROVEEDOR" when ReferenciaBancaria is empty and is used by
                // layout 3.
                var beneficiario = string.IsNullOrEmpty(item.Beneficiario) ? "" : item.Beneficiario;
                var referencia = !string.IsNullOrEmpty(item.ReferenciaBancaria) ? item.ReferenciaBancaria : "PAGO PROVEEDOR";
                // Each case fills registroCurrent for the payments file and
                // registroCurrentAltaProveedores for the provider file; empty strings are skipped
                // at write time, so layouts 3 and 4 add nothing to the provider file, and a Layout
                // outside 1 to 5 writes nothing at all.
                switch (layout)
                {
                    case 1:
                        // Layout 1's one-time header goes only to the provider file (sw2): Clave +
                        // 1 padded to four digits (Clave 7 gives "0008"), the date as dd/MM/yyyy,
                        // the time as HH:mm, NoCliente padded to 12 digits, the company name in 36
                        // characters, then 12 zeros and 36 spaces.
                        if (!primerRegistroEscrito)
                        {
                            cuentaOrigen += (objTransferencia.Clave + 1).ToString().PadLeft(4, '0');
                            cuentaOrigen += objTransferencia.Fecha.ToString("dd/MM/yyyy");
                            cuentaOrigen += objTransferencia.Fecha.ToString("HH:mm");
                            cuentaOrigen += item.NoCliente.ToString().PadLeft(12, '0');
                            cuentaOrigen += SubString(item.EmpresaNombre, 36).PadRight(36, ' ');
                            cuentaOrigen += "".PadLeft(12, '0');
                            cuentaOrigen += "".PadLeft(36, ' ');

                            if (!string.IsNullOrEmpty(cuentaOrigen))
                            {
                                sw2.WriteLine(cuentaOrigen);
                                archivoAltaProveedores.Add(cuentaOrigen);
                            }

                            cuentaOrigen = "";

                            primerRegistroEscrito = true;
                        }

                        // BancoSAT 2 writes a record starting "03" with the destination branch and
                        // account; any other bank writes a "09" record keyed by the CLABE. Both
                        // branches also set the three CVE values that the provider record below
                        // reuses.
                        if (item.BancoSAT == 2)
                        {
                            registroCurrent = "03";
                            registroCurrent += "01";
                            registroCurrent += item.SucursalBanco.PadLeft(4, '0');
                            registroCurrent += SubString(item.CuentaBanco, 20).PadLeft(20, '0');

                            // A TipoCuenta of 2 with a 16-character destination account is written
                            // as type "03"; otherwise TipoCuenta is zero-padded to two digits, so
                            // 1 becomes "01".
                            registroCurrent += (item.CuentaBancoDestino.Length == 16 && item.TipoCuenta == 2) ? "03" : item.TipoCuenta.ToString().PadLeft(2, '0');
                            registroCurrent += item.SucursalBancoDestino.ToString().PadLeft(4, '0');
                            registroCurrent += SubString(item.CuentaBancoDestino, 20).PadLeft(20, '0');
                            // Amounts are written as implied-decimal integers: 1234.5 formats as
                            // "1234.50", loses the point to "123450", and pads to "00000000123450"
                            // at width 14.
                            registroCurrent += item.Importe.ToString("0.00").Replace(".", "").PadLeft(14, '0');
                            registroCurrent += item.MonedaClave.ToString().PadLeft(3, '0');

                            registroCurrent += SubString(item.Beneficiario, 24).PadRight(24, ' ');
                            registroCurrent += "PAGO PROVEEDOR".PadRight(34, ' ');
                            registroCurrent += SubString(item.ReferenciaBancaria, 10).PadLeft(10, '0');
                            registroCurrent += "000";
                            registroCurrent += item.FechaAplicacion.PadLeft(6, '0');
                            registroCurrent += item.HoraAplicacion.PadLeft(4, '0');
                            CVEBancoOrigen = "0002";
                            CVETipoCuentaDestino = item.TipoCuenta.ToString().PadLeft(2, '0');
                            CVENumeroCuentaDestino = SubString(item.CuentaBancoDestino, 20).PadLeft(20, '0');
                            item.CuentaTransferencia = string.Format("Banamex: Sucursal: {0}, Cuenta: {1}", item.SucursalBancoDestino, item.CuentaBancoDestino);
                        }
                        else
                        {
                            registroCurrent = "09";
                            registroCurrent += "01";
                            registroCurrent += item.SucursalBanco.PadLeft(4, '0');
                            registroCurrent += SubString(item.CuentaBanco, 20).PadLeft(20, '0');
                            registroCurrent += item.Importe.ToString("0.00").Replace(".", "").PadLeft(14, '0');
                            registroCurrent += "001";
                            // The same TipoCuenta 2 and 16-character test as in the other branch,
                            // here choosing between "03" and "40" before the 20-digit CLABE field.
                            if (item.TipoCuenta == 2 && item.CuentaBancoDestino.Length == 16)
                            {
                                registroCurrent += "03";
                            }
                            else
                            {
                                registroCurrent += "40";
                            }
                            registroCurrent += SubString(item.Clabe, 20).PadLeft(20, '0');

                            registroCurrent += "PAGO PROVEEDOR".PadRight(40, ' ');
                            registroCurrent += SubString(item.ReferenciaBancaria, 7).PadLeft(7, '0');
                            // The beneficiary is cut to 54 characters, given a trailing "/" and
                            // padded to 55.
                            registroCurrent += (SubString(item.Beneficiario, 54) + "/").PadRight(55, ' ');
                            registroCurrent += "00";
                            registroCurrent += item.RFC.PadRight(14, ' ');

                            registroCurrent += "".PadLeft(12, '0');

                            // The bank code field is BancoSAT padded to four digits in the
                            // 16-character case; otherwise it is the first three CLABE characters
                            // padded to four, so a CLABE starting "012" gives "0012".
                            if (item.TipoCuenta == 2 && item.CuentaBancoDestino.Length == 16)
                            {
                                registroCurrent += item.BancoSAT.ToString().PadLeft(4, '0');
                            }
                            else
                            {
                                // Substring(0, 3) needs a Clabe of at least three characters; a
                                // shorter one throws ArgumentOutOfRangeException.
                                registroCurrent += item.Clabe.Substring(0, 3).PadLeft(4, '0');
                            }

                            registroCurrent += item.FechaAplicacion.PadLeft(6, '0');
                            registroCurrent += item.HoraAplicacion.PadLeft(4, '0');
                            CVEBancoOrigen = item.Clabe.Substring(0, 3).PadLeft(4, '0');
                            CVETipoCuentaDestino = "61";
                            CVENumeroCuentaDestino = SubString(item.Clabe, 20).PadLeft(20, '0');
                            item.CuentaTransferencia = string.Format("{0}: CLABE: {1}", item.BancoSATNombre, item.Clabe);
                        }

                        // Provider record for layout 1: "A", then the CVE bank, account type and
                        // account chosen above, then a person or company flag from the RFC length
                        // (13 gives "01", anything else "02").
                        registroCurrentAltaProveedores = "A";
                        registroCurrentAltaProveedores += CVEBancoOrigen;
                        registroCurrentAltaProveedores += CVETipoCuentaDestino;
                        registroCurrentAltaProveedores += "0000";
                        registroCurrentAltaProveedores += "00";
                        registroCurrentAltaProveedores += item.SucursalBancoDestino.ToString().PadLeft(4, '0');
                        registroCurrentAltaProveedores += CVENumeroCuentaDestino;
                        registroCurrentAltaProveedores += (item.RFC.Length == 13) ? "01" : "02";
                        var NombreBeneficiario = item.Beneficiario;
                        var nambeListaCompleta = item.Beneficiario.Split(' ');
                        var NombreCompleto = item.Beneficiario;
                        // For a 13-character RFC the beneficiary name is rebuilt from its
                        // space-separated tokens: five tokens "A B C D E" become "DE,B/C" and four
                        // tokens "A B C D" become "D,B/C", dropping the first token; any other
                        // count keeps the name as is.
                        if ((item.RFC.Length == 13))
                        {
                            switch (nambeListaCompleta.Length)
                            {
                                case 5:
                                    NombreCompleto = nambeListaCompleta[3] + nambeListaCompleta[4] + "," + nambeListaCompleta[1] + "/" + nambeListaCompleta[2];
                                    break;

                                case 4:
                                    NombreCompleto = nambeListaCompleta[3] + "," + nambeListaCompleta[1] + "/" + nambeListaCompleta[2];
                                    break;
                            }

                            // In this class " -/" is a range from space to slash, so besides
                            // letters, digits and the comma it keeps punctuation such as '.', '&'
                            // and '(' along with the "/" and "," added by the reordering; the
                            // result is cut and padded to 55.
                            Regex rgx2 = new Regex("[^a-zA-Z0-9 -/,]");
                            NombreBeneficiario = SubString(rgx2.Replace(NombreCompleto, ""), 55).PadRight(55, ' ');
                        }
                        else
                        {
                            // Names for other RFC lengths go through rgx, keeping only ASCII
                            // letters, digits, space and hyphen.
                            NombreBeneficiario = SubString(rgx.Replace(NombreBeneficiario, ""), 55).PadRight(55, ' ');
                        }

                        registroCurrentAltaProveedores += NombreBeneficiario;
                        registroCurrentAltaProveedores += SubString(rgx.Replace(item.Alias, ""), 20).PadRight(20, ' ');
                        registroCurrentAltaProveedores += "001";
                        // MaximoImporte goes through Convert.ToInt32 and is written as whole units
                        // padded to 14 digits, without the implied decimals used for payment
                        // amounts.
                        registroCurrentAltaProveedores += Convert.ToInt32(item.MaximoImporte).ToString().PadLeft(14, '0');
                        registroCurrentAltaProveedores += "D";
                        registroCurrentAltaProveedores += item.RFC.PadRight(18, ' ');
                        registroCurrentAltaProveedores += "04";
                        registroCurrentAltaProveedores += "".PadRight(40, ' ');
                        registroCurrentAltaProveedores += "".PadRight(10, ' ');
                        registroCurrentAltaProveedores += "".PadRight(2, ' ');

                        // The origin and destination descriptions set on the item are what the
                        // verification report shows through lista.
                        item.CuentaTransferenciaOrigen = string.Format("Banamex: Sucursal: {0}, Cuenta: {1}", item.SucursalBanco, item.CuentaBanco);
                        break;

                    case 2:
                        // Layout 2 sets account type "40" in both branches; BancoSAT 12 takes the
                        // destination account, while any other bank takes the CLABE, whose first
                        // three characters become the bank code.
                        if (item.BancoSAT == 12)
                        {
                            CVEBancoOrigen = "0012";
                            CVETipoCuentaDestino = "40";
                            CVENumeroCuentaDestino = SubString(item.CuentaBancoDestino, 20).PadLeft(20, '0');
                            item.CuentaTransferencia = string.Format("Bancomer: Sucursal: {0}, Cuenta: {1}", item.SucursalBancoDestino, item.CuentaBancoDestino);
                        }
                        else
                        {
                            CVEBancoOrigen = item.Clabe.Substring(0, 3).PadLeft(4, '0');
                            CVETipoCuentaDestino = "40";
                            CVENumeroCuentaDestino = SubString(item.Clabe, 20).PadLeft(20, '0');
                            item.CuentaTransferencia = string.Format("{0}: CLABE: {1}", item.BancoSATNombre, item.Clabe);
                        }

                        // Layout 2's one-time headers go to both files, each starting "H"; both
                        // buffers are cleared after writing so that this item's detail lines start
                        // empty.
                        if (!primerRegistroEscrito)
                        {
                            registroCurrent += "H";
                            registroCurrent += item.NoCliente.ToString().PadLeft(9, '0');
                            registroCurrent += objTransferencia.Fecha.ToString("yyyy-MM-dd");
                            registroCurrent += "01";
                            // Clave is right-aligned in four characters after "ARCHIVO", so Clave
                            // 7 gives "ARCHIVO   7", which is then padded to 30.
                            registroCurrent += ("ARCHIVO" + objTransferencia.Clave.ToString().PadLeft(4, ' ')).PadRight(30, ' ');
                            registroCurrent += "00";
                            registroCurrent += "".PadLeft(20, ' ');
                            registroCurrent += "".PadLeft(3, ' ');
                            registroCurrent += "".PadLeft(35, ' ');
                            registroCurrent += "".PadLeft(3, ' ');
                            registroCurrent += "".PadLeft(1251, ' ');

                            if (!string.IsNullOrEmpty(registroCurrent))
                            {
                                sw.WriteLine(registroCurrent);
                                archivo.Add(registroCurrent);
                            }
                            registroCurrent = "";

                            registroCurrentAltaProveedores += "H";
                            registroCurrentAltaProveedores += item.NoCliente.ToString().PadLeft(9, '0');
                            registroCurrentAltaProveedores += objTransferencia.Fecha.ToString("yyyy-MM-dd");
                            registroCurrentAltaProveedores += "GPPSA01".PadRight(10, ' ');
                            registroCurrentAltaProveedores += ("ARCHIVO" + objTransferencia.Clave.ToString().PadLeft(4, ' ')).PadRight(20, ' ');
                            registroCurrentAltaProveedores += "00";
                            registroCurrentAltaProveedores += "".PadRight(20, ' ');
                            registroCurrentAltaProveedores += "".PadRight(564, ' ');

                            if (!string.IsNullOrEmpty(registroCurrentAltaProveedores))
                            {
                                sw2.WriteLine(registroCurrentAltaProveedores);
                                archivoAltaProveedores.Add(registroCurrentAltaProveedores);
                            }
                            registroCurrentAltaProveedores = "";

                            primerRegistroEscrito = true;
                        }

                        // Detail line starting "DAP"; for BancoSAT 12 the reference fields are
                        // blank, otherwise they carry indx, so the third item writes "3" and
                        // "PAGOPROVEEDOR3" right-aligned in their fields.
                        registroCurrent += "D";
                        registroCurrent += "A";
                        registroCurrent += "P";
                        registroCurrent += "TRANSFERENCIA".PadRight(20, ' ');
                        registroCurrent += SubString(item.Alias, 30).PadRight(30, ' ');
                        registroCurrent += "PDA";
                        registroCurrent += item.BancoSAT == 12 ? "2" : "6";
                        registroCurrent += "".PadLeft(20, '0');
                        registroCurrent += "".PadLeft(15, ' ');
                        registroCurrent += item.BancoSAT == 12 ? "".PadLeft(25, ' ') : indx.ToString().PadLeft(25, ' ');
                        registroCurrent += item.BancoSAT == 12 ? "".PadLeft(37, ' ') : ("PAGOPROVEEDOR" + indx.ToString()).PadLeft(37, ' ');
                        registroCurrent += "".PadLeft(15, ' ');
                        registroCurrent += item.BancoSAT == 12 ? "".PadLeft(25, ' ') : ("PAGOPROVEEDOR" + indx.ToString()).PadLeft(25, ' ');
                        registroCurrent += item.BancoSAT == 12 ? "".PadLeft(37, ' ') : ("PAGOPROVEEDOR" + indx.ToString()).PadLeft(37, ' ');
                        registroCurrent += "N";
                        registroCurrent += "".PadLeft(8, ' ');
                        registroCurrent += item.BancoSAT == 12 ? "99" : "40";
                        registroCurrent += ("").PadLeft(35, ' ');
                        // Only ASCII letters and spaces survive this regex, before the name is cut
                        // to 40 characters.
                        var beneficiarioTmpD = System.Text.RegularExpressions.Regex.Replace(item.Beneficiario, "[^a-zA-Z ]", "").Replace("ñ", "n").Replace("Ñ", "N");
                        registroCurrent += SubString(beneficiarioTmpD, 40).PadRight(40, ' ');
                        registroCurrent += " ";
                        registroCurrent += ("").PadLeft(30, ' ');
                        registroCurrent += ("").PadLeft(40, ' ');
                        registroCurrent += " ";
                        registroCurrent += ("").PadLeft(30, ' ');
                        registroCurrent += "MXP";
                        registroCurrent += ("").PadLeft(11, ' ');
                        registroCurrent += ("").PadLeft(9, ' ');
                        registroCurrent += "OT";
                        // The amount uses a 15-character implied-decimal field, so 250.75 becomes
                        // "000000000025075".
                        registroCurrent += item.Importe.ToString("0.00").Replace(".", "").PadLeft(15, '0');
                        registroCurrent += ("").PadLeft(15, '0');
                        var cveCorreo = "00";
                        string correoTmp = "";
                        // The email flag becomes "01" with the address only when EnviarCorreo is
                        // set and Correo is not empty; otherwise the line gets "00" and 50 spaces.
                        if (item.EnviarCorreo && !string.IsNullOrEmpty(item.Correo))
                        {
                            cveCorreo = "01";
                            correoTmp = item.Correo;
                        }
                        registroCurrent += cveCorreo;
                        registroCurrent += SubString(correoTmp, 50).PadRight(50, ' ');
                        registroCurrent += "N";
                        registroCurrent += ("").PadLeft(8, '0');
                        registroCurrent += "0000";
                        registroCurrent += objTransferencia.Fecha.ToString("yyyy-MM-dd");
                        registroCurrent += "0001-01-01";
                        registroCurrent += "0001-01-01";
                        registroCurrent += "0001-01-01";
                        registroCurrent += objTransferencia.Fecha.ToString("yyyy-MM-dd");
                        registroCurrent += "N";
                        registroCurrent += " ";
                        registroCurrent += "0001-01-01";
                        registroCurrent += "700";
                        registroCurrent += ("").PadLeft(700, ' ');
                        registroCurrent += ("").PadLeft(10, ' ');
                        registroCurrent += ("").PadLeft(10, ' ');
                        registroCurrent += ("").PadLeft(2, ' ');
                        registroCurrent += ("").PadLeft(30, ' ');
                        registroCurrent += "0001-01-01";

                        // The provider detail starts "DA"; the shared write step below also adds a
                        // copy starting "DC". Currency is "MXP" for MonedaClave 1 and "USD" for
                        // any other value.
                        registroCurrentAltaProveedores += "D";
                        registroCurrentAltaProveedores += "A";
                        registroCurrentAltaProveedores += SubString(item.Alias, 30).PadRight(30, ' ');
                        registroCurrentAltaProveedores += "N    ";
                        registroCurrentAltaProveedores += item.MonedaClave == 1 ? "MXP" : "USD";
                        registroCurrentAltaProveedores += "99";
                        // BancoSAT 12 fills the 35-character account slot and leaves the CLABE
                        // slot zeroed; other banks do the reverse and also add the CVE bank code.
                        registroCurrentAltaProveedores += item.BancoSAT == 12 ? item.CuentaBancoDestino.PadLeft(35, '0') : "".PadLeft(35, '0');
                        registroCurrentAltaProveedores += item.BancoSAT == 12 ? "   " : "MXP";
                        registroCurrentAltaProveedores += item.BancoSAT == 12 ? "  " : "40";
                        registroCurrentAltaProveedores += item.BancoSAT == 12 ? "".PadLeft(35, '0') : item.Clabe.PadLeft(35, '0');
                        registroCurrentAltaProveedores += item.BancoSAT == 12 ? "    " : CVEBancoOrigen;
                        registroCurrentAltaProveedores += "".PadLeft(11, ' ');
                        registroCurrentAltaProveedores += "".PadLeft(9, ' ');
                        registroCurrentAltaProveedores += "".PadLeft(20, ' ');
                        registroCurrentAltaProveedores += "".PadLeft(15, ' ');
                        registroCurrentAltaProveedores += "".PadLeft(10, ' ');
                        registroCurrentAltaProveedores += objTransferencia.Fecha.ToString("yyyy-MM-dd");
                        // "F" for a 13-character RFC and "M" otherwise; the 50-character name
                        // field is filled only for "M", and the three 20-character name fields
                        // only for "F".
                        registroCurrentAltaProveedores += (item.RFC.Length == 13) ? "F" : "M";
                        var beneficiarioTmp2 = Regex.Replace(item.Beneficiario, "[^a-zA-Z ]", "").Replace("ñ", "n").Replace("Ñ", "N");
                        registroCurrentAltaProveedores += (item.RFC.Length == 13) ? "".PadLeft(50, ' ') : SubString(beneficiarioTmp2, 50).PadRight(50, ' ');
                        registroCurrentAltaProveedores += "".PadLeft(10, ' ');
                        registroCurrentAltaProveedores += "".PadLeft(10, ' ');
                        // Name parts come from the space-split tokens of beneficiario; with too
                        // few tokens the whole name is used, so "A B" has no third token and the
                        // whole "A B" fills this slot.
                        var segundonombre = beneficiario.Split(' ').Length > 2 ? beneficiario.Split(' ')[2] : beneficiario;
                        var segundonombreTmp =
                        segundonombre;
                        segundonombreTmp = Regex.Replace(segundonombreTmp, "[^a-zA-Z ]", "").Replace("ñ", "n").Replace("Ñ", "N");
                        registroCurrentAltaProveedores += (item.RFC.Length == 13) ? SubString(segundonombreTmp, 20).PadRight(20, ' ') : "".PadLeft(20, ' ');
                        var segudoNombre = beneficiario.Split(' ').Length > 1 ? beneficiario.Split(' ')[1] : beneficiario;
                        var segudoNombreTmp = segudoNombre;
                        segudoNombreTmp = Regex.Replace(segudoNombreTmp, "[^a-zA-Z ]", "").Replace("ñ", "n").Replace("Ñ", "N");
                        registroCurrentAltaProveedores += (item.RFC.Length == 13) ? SubString(segudoNombreTmp, 20).PadRight(20, ' ') : "".PadLeft(20, ' ');
                        var primerNombre = beneficiario.Split(' ').Length > 2 ? beneficiario.Split(' ')[2] : beneficiario;
                        var primerNombreTmp =
                        primerNombre;
                        primerNombreTmp = Regex.Replace(primerNombreTmp, "[^a-zA-Z ]", "").Replace("ñ", "n").Replace("Ñ", "N");
                        registroCurrentAltaProveedores += (item.RFC.Length == 13) ? SubString(primerNombreTmp, 20).PadRight(20, ' ') : "".PadLeft(20, ' ');
                        registroCurrentAltaProveedores += "".PadLeft(10, ' ');
                        registroCurrentAltaProveedores += item.RFC.PadRight(14, ' ');
                        registroCurrentAltaProveedores += "".PadRight(50, ' ');
                        registroCurrentAltaProveedores += "".PadRight(8, ' ');
                        registroCurrentAltaProveedores += "".PadRight(30, ' ');
                        registroCurrentAltaProveedores += "".PadRight(30, ' ');
                        registroCurrentAltaProveedores += "".PadRight(30, ' ');
                        registroCurrentAltaProveedores += "".PadRight(5, ' ');
                        registroCurrentAltaProveedores += " ";
                        registroCurrentAltaProveedores += "".PadRight(39, ' ');
                        registroCurrentAltaProveedores += "00";
                        registroCurrentAltaProveedores += "".PadLeft(50, ' ');
                        registroCurrentAltaProveedores += "00";
                        registroCurrentAltaProveedores += "".PadLeft(30, ' ');
                        registroCurrentAltaProveedores += "".PadLeft(8, ' ');

                        break;

                    case 3:
                        // BancoSAT 14 takes the destination account; other banks take the CLABE,
                        // whose first three characters become the bank code.
                        if (item.BancoSAT == 14)
                        {
                            CVEBancoOrigen = "0014";
                            CVETipoCuentaDestino = "40";
                            CVENumeroCuentaDestino = SubString(item.CuentaBancoDestino, 20).PadLeft(20, ' ');
                            item.CuentaTransferencia = string.Format("Santander: Sucursal: {0}, Cuenta: {1}", item.SucursalBancoDestino, item.CuentaBancoDestino);
                        }
                        else
                        {
                            CVEBancoOrigen = item.Clabe.Substring(0, 3).PadLeft(4, '0');
                            CVETipoCuentaDestino = "40";
                            CVENumeroCuentaDestino = SubString(item.Clabe, 20).PadLeft(20, ' ');
                            item.CuentaTransferencia = string.Format("{0}: CLABE: {1}", item.BancoSATNombre, item.Clabe);
                        }

                        // BancoSAT 14 writes an "LTX07" record with origin and destination
                        // accounts; other banks write "LTX05" with the CLABE, a five-character
                        // bank abbreviation and the beneficiary. Both use an 18-character amount
                        // and referencia, and Correo.PadRight needs a non-null Correo.
                        if (item.BancoSAT == 14)
                        {
                            registroCurrent += "LTX07";
                            registroCurrent += SubString(item.CuentaBanco, 18).PadRight(18, ' ');
                            registroCurrent += SubString(item.CuentaBancoDestino, 20).PadRight(20, ' ');
                            registroCurrent += item.Importe.ToString("0.00").Replace(".", "").PadLeft(18, '0');
                            registroCurrent += referencia.PadRight(40, ' ');
                            // FechaEmision is written as ddMMyyyy.
                            registroCurrent += item.FechaEmision.ToString("ddMMyyyy");
                            registroCurrent += item.Correo.PadRight(40, ' ');
                        }
                        else
                        {
                            registroCurrent += "LTX05";
                            registroCurrent += SubString(item.CuentaBanco, 18).PadRight(18, ' ');
                            registroCurrent += SubString(item.Clabe, 20).PadRight(20, ' ');
                            registroCurrent += SubString(item.BancoAbreviacion, 5).PadRight(5, ' ');
                            registroCurrent += SubString(item.Beneficiario, 40).PadRight(40, ' ');
                            registroCurrent += "0000";
                            registroCurrent += item.Importe.ToString("0.00").Replace(".", "").PadLeft(18, '0');
                            registroCurrent += "01001";
                            registroCurrent += referencia.PadRight(40, ' ');
                            registroCurrent += SubString(item.ReferenciaBancaria, 7).PadRight(7, ' ');
                            registroCurrent += item.Correo.PadRight(40, ' ');
                            registroCurrent += " ";
                            registroCurrent += "".PadRight(8, ' ');
                        }
                        break;

                    case 4:
                        // For BancoSAT 21 the record starts with indx padded to six digits (the
                        // fifth item gives "000005"), followed by 10-digit accounts and a
                        // 13-character amount.
                        if (item.BancoSAT == 21)
                        {
                            item.CuentaTransferencia = string.Format("HSBC: Cuenta: {0}", item.CuentaBancoDestino);
                            registroCurrent += indx.ToString().PadLeft(6, '0');
                            registroCurrent += SubString(item.CuentaBanco, 10).PadLeft(10, '0');
                            registroCurrent += SubString(item.CuentaBancoDestino, 10).PadLeft(10, '0');
                            registroCurrent += item.Importe.ToString("0.00").Replace(".", "").PadLeft(13, '0');
                            registroCurrent += "1";
                            registroCurrent += SubString(item.EmpresaNombre, 30).PadRight(30, ' ');
                            registroCurrent += SubString(item.Beneficiario, 40).PadRight(40, ' ');
                            registroCurrent += "0";
                            registroCurrent += "".PadRight(18, ' ');
                            registroCurrent += "".PadRight(13, '0');
                            registroCurrent += SubString(item.Correo, 60).PadRight(60, ' ');
                        }
                        else
                        {
                            item.CuentaTransferencia = string.Format("{0}: CLABE / No. Tarjeta: {1}", item.BancoSATNombre, item.Clabe);
                            registroCurrent += SubString(item.CuentaBanco, 10).PadLeft(10, '0');
                            registroCurrent += SubString(item.RFCOrdenante, 18).PadRight(18, ' ');
                            registroCurrent += SubString(item.Clabe, 20).PadLeft(20, '0');
                            // An 18-character CLABE supplies the bank field from the CLABE itself;
                            // otherwise BancoSAT is formatted with "00#", so 7 gives "007" and 21
                            // gives "021".
                            if (item.Clabe.Length == 18)
                            {
                                registroCurrent += SubString(item.Clabe, 3);
                            }
                            else
                            {
                                registroCurrent += item.BancoSAT.ToString("00#");
                            }

                            registroCurrent += SubString(item.Beneficiario, 34).PadRight(34, ' ');
                            registroCurrent += item.Importe.ToString("0.00").Replace(".", "").PadLeft(18, '0');
                            registroCurrent += SubString(item.ReferenciaBancaria, 7).PadLeft(7, '0');
                            registroCurrent += SubString(item.EmpresaNombre, 40).PadRight(40, ' ');
                            registroCurrent += "".PadRight(16, ' ');
                        }

                        item.CuentaTransferenciaOrigen = string.Format("HSBC: Sucursal: {0}, Cuenta: {1}", item.SucursalBanco, item.CuentaBanco);
                        break;

                    case 5:
                        // BancoSAT 999, MonedaClave 5 or Moneda "DOLARES" gives a fixed-width
                        // record starting "13" with trimmed and padded fields; any other case
                        // gives a tab-separated line. Moneda.ToUpper needs a non-null Moneda.
                        if (item.BancoSAT == 999 || item.MonedaClave == 5 || item.Moneda.ToUpper() == "DOLARES")
                        {
                            registroCurrent = (item.BancoSAT == 999 || item.MonedaClave == 5 || item.Moneda.ToUpper() == "DOLARES") ? "13" : "04";
                            registroCurrent += item.Alias.Trim().PadRight(13, ' ');
                            registroCurrent += SubString(item.CuentaBanco, 20).Trim().PadLeft(20, '0');
                            registroCurrent += (item.BancoSAT == 999) ? SubString(item.CuentaBancoDestino, 30).Trim().PadLeft(30, '0') : SubString(item.Clabe, 30).Trim().PadLeft(30, '0');
                            registroCurrent += item.Importe.ToString("0.00").Replace(".", "").PadLeft(14, '0');
                            registroCurrent += item.ReferenciaBancaria.Trim().PadLeft(10, '0');
                            registroCurrent += "0".PadLeft(7, '0');
                            registroCurrent += SubString(item.Beneficiario, 40).Trim().PadRight(40, ' ');
                            registroCurrent += "2";
                            registroCurrent += "2";
                            registroCurrent += SubString(item.RFCOrdenante, 13).Trim().PadRight(13, ' ');
                            registroCurrent += "0".PadLeft(14, '0');
                            registroCurrent += SubString(item.Correo, 39).Trim().PadRight(39, ' ');
                            // This date comes from DateTime.Now at this moment, not from
                            // objTransferencia.Fecha.
                            registroCurrent += System.DateTime.Now.ToString("ddMMyyyy");
                            registroCurrent += (item.BancoSAT == 999 ? item.Beneficiario : "PAGO PROVEEDOR").PadRight(99, ' ');
                            registroCurrent += "1";
                        }
                        else
                        {
                            // In the tab-separated line, BancoSAT 72 starts with "02" and uses the
                            // destination account, a 10-character reference and "x"; other banks
                            // start with "04" and use the CLABE, a 7-character reference and "PAGO
                            // PROVEEDOR". Here the amount keeps its decimal point, for example
                            // "1234.50".
                            registroCurrent = item.BancoSAT == 72 ? "02" + "\t" : "04" + "\t";
                            registroCurrent += SubString(item.Alias, 13) + "\t";
                            registroCurrent += SubString(item.CuentaBanco, 10) + "\t";
                            registroCurrent += (item.BancoSAT == 72 ? item.CuentaBancoDestino : item.Clabe) + "\t";
                            registroCurrent += item.Importe.ToString("0.00") + "\t";
                            registroCurrent += SubString(item.ReferenciaBancaria.Trim(), item.BancoSAT == 72 ? 10 : 7) + "\t";
                            registroCurrent += SubString(item.Beneficiario, 30) + "\t";
                            registroCurrent += SubString(item.RFCOrdenante, 13) + "\t";
                            registroCurrent += "0" + "\t";
                            registroCurrent += "" + "\t";
                            registroCurrent += (item.BancoSAT == 72 ? "x" : "PAGO PROVEEDOR") + "\t";
                        }

                        // Layout 5 builds two tab-separated lines side by side: the provider line
                        // marked "AR" and archivoTotales marked "AC", both starting with the
                        // SubString of Alias. The beneficiary loses '.' and ','; archivoTotales
                        // carries "001" for BancoSAT 72 or "040" otherwise, the bank formatted
                        // with "00#", and the account.
                        registroCurrentAltaProveedores = SubString(item.Alias, 13) + "\t";
                        archivoTotales = SubString(item.Alias, 13) + "\t";
                        registroCurrentAltaProveedores += "AR" + "\t";
                        archivoTotales += "AC" + "\t";
                        registroCurrentAltaProveedores += SubString(item.Beneficiario, 60).Replace(".", "").Replace(",", "") + "\t";
                        archivoTotales += "" + "\t";
                        registroCurrentAltaProveedores += SubString(item.RFC, 13) + "\t";
                        archivoTotales += "" + "\t";
                        registroCurrentAltaProveedores += "123456789012345" + "\t";
                        archivoTotales += "" + "\t";
                        registroCurrentAltaProveedores += SubString(item.Beneficiario, 20).Replace(".", "").Replace(",", "") + "\t";
                        archivoTotales += "" + "\t";
                        registroCurrentAltaProveedores += SubString(item.Correo, 39) + "\t";
                        archivoTotales += "" + "\t";
                        registroCurrentAltaProveedores += "" + "\t";
                        archivoTotales += (item.BancoSAT == 72 ? "001" : "040") + "\t";
                        registroCurrentAltaProveedores += "" + "\t";
                        archivoTotales += SubString(item.Moneda, 7) + "\t";
                        registroCurrentAltaProveedores += "" + "\t";
                        archivoTotales += item.BancoSAT.ToString("00#") + "\t";
                        registroCurrentAltaProveedores += "x" + "\t";
                        archivoTotales += (item.BancoSAT == 72 ? item.CuentaBancoDestino : item.Clabe) + "\t";

                        item.CuentaTransferenciaOrigen = string.Format("BANORTE: Sucursal: {0}, Cuenta: {1}", item.SucursalBanco, item.CuentaBanco);
                        break;
                }

                // Shared write step: each non-empty line goes to its file and to the matching
                // in-memory list, so the two stay in the same order.
                if (!string.IsNullOrEmpty(registroCurrent))
                {
                    sw.WriteLine(registroCurrent);
                    archivo.Add(registroCurrent);
                }

                if (!string.IsNullOrEmpty(registroCurrentAltaProveedores))
                {
                    sw2.WriteLine(registroCurrentAltaProveedores);
                    archivoAltaProveedores.Add(registroCurrentAltaProveedores);

                    // Layout 2 needs each provider detail twice; the copy replaces the first two
                    // characters, so "DA..." becomes "DC..." with the rest unchanged.
                    if (item.Layout == 2)
                    {
                        var registroCurrentAltaProveedores2 = "DC" + registroCurrentAltaProveedores.Substring(2, registroCurrentAltaProveedores.Length - 2);
                        sw2.WriteLine(registroCurrentAltaProveedores2);
                        archivoAltaProveedores.Add(registroCurrentAltaProveedores2);
                    }

                    // archivoTotales is only non-empty for layout 5; because it is nested here, it
                    // is written only when the provider line is.
                    if (!string.IsNullOrEmpty(archivoTotales))
                    {
                        sw2.WriteLine(archivoTotales);
                        archivoAltaProveedores.Add(archivoTotales);
                    }
                }

                // The buffers are cleared so the trailer check below starts from empty strings.
                registroCurrent = "";
                registroCurrentAltaProveedores = "";
                archivoTotales = "";

                // Trailer lines are written once, after the last item of lista, according to that
                // item's Layout; layouts other than 2 and 4 have none.
                if (indx == lista.Count)
                {
                    registroCurrent = "";
                    registroCurrentAltaProveedores = "";

                    switch (item.Layout)
                    {
                        case 2:
                            registroCurrent += "T";
                            // Count and total come from ListaTmp, the list before layout 2
                            // grouping, so four payments merged into three lines report a count of
                            // 4. A total of 100 + 50.25 gives "000000000015025".
                            registroCurrent += ListaTmp.Count.ToString("0").PadLeft(10, '0');
                            registroCurrent += ListaTmp.Select(f => f.Importe).Sum().ToString("0.00").Replace(".", "").PadLeft(15, '0');
                            registroCurrent += ("").PadLeft(10, '0');
                            registroCurrent += ("").PadLeft(15, '0');
                            registroCurrent += ("").PadLeft(10, '0');
                            registroCurrent += ("").PadLeft(15, '0');
                            registroCurrent += ("").PadLeft(10, '0');
                            registroCurrent += ("").PadLeft(15, '0');
                            registroCurrent += ("").PadLeft(10, '0');
                            registroCurrent += ("").PadLeft(15, '0');
                            registroCurrent += ("").PadLeft(10, '0');
                            registroCurrent += ("").PadLeft(15, '0');
                            registroCurrent += ("").PadLeft(10, '0');
                            registroCurrent += ("").PadLeft(15, '0');
                            registroCurrent += ("").PadLeft(10, '0');
                            registroCurrent += ("").PadLeft(15, '0');
                            registroCurrent += ("").PadLeft(10, '0');
                            registroCurrent += ("").PadLeft(15, '0');
                            registroCurrent += "".PadLeft(1115, ' ');

                            registroCurrentAltaProveedores += "T";
                            // The provider trailer also writes ListaTmp.Count twice, with
                            // zero-filled counters around it.
                            registroCurrentAltaProveedores += ListaTmp.Count.ToString("0").PadLeft(10, '0');
                            registroCurrentAltaProveedores += ("").PadLeft(10, '0');
                            registroCurrentAltaProveedores += ListaTmp.Count.ToString("0").PadLeft(10, '0');
                            registroCurrentAltaProveedores += ("").PadLeft(10, '0');
                            registroCurrentAltaProveedores += ("").PadLeft(10, '0');
                            registroCurrentAltaProveedores += ("").PadLeft(10, '0');
                            registroCurrentAltaProveedores += "".PadLeft(575, ' ');
                            break;

                        case 4:
                            // Layout 4 trailer: "000001", the count padded to six digits, and a
                            // fixed 40-character description, so 12 payments give "000001000012"
                            // before the text.
                            registroCurrent += "000001";
                            registroCurrent += ListaTmp.Count.ToString("0").PadLeft(6, '0');
                            registroCurrent += "transferencia a terceros".PadRight(40, ' ');
                            break;
                    }
                }

                if (!string.IsNullOrEmpty(registroCurrent))
                {
                    sw.WriteLine(registroCurrent);
                    archivo.Add(registroCurrent);
                }

                if (!string.IsNullOrEmpty(registroCurrentAltaProveedores))
                {
                    sw2.WriteLine(registroCurrentAltaProveedores);
                    archivoAltaProveedores.Add(registroCurrentAltaProveedores);
                }
            }

            // Both writers are closed before the files are zipped; closing a StreamWriter also
            // closes its FileStream.
            sw.Close();
            sw2.Close();

            // With an empty list nothing is updated or saved, though the empty files and the zip
            // are still produced.
            if (ListaTmp.Count > 0)
            {
                // Ids are joined with the invariant culture, for example "15,16,20", and each
                // cheque gets fechaArchivoLayout set to the batch date as yyyyMMdd, using the
                // transaction fetched at the start.
                var idsTransferenciaLayout = string.Join(",", ListaTmp.Select(f => Convert.ToInt64(f.Id).ToString(System.Globalization.CultureInfo.InvariantCulture)).ToList().ToArray());
                servicesBD.ExecuteNonQuery(string.Format("update tblCheques set fechaArchivoLayout = '{0}' where id in ({1})", objTransferencia.Fecha.ToString("yyyyMMdd"), idsTransferenciaLayout), objTransaction);
                // Lines are joined with "¬" before Base64 encoding, so the stored content can be
                // split back into the lines written to each file.
                objTransferencia.Contenido = VelleLio.Base.Security.EncryptionHelper.Base64Encode(string.Join("¬", archivo.ToArray()));
                objTransferencia.ContenidoAltaProveedores = VelleLio.Base.Security.EncryptionHelper.Base64Encode(string.Join("¬", archivoAltaProveedores.ToArray()));
                // The batch is saved with the user id taken from sm.idUsuario through
                // Convert.ToInt32.
                objTransferencia.Usuario = new UsuarioDTO() { Id = Convert.ToInt32(sm.idUsuario) };
                servicesLayout.Save(objTransferencia);
            }

            // The zip takes the payments file path with ".txt" replaced by ".zip"; an earlier zip
            // with the same name is deleted first.
            var archivoZipFullName = archivoFullName.Replace(".txt", ".zip");
            if (System.IO.File.Exists(archivoZipFullName))
            {
                System.IO.File.Delete(archivoZipFullName);
            }
            var zip = new ZipFile();
            // Files are added at the zip root; the provider file is left out when the last item's
            // layout was 3 or 4, which write no provider lines.
            zip.AddFile(archivoFullName, "");
            if (layout != 3 && layout != 4)
            {
                zip.AddFile(archivoAltaProveedoresFullName, "");
            }

            zip.Save(archivoZipFullName);
            // Parameters for the verification report; ListObject is lista, whose items now carry
            // CuentaTransferencia and, for layouts 1, 4 and 5, CuentaTransferenciaOrigen.
            objParametros.Titulo = "Verificador de Archivo Layout";
            objParametros.TipoReporte = "true";
            objParametros.Entidad = "rptLayoutBanco";
            objParametros.Hql = "";
            objParametros.OcultarEncabezados = false;
            objParametros.IsTotalesDetalles = "1";
            objParametros.NombrePantalla = "";
            objParametros.NumeroCeros = "";
            objParametros.Seleccion = "";
            objParametros.Rango = "";
            objParametros.ListObject = lista;

            // The parameters are kept in Session under "ImpresionParametros" so a later request
            // can read them.
            Session["ImpresionParametros"] = objParametros;

            // The client receives the zip's path relative to the application, inside RespaldoBD,
            // as the message.
            return new VelleLio.Base.View.JsonDataResult("{success:true,message:'RespaldoBD/" + objTransferencia.Nombre + ".zip'}");
        }
    }
}
