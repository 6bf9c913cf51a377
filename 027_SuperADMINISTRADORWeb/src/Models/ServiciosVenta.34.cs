/*
 * Renders a sale as a fixed-column plain-text form, writes it to a new file and returns the file's
 * relative path. GrabarArchivoSalidaVenta builds the text in one StringBuilder in three guarded
 * stages: the header, then a block of sixteen detail slots that also carries totals and the
 * comment, then the file write. Each stage rewraps its exception with a stage message. Every field
 * is fitted to its column by ObtenerLineaFactura, which only pads right or cuts, or by
 * ObtenerLineaFacturaDetalle, which can also right-align, center or wrap. Both helpers replace
 * accented vowels with plain ones before measuring, so the widths count the plain text.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using NHibernate;
using System.Web.Security;
using DataDynamics.ActiveReports;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Venta, long>
                                , IServiciosVenta
    {
        /// <summary>
        /// Returns "FMatrizP/" plus the generated file name on success, or an empty string if any
        /// stage throws. The outer catch discards the rewrapped stage exceptions, so a caller never
        /// sees their messages.
        /// </summary>
        public string GrabarArchivoSalidaVenta(Venta v)
        {
            // Stays empty unless the write stage reaches its last line.
            string retorno = "";
            try
            {
                StringBuilder archivo = new StringBuilder();

                //Encabezado

                try {
                    archivo.Append(Environment.NewLine);
                    // The date goes in a 20-column field after 75 blank columns, and Serie plus
                    // Folio follow unpadded. The time designator is lowercased and its spaced form
                    // is collapsed, so a time rendered as "03:15p. m." prints as "03:15pm". A null
                    // HoraEmision throws here and ends in the empty return.
                    archivo.Append(ObtenerLineaFactura(75, " ") +
                                        ObtenerLineaFactura(20, v.HoraEmision.Value.ToLocalTime().ToString("dd/MM/yyyy hh:mmtt").ToString().ToLower().Replace("a. m.", "am").Replace("p. m.", "pm"))
                                        + "     "
                                        + v.Serie + v.Folio);
                    archivo.Append(Environment.NewLine);
                    archivo.Append(Environment.NewLine);
                    archivo.Append(Environment.NewLine);
                    // The client name takes 49 columns, a gap takes 8, and the consignee name and
                    // phone take 41. Without a ConsignadoA that last column is blank, and without
                    // its Direccion only the name is shown.
                    archivo.Append(ObtenerLineaFactura(49, v.Cliente.Nombre.ToUpper()) +
                                        ObtenerLineaFactura(8, " ") +
                                        ObtenerLineaFactura(41, (v.ConsignadoA != null) ? v.ConsignadoA.Nombre + " " + ((v.ConsignadoA.Direccion != null) ? v.ConsignadoA.Direccion.Telefono : "") : ""));
                    archivo.Append(Environment.NewLine);
                    archivo.Append(Environment.NewLine);
                    archivo.Append(ObtenerLineaFactura(49, v.Cliente.Direccion.DireccionFormatoReporte.ToUpper()) +
                                        ObtenerLineaFactura(8, " ") +
                                        ObtenerLineaFactura(41, ((v.ConsignadoA != null) ? ((v.ConsignadoA.Direccion != null) ? v.ConsignadoA.Direccion.DireccionFormatoReporte.ToUpper() : "") : "")));
                    archivo.Append(Environment.NewLine);
                    // This row uses a 6-column gap and a 28-column consignee field, unlike the 8
                    // and 41 of the rows above. Any null Ciudad, EstadoNombre or PaisNombre on the
                    // client throws through ToUpper.
                    archivo.Append(ObtenerLineaFactura(49, v.Cliente.Direccion.Ciudad.ToUpper() + ", " +
                                        v.Cliente.Direccion.EstadoNombre.ToUpper() + ", " + v.Cliente.Direccion.PaisNombre.ToUpper()) +
                                        ObtenerLineaFactura(6, " ") +
                                        ObtenerLineaFactura(28, (v.ConsignadoA != null) ? ((v.ConsignadoA.Direccion != null) ? v.ConsignadoA.Direccion.Colonia.ToUpper() + ", " + v.ConsignadoA.Direccion.Ciudad.ToUpper() + ", " + v.ConsignadoA.Direccion.EstadoNombre.ToUpper() + ", " + v.ConsignadoA.Direccion.PaisNombre.ToUpper() : "") : ""));
                    archivo.Append(Environment.NewLine);
                    // The RFC and Codigo fields are padded, but the copy document series and folio
                    // after "Facturas: " are appended at their full length.
                    archivo.Append(ObtenerLineaFactura(28, "R.F.C. " + v.Cliente.Rfc.ToUpper()) +
                                        ObtenerLineaFactura(20, "   Codigo: " + v.Cliente.Clave) +
                                        ObtenerLineaFactura(7, " ") +
                                        "Facturas: " + v.SerieDocumentoCopia.ToString() + v.FolioDocumentoCopia);
                    archivo.Append(Environment.NewLine);
                    archivo.Append(ObtenerLineaFactura(30, v.Cliente.Direccion.Telefono.ToUpper()));
                    archivo.Append(Environment.NewLine);
                    // A cancelled sale gets a two-line starred banner with the cancellation date.
                    // Otherwise a single blank line stands in its place.
                    if (v.FechaCancelacion.HasValue) {
                        archivo.Append(ObtenerLineaFacturaDetalle(10, " ") +
                                    ObtenerLineaFacturaDetalle(70, "* * * * * * * * * * * * C  A  N  C  E  L  A  D  O * * * * * * * * * * * * "));
                        archivo.Append(Environment.NewLine);
                        archivo.Append(ObtenerLineaFacturaDetalle(10, " ") +
                                    ObtenerLineaFacturaDetalle(70, "* * * * * * * * * * * * " + v.FechaCancelacion.Value.ToString("dd/MM/yyyy") + " * * * * * * * * * * * * "));
                        archivo.Append(Environment.NewLine);

                    }
                    else
                    {
                        archivo.Append(Environment.NewLine);
                    }
                    archivo.Append(Environment.NewLine);
                } catch (Exception ex){
                    throw new Exception("Error al armar el encabezado: " + ex.Message);
                }

                //Item del arreglo de productos
                try
                {
                    // Sixteen slots (i from 0 to 15) are printed. Slots beyond the detail count
                    // are used for the totals at i == 13 and the comment at i == 14, so those
                    // appear only when the sale has at most 13 or 14 items. A wrapped description
                    // emits several lines but still uses one slot.
                    for (int i = 0; i <= 15; i++)
                    {
                        if (i < v.Detalle.Count)
                        {
                            VentaDetalle item = v.Detalle[i];

                            // A description of exactly 45 characters still fits on one line,
                            // because ObtenerLineaFacturaDetalle pads it rather than cutting. The
                            // columns are 11 + 1 + 45 + 5 + 11 + 8 + 3 + 8, which gives 92
                            // characters.
                            if (item.Descripcion.Length <= 45)
                            {
                                archivo.Append(ObtenerLineaFacturaDetalle(11, item.ClaveArticuloRender) +
                                " " +
                                ObtenerLineaFacturaDetalle(45, item.Descripcion.ToUpper()) +
                                ObtenerLineaFactura(5, " ") +
                                    ObtenerLineaFacturaDetalle(11, item.OtrasConversiones) +
                                ObtenerLineaFacturaDetalle(8, item.Cantidad1.ToString("#,##0.##"), TextAlignment.Right) +
                                ObtenerLineaFactura(3, " ") +
                                ObtenerLineaFacturaDetalle(8, item.UnidadMedida1Nombre.ToUpper(), TextAlignment.Center));
                                archivo.Append(Environment.NewLine);
                            }
                            else {
                                string texto = item.Descripcion;
                                // star is the offset in Descripcion where the next chunk begins.
                                // texto holds what remains from that offset.
                                int star = 45;
                                
                                int cuenta = 0;
                                while (!string.IsNullOrEmpty(texto))
                                {                                   
                                    if (texto.Length > 45)
                                    {                                        
                                        string aux = texto.Substring(0, 45);
                                        // Only the first chunk carries the code, quantity and unit
                                        // columns, and only it is uppercased. Later chunks print
                                        // the description text as it is.
                                        if (cuenta == 0)
                                        {
                                            archivo.Append(ObtenerLineaFacturaDetalle(11, item.ClaveArticuloRender) +
                                            " " +
                                            ObtenerLineaFacturaDetalle(45, aux.ToUpper()) +
                                            ObtenerLineaFactura(5, " ") +
                                                ObtenerLineaFacturaDetalle(11, item.OtrasConversiones) +
                                            ObtenerLineaFacturaDetalle(8, item.Cantidad1.ToString("#,##0.##"), TextAlignment.Right) +
                                            ObtenerLineaFactura(3, " ") +
                                            ObtenerLineaFacturaDetalle(8, item.UnidadMedida1Nombre.ToUpper(), TextAlignment.Center));
                                        }
                                        else
                                        {
                                            // Continuation lines indent 17 columns, while the
                                            // first line's description starts at column 12.
                                            archivo.Append(ObtenerLineaFacturaDetalle(17, " ") +
                                            ObtenerLineaFacturaDetalle(45, aux));
                                        }
                                        archivo.Append(Environment.NewLine);
                                        // With 100 characters, the first pass prints characters
                                        // 0–44 and moves star to 90, because 55 remain. The next
                                        // pass prints characters 45–89 and moves star to 100. The
                                        // last 10 characters then go through the else branch
                                        // below.
                                        texto = item.Descripcion.Substring(star, item.Descripcion.Length - star);
                                        if (texto.Length > 45)
                                        {
                                            star += 45;
                                        }
                                        else
                                        {
                                            star += texto.Length;
                                        }
                                    }
                                    else
                                    {
                                        // The final chunk of 45 characters or fewer ends the loop
                                        // by clearing texto.
                                        archivo.Append(ObtenerLineaFacturaDetalle(17, " ") +
                                            ObtenerLineaFacturaDetalle(45, texto));

                                        archivo.Append(Environment.NewLine);
                                        texto = "";
                                    }
                                    
                                    cuenta++;
                                }
                            }
                        }
                        else
                        {
                            //Imprimir total en litros
                            if (i == 13)
                            {
                                // TotalVolumen is formatted with two decimals and followed by its
                                // unit, UmTotalVolumen.
                                string totalLitros = string.Format("Total: {0} {1}", v.TotalVolumen.ToString("#,##0.00"), v.UmTotalVolumen);
                                if (v.FechaCancelacion.HasValue)
                                {
                                    archivo.Append(ObtenerLineaFacturaDetalle(10, " ") +
                                        ObtenerLineaFacturaDetalle(70, "* * * * * * * * * * * * C  A  N  C  E  L  A  D  O * * * * * * * * * * * * "));
                                    archivo.Append(Environment.NewLine);
                                    archivo.Append(ObtenerLineaFacturaDetalle(10, " ") +
                                    ObtenerLineaFacturaDetalle(70, "* * * * * * * * * * * * " + v.FechaCancelacion.Value.ToString("dd/MM/yyyy") + " * * * * * * * * * * * * "));
                                    archivo.Append(Environment.NewLine);

                                }
                                else
                                {
                                    // For an uncancelled sale, the pending-amount line with Total
                                    // is printed only when the account key is 3 and the company
                                    // name matches one of these two literal names exactly.
                                    if (v.CuentaVenta.Clave == 3 && (v.Empresa.Nombre == "COMERCIAL EJEMPLO NORTE" || v.Empresa.Nombre == "DISTRIBUIDORA EJEMPLO SUR")) 
                                    {
                                        archivo.Append(ObtenerLineaFacturaDetalle(10, " ") +
                                        ObtenerLineaFacturaDetalle(70, "* *  * *  * *  * *  P O R    C O B R A R : " + v.Total.ToString("#,##0.00") + " * *  * *  * *  * *"));
                                        archivo.Append(Environment.NewLine);
                                    }
                                }
                                // Because i is 13 here, the test below fails, and its else adds
                                // one more newline after this total line.
                                archivo.Append(ObtenerLineaFacturaDetalle(40, totalLitros));
                                archivo.Append(Environment.NewLine);
                            }
                            // The comment is cut to 96 columns by ObtenerLineaFactura, after
                            // Tools.quitarCodigoHTML is applied. Any other empty slot prints a
                            // blank line.
                            if (i == 14 && !string.IsNullOrEmpty(v.TextoComentario))
                            {
                                archivo.Append(ObtenerLineaFactura(96, Tools.quitarCodigoHTML(v.TextoComentario)));
                                archivo.Append(Environment.NewLine);
                            }
                            else
                            {
                                archivo.Append(Environment.NewLine);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error al armar los detalles: " + ex.Message);
                }

                try
                {
                    // Files go under the application base directory, which is created on first
                    // use.
                    string ruta = AppDomain.CurrentDomain.BaseDirectory.ToString() + "\\FMatrizP\\";
                    // The current tick count makes each name distinct. If a file with the same
                    // name exists, the next step removes it before writing.
                    string arche = DateTime.Now.Ticks.ToString() + "impMatPKM.txt";
                    string pathString = ruta + arche;
                    if (!System.IO.Directory.Exists(ruta))
                    {
                        System.IO.Directory.CreateDirectory(ruta);
                    }
                    if (System.IO.File.Exists(pathString)) { System.IO.File.Delete(pathString); }
                    // Code page 1252 is the Windows Western European single-byte encoding, so each
                    // character written becomes one byte.
                    System.IO.File.WriteAllText(pathString, archivo.ToString(), Encoding.GetEncoding(1252));
                    // The returned path uses a forward slash and is relative to the base
                    // directory, not the full disk path.
                    retorno = "FMatrizP/" + arche;
                }
                catch (Exception ex)
                {
                    throw new Exception("Error al grabar el archivo: " + ex.Message);
                }
            }
            catch { }
            return retorno;
        }

        /// <summary>
        /// With saltar false, text longer than ncar is cut to ncar − 2 characters. Text that fits
        /// is padded to ncar according to align: Left pads on the right, Right pads on the left,
        /// and Center splits the gap. Any other align value returns an empty string. A null cadena
        /// throws at the length test.
        /// </summary>
        private static string ObtenerLineaFacturaDetalle(int ncar, string cadena, TextAlignment align = TextAlignment.Left, bool saltar = false)
        {
            string cadenaRetorna = "";
            if (!string.IsNullOrEmpty(cadena))
            {
                cadena = cadena.Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u").Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U");
            }
            if (cadena.Length > ncar)
            {
                if (!saltar)
                {
                    // The cut result is two columns narrower than the field. For example, ncar 8
                    // with "ABCDEFGHIJ" gives "ABCDEF".
                    cadenaRetorna = cadena.Substring(0, ncar - 2);
                }
                else
                {
                    // Wrapping splits the text into ncar-wide pieces, each ended by a newline.
                    // With ncar 5, "ABCDEFGHIJKL" gives "ABCDE", "FGHIJ" and "KL". The returned
                    // value ends with a newline and is not padded.
                    string texto = cadena;
                    string retu = "";
                    int star = ncar;
                    while (!string.IsNullOrEmpty(texto))
                    {
                        if (texto.Length > ncar)
                        {
                            string aux = texto.Substring(0, ncar);
                            retu += aux + Environment.NewLine;
                            // star advances by ncar while more than ncar characters remain, and
                            // otherwise by the remainder. texto is always a suffix of the original
                            // cadena.
                            texto = cadena.Substring(star, cadena.Length - star);
                            if (texto.Length > ncar)
                            {
                                star += ncar;
                            }
                            else
                            {
                                star += texto.Length;
                            }
                        }
                        else
                        {
                            retu += texto + Environment.NewLine;
                            texto = "";
                        }
                    }
                    return retu;
                }

            }
            else
            {
                if (align == TextAlignment.Left)
                {
                    cadenaRetorna = cadena + (new string(' ', ncar - cadena.Length));
                }
                else if (align == TextAlignment.Right)
                {
                    cadenaRetorna = (new string(' ', ncar - cadena.Length)) + cadena;

                }
                else if (align == TextAlignment.Center)
                {
                    // fin is half the gap, rounded down, and goes on both sides. With ncar 8, "KG"
                    // gives three spaces each side, 8 columns, but "LTS" gives two each side, 7
                    // columns. The total never exceeds ncar, so the truncation below does not take
                    // effect.
                    int fin = ncar - cadena.Length;
                    fin = fin / 2;
                    cadenaRetorna = (new string(' ', fin)) + cadena;
                    cadenaRetorna += new string(' ', fin);
                    if (cadenaRetorna.Length > ncar)
                    {
                        cadenaRetorna = cadenaRetorna.Substring(0, ncar);
                    }

                }
            }
            return cadenaRetorna;
        }

        /// <summary>
        /// Pads the text on the right to ncar. Longer text is cut to ncar − 2 characters, as in the
        /// detail helper. A null cadena throws at the length test, and ncar below 2 with longer
        /// text throws in Substring.
        /// </summary>
        private static string ObtenerLineaFactura(int ncar, string cadena)
        {
            string setcadena = "";
            if (!string.IsNullOrEmpty(cadena))
            {
                cadena = cadena.Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u").Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U");
            }
            if (cadena.Length > ncar)
            {
                setcadena = cadena.Substring(0, ncar - 2);
            }
            else
            {
                setcadena = cadena + (new string(' ', ncar - cadena.Length));
            }
            return setcadena;
        }


    }
}
