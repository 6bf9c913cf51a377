/*
 * Turns raw sale data from the web client into the entity graph of a sale (Venta), mainly by
 * merging positional object arrays into the child collections of a sale or of one sale line. Each
 * Obtener...PorArray method follows the same reconcile pattern: column 0 of each input row is
 * matched by Id against the existing collection, matched entries are updated in place, unmatched
 * rows are appended, and afterwards every entry with a non-zero Id that no row matched is removed.
 * Inventory lots are parsed from a delimited string instead of an array. Smaller helpers escape
 * XML characters in the sale's names and addresses, normalise addenda text, and read per-branch
 * settings cached in ASP.NET application state.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Web;
    using System.Web.Hosting;

    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;

    using Spring.Context;
    using Spring.Context.Support;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;

    /// <summary>
    /// Servicios de venta.
    /// </summary>
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        /// <summary>
        /// The obtener venta información aduanera por array.
        /// </summary>
        /// <param name="informacionAduanera">
        /// The informacion aduanera.
        /// </param>
        /// <param name="detalle">
        /// The detalle.
        /// </param>
        private void ObtenerVentaInformacionAduaneraPorArray(Array informacionAduanera, VentaDetalle detalle)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            // The list is created on demand so that the Id lookups and Add calls below work on a
            // sale line that had no customs data yet.
            if (detalle.InformacionAduanera == null)
            {
                detalle.InformacionAduanera = new List<VentaDetalleInformacionAduanera>();
            }

            // Despite its name, this list collects the Ids of existing entries that an input row
            // matched; the final loop keeps exactly those and removes every other entry whose Id
            // is non-zero.
            ArrayList temporalToDelete = new ArrayList();
            foreach (Array valores in informacionAduanera)
            {
                var informacion = new VentaDetalleInformacionAduanera();
                var ok = false;
                var exists = false;
                var longTemp = 0L;

                // Column 0 holds the entry Id. A value that fails to parse leaves longTemp at 0,
                // so the row is treated as new. Column 0 must not be null, because ToString is
                // called on it directly.
                ok = long.TryParse(valores.GetValue(0).ToString(), out longTemp);
                if (longTemp > 0)
                {
                    // A positive Id that is not found in the collection still produces a fresh
                    // object, which is appended below without taking that Id.
                    informacion = detalle.InformacionAduanera.Where(f => f.Id.Equals(longTemp)).ToList().FirstOrDefault();
                    if (informacion == null)
                        informacion = new VentaDetalleInformacionAduanera();
                    else
                        exists = true;
                }

                // Columns 1 to 4 are copied only when not null, so a null cell leaves the existing
                // value of a matched entry unchanged.
                if (valores.GetValue(1) != null)
                {
                    informacion.Aduana = valores.GetValue(1).ToString();
                }

                if (valores.GetValue(2) != null)
                {
                    informacion.Agencia = valores.GetValue(2).ToString();
                }

                if (valores.GetValue(3) != null)
                {
                    // The date is read as day/month/year: split part 2 is the year, part 1 the
                    // month and part 0 the day. A text without two slashes throws
                    // IndexOutOfRangeException, and non-numeric parts throw FormatException.
                    informacion.Fecha = new DateTime(int.Parse(valores.GetValue(3).ToString().Split('/')[2]),
                        int.Parse(valores.GetValue(3).ToString().Split('/')[1]),
                        int.Parse(valores.GetValue(3).ToString().Split('/')[0]));
                }

                if (valores.GetValue(4) != null)
                {
                    informacion.Pedimento = valores.GetValue(4).ToString();
                }

                // Columns 5 to 7 are optional; shorter rows leave CantidadMovimiento and the two
                // grouped-pedimento texts as they were.
                if (valores.Length >= 6)
                {
                    if (valores.GetValue(5) != null)
                    {
                        // Convert.ToDecimal on a string parses with the current culture, so the
                        // decimal separator must match the server's culture.
                        informacion.CantidadMovimiento = Convert.ToDecimal(valores.GetValue(5).ToString());
                    }
                }

                if (valores.Length >= 7)
                {
                    if (valores.GetValue(6) != null)
                    {
                        informacion.ExistenciaPedimentoAgrupada = valores.GetValue(6).ToString();
                    }
                }

                if (valores.Length >= 8)
                {
                    if (valores.GetValue(7) != null)
                    {
                        informacion.PedimentoFechaAgrupados = valores.GetValue(7).ToString();
                    }
                }

                // The back-reference to the owning line is set on both new and matched entries.
                informacion.Detalle = detalle;

                // A matched entry is already in the collection, so only its Id is recorded; adding
                // it again would duplicate it.
                if (exists)
                {
                    temporalToDelete.Add(informacion.Id);
                }
                else
                {
                    detalle.InformacionAduanera.Add(informacion);
                }
            }

            int Capacity = detalle.InformacionAduanera.Count;
            // The loop runs from the last index down so that Remove does not shift entries that
            // have not been visited yet.
            for (int Index = Capacity; Index > 0; Index--)
            {
                VentaDetalleInformacionAduanera renglon = detalle.InformacionAduanera[Index - 1];
                // Entries with Id 0 are always kept, including the rows appended earlier in this
                // call, so the removal only affects entries that already had an Id.
                if (!renglon.Id.Equals(0))
                {
                    bool delete = true;
                    if (temporalToDelete.Contains(renglon.Id))
                    {
                        delete = false;
                    }

                    if (delete)
                        detalle.InformacionAduanera.Remove(renglon);
                }
            }
        }

        /// <summary>
        ///     The llenado de lista lotesde inventario.
        /// </summary>
        /// <param name="cadena">
        ///     The cadena.
        /// </param>
        /// <param name="ConceptoInventario">
        ///     The concepto inventario.
        /// </param>
        /// <returns>
        ///     The <see cref="ListaLotesdeInventario" />.
        /// </returns>
        public ListaLotesdeInventario LlenadodeListaLotesdeInventario(string cadena, ConceptoEntradaSalida ConceptoInventario)
        {
            var lista = new ListaLotesdeInventario();
            // Records are separated by '~' and fields by '¬'. An empty string still yields one
            // empty record, and Int32.Parse on its first field throws.
            foreach (string registro in cadena.Split('~'))
            {
                var l = new LotesdeInventario();
                string[] registros = registro.Split('¬');
                // Fields 0 and 10 through 14 are read without an emptiness check; a missing or
                // empty one throws. Fields 1 to 6 are optional.
                l.Id = Int32.Parse(registros[0]);
                l.CantidadUltimoMovimiento = decimal.Parse(registros[10].ToString());

                if (!string.IsNullOrEmpty(registros[1]))
                {
                    l.Numero = Int32.Parse(registros[1]);
                }

                if (!string.IsNullOrEmpty(registros[2]))
                {
                    l.Identificador = registros[2].ToString();
                }

                // The dates use DateTime.Parse, which follows the current culture, so the client
                // must send them in a format that culture accepts.
                DateTime? dt = null;
                if (!string.IsNullOrEmpty(registros[3]))
                {
                    dt = DateTime.Parse(registros[3]);
                    l.FechaRegistro = dt.Value;
                }

                dt = null;
                if (!string.IsNullOrEmpty(registros[4]))
                {
                    dt = DateTime.Parse(registros[4]);
                    l.FechaUltimoMovimiento = dt.Value;
                }


                DateTime? dt2 = null;
                if (!string.IsNullOrEmpty(registros[5]))
                {
                    dt2 = DateTime.Parse(registros[5]);
                    l.FechaCaducidad = new DateTime?(dt2.Value);                    
                }

                if (!string.IsNullOrEmpty(registros[6]))
                {
                    l.CantidadOriginal = decimal.Parse(registros[6].ToString());
                    // Saldo is computed only when an original quantity is given. It subtracts
                    // CantidadEnSalidas and adds CantidadEnEntradas as they stand on the new
                    // object, since this method never sets them.
                    l.Saldo = l.CantidadOriginal - l.CantidadEnSalidas + l.CantidadEnEntradas;
                }

                // The same concept is stored both as the lot's concept and as the concept of its
                // last movement.
                l.ConceptoES = ConceptoInventario;
                l.ConceptoESUltimoMovimiento = ConceptoInventario;
                l.Descripcion = registros[11].ToString();
                l.DescripcionAdicional = registros[12].ToString();
                l.Estatus = new TiposdeEstatusdeLotes() { Id = int.Parse(registros[13].ToString()) };
                // Convert.ToBoolean on a string accepts "True" or "False" in any letter case and
                // throws on anything else.
                l.EsProduccionInterna = Convert.ToBoolean(registros[14].ToString());
                // NombreEstatus gets a fixed label rather than a name looked up from the status
                // Id.
                l.NombreEstatus = "Estatus";

                lista.Add(l);
            }

            return lista;
        }

        /// <summary>
        /// The obtener venta comisión por array.
        /// </summary>
        /// <param name="comisiones">
        /// The comisiones.
        /// </param>
        /// <param name="detalle">
        /// The detalle.
        /// </param>
        private void ObtenerVentaComisionPorArray(Array comisiones, VentaDetalle detalle)
        {
            // Same reconcile pattern as the customs data: the list is created on demand, rows are
            // matched on column 0, and unmatched existing commissions are removed at the end.
            if (detalle.Comisiones == null)
                detalle.Comisiones = new List<VentaComision>();

            ArrayList temporalToDelete = new ArrayList();
            foreach (Array valores in comisiones)
            {
                var comision = new VentaComision();
                var tempInt = 0;
                decimal tempDecimal = 0;
                var ok = false;
                var longTemp = 0L;
                var exists = false;

                // A failed parse or an Id of 0 or less makes the row a new commission. A positive
                // Id that is not found also produces a new one.
                ok = long.TryParse(valores.GetValue(0).ToString(), out longTemp);
                if (longTemp > 0)
                {
                    comision = detalle.Comisiones.Where(f => f.Id.Equals(longTemp)).ToList().FirstOrDefault();
                    if (comision == null)
                        comision = new VentaComision();
                    else
                        exists = true;
                }

                // Each numeric column is assigned only when it parses, so a blank or invalid cell
                // keeps the previous value of a matched commission.
                ok = int.TryParse(valores.GetValue(1).ToString(), out tempInt);
                if (ok)
                    comision.TipoComision = tempInt;

                // A user or line Id of 0 means none; the property is then left as it was instead
                // of pointing to an entity with Id 0.
                ok = int.TryParse(valores.GetValue(2).ToString(), out tempInt);
                if (ok && !tempInt.Equals(0))
                    comision.Usuario = new UsuarioDTO() { Id = tempInt };

                ok = int.TryParse(valores.GetValue(3).ToString(), out tempInt);
                if (ok && !tempInt.Equals(0))
                    comision.Linea = new Linea() { Id = tempInt };

                ok = decimal.TryParse(valores.GetValue(4).ToString(), out tempDecimal);
                if (ok)
                    comision.Base = tempDecimal;

                ok = decimal.TryParse(valores.GetValue(5).ToString(), out tempDecimal);
                if (ok)
                    comision.Porcentaje = tempDecimal;

                // Importe is taken as sent and is not derived from Base and Porcentaje here.
                ok = decimal.TryParse(valores.GetValue(6).ToString(), out tempDecimal);
                if (ok)
                    comision.Importe = tempDecimal;

                // The back-reference to the sale line is set whether the commission is new or
                // matched.
                comision.Detalle = detalle;

                if (exists)
                {
                    temporalToDelete.Add(comision.Id);
                }
                else
                {
                    detalle.Comisiones.Add(comision);
                }
            }

            // This removes commissions with a non-zero Id that no input row matched. It runs
            // backwards so that removals do not skip entries.
            int Capacity = detalle.Comisiones.Count;
            for (int Index = Capacity; Index > 0; Index--)
            {
                VentaComision renglon = detalle.Comisiones[Index - 1];
                if (!renglon.Id.Equals(0))
                {
                    bool delete = true;
                    if (temporalToDelete.Contains(renglon.Id))
                    {
                        delete = false;
                    }

                    if (delete)
                        detalle.Comisiones.Remove(renglon);
                }
            }
        }

        /// <summary>
        /// The obtener venta impuesto por array.
        /// </summary>
        /// <param name="impuestos">
        /// The impuestos.
        /// </param>
        /// <param name="detalle">
        /// The detalle.
        /// </param>
        /// <param name="agregaIepsEnNombre">
        /// The agrega Ieps En Nombre.
        /// </param>
        private void ObtenerVentaImpuestoPorArray(Array impuestos, VentaDetalle detalle, bool agregaIepsEnNombre = false)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            // The database service is resolved from the Spring context and is used only for the
            // IEPS lookup below.
            var ss = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            if (detalle.Impuestos == null)
            {
                detalle.Impuestos = new List<VentaImpuesto>();
            }

            var temporalToDelete = new ArrayList();
            foreach (Array values in impuestos)
            {
                var impuesto = new VentaImpuesto();
                var tempInt = 0;
                decimal tempDecimal = 0;
                var ok = false;
                var exists = false;
                var asignarSoloTasa = false;
                int numero = 0;
                var longTemp = 0L;

                //Validar si existe
                ok = long.TryParse(values.GetValue(0).ToString(), out longTemp);
                if (longTemp > 0)
                {
                    impuesto = detalle.Impuestos.Where(f => f.Id.Equals(longTemp)).ToList().FirstOrDefault();
                    if (impuesto == null)
                        impuesto = new VentaImpuesto();
                    else
                        exists = true;
                }

                // Column layout: 0 Id, 1 number, 2 tax id, 3 rate, 4 amount, 5 base, 6 type, 7
                // included-in-price flag, 8 name, 9 tax type id, 10 optional second tax id, 11
                // optional key.
                ok = int.TryParse(values.GetValue(1).ToString(), out numero);
                if (ok)
                    impuesto.Numero = numero;

                // Tax type 0 or an unparsable value leaves Impuesto unset on a new row, which
                // affects the Clave assignment further down.
                ok = int.TryParse(values.GetValue(9).ToString(), out tempInt);
                if (ok && !tempInt.Equals(0))
                    impuesto.Impuesto = new ImpuestoTipo() { Id = tempInt };

                // Unlike most columns, column 2 uses int.Parse, so a blank or non-numeric value
                // throws and stops the whole merge.
                impuesto.IdImpuesto = int.Parse(values.GetValue(2).ToString());
                // Column 10 is read only when the row has at least 11 cells.
                if (values.Length >= 11)
                {
                    impuesto.ImpuestoId = int.Parse(values.GetValue(10).ToString());
                }

                // The name (column 8) and the type (column 6) are copied as text without checks,
                // so these cells must not be null.
                impuesto.NombreImpuesto = values.GetValue(8).ToString();

                ok = decimal.TryParse(values.GetValue(3).ToString(), out tempDecimal);
                if (ok)
                    impuesto.Tasa = tempDecimal;

                ok = decimal.TryParse(values.GetValue(4).ToString(), out tempDecimal);
                if (ok)
                    impuesto.Importe = tempDecimal;

                ok = decimal.TryParse(values.GetValue(5).ToString(), out tempDecimal);
                if (ok)
                    impuesto.Base = tempDecimal;

                impuesto.Tipo = values.GetValue(6).ToString();

                // The flag is parsed with bool.TryParse, which accepts "true" or "false" in any
                // case; any other text leaves IncluidoEnPrecio unchanged.
                ok = bool.TryParse(values.GetValue(7).ToString(), out asignarSoloTasa);
                if (ok)
                    impuesto.IncluidoEnPrecio = asignarSoloTasa;

                impuesto.Detalle = detalle;

                //Agregar IEPS en Descripcion de Detalle de Venta
                if (agregaIepsEnNombre)
                {
                    // Object.Equals against the string "2" is true only when the cell holds that
                    // exact string; a boxed number 2 does not match.
                    if (values.GetValue(9).Equals("2"))
                    {
                        // isnull turns a null rendimiento into 0. The result is cast straight to
                        // decimal, so the column type must map to decimal.
                        var rendimientoIeps = (decimal)ss.ExecuteScalar(sm.cadenaConexion, "select  isnull(rendimiento,0) from tblarticulos with(nolock) where id = " + impuesto.Detalle.Articulo.Id);
                        // For example, a rate of 8 gives the suffix " (IEPS 8%)". When the article
                        // has a positive rendimiento, the rate is divided by 100, giving " (IEPS
                        // 0.08%)".
                        string iepsAgregado = " (IEPS " + impuesto.Tasa.ToString("#,##0.######") + "%)";
                        if (rendimientoIeps > 0)
                        {
                            iepsAgregado = " (IEPS " + (impuesto.Tasa / 100).ToString("#,##0.######") + "%)";
                        }

                        // The suffix is appended only if it is not already in the description, so
                        // merging the same taxes again does not stack labels.
                        if (impuesto.Detalle.Descripcion.IndexOf(iepsAgregado) == -1)
                        {
                            impuesto.Detalle.Descripcion = impuesto.Detalle.Descripcion = impuesto.Detalle.Descripcion + iepsAgregado;
                        }
                    }
                }

                // Any exception here, such as a null Impuesto or a non-numeric key, is swallowed,
                // and Clave stays as it was.
                try
                {
                    if (values.Length >= 11)
                    {
                        if (!string.IsNullOrEmpty(values.GetValue(11).ToString()))
                        {
                            impuesto.Impuesto.Clave = int.Parse(values.GetValue(11).ToString());
                        }
                    }
                }
                catch
                {
                }

                // Matched taxes are only recorded; new taxes are appended to the line's
                // collection.
                if (exists)
                {
                    temporalToDelete.Add(impuesto.Id);
                }
                else
                {
                    detalle.Impuestos.Add(impuesto);
                }
            }

            // This removes saved taxes with a non-zero Id that no input row referenced. It
            // iterates backwards so that Remove keeps the remaining indices valid.
            int Capacity = detalle.Impuestos.Count;
            for (int Index = Capacity; Index > 0; Index--)
            {
                VentaImpuesto renglon = detalle.Impuestos[Index - 1];
                if (!renglon.Id.Equals(0))
                {
                    bool delete = true;
                    if (temporalToDelete.Contains(renglon.Id))
                    {
                        delete = false;
                    }

                    if (delete)
                        detalle.Impuestos.Remove(renglon);
                }
            }
        }

        /// <summary>
        /// The obtener venta carta porte por array.
        /// </summary>
        /// <param name="detalleCarta">
        /// The detalle carta.
        /// </param>
        /// <param name="venta">
        /// The venta.
        /// </param>
        private void ObtenerVentaCartaPortePorArray(Array detalleCarta, Venta venta)
        {
            // A null array returns at once and leaves the sale's waybill lines untouched. An empty
            // array still runs the removal loop and so drops every saved line.
            if (detalleCarta == null)
            {
                return;
            }

            if (venta.DetalleCartaPorte == null)
            {
                venta.DetalleCartaPorte = new List<VentaDetalleCartaPorte>();
            }

            var temporalToDelete = new ArrayList();
            foreach (Array values in detalleCarta)
            {
                var destino = new VentaDetalleCartaPorte();
                var exists = false;
                var longTemp = 0L;

                // Column 0 is the Id of the waybill line; as in the other merges, a value of 0 or
                // less, or an Id that is not found, produces a new line.
                var ok = long.TryParse(values.GetValue(0).ToString(), out longTemp);
                if (longTemp > 0)
                {
                    destino = venta.DetalleCartaPorte.Where(f => f.Id.Equals(longTemp)).ToList().FirstOrDefault();
                    if (destino == null)
                        destino = new VentaDetalleCartaPorte();
                    else
                        exists = true;
                }

                // The article Id (column 1) and the unit Id (column 6) are parsed strictly and
                // throw on blank input, while a blank quantity (column 3) becomes 0.
                destino.Articulo = new ArticuloCartaPorte() { Id = long.Parse(values.GetValue(1).ToString()) };
                destino.Descripcion = values.GetValue(2).ToString();
                destino.Cantidad = !string.IsNullOrEmpty(values.GetValue(3).ToString()) ? decimal.Parse(values.GetValue(3).ToString()) : 0;
                destino.Marca = values.GetValue(4).ToString();
                // Weight (column 5) and declared value (column 7) are kept as text, not parsed as
                // numbers.
                destino.Peso = values.GetValue(5).ToString();
                destino.UnidadMedida = new UnidadMedida() { Id = int.Parse(values.GetValue(6).ToString()) };
                destino.ValorDeclarado = values.GetValue(7).ToString();
                // These lines belong to the sale itself rather than to a single sale line.
                destino.Venta = venta;

                if (exists)
                {
                    temporalToDelete.Add(destino.Id);
                }
                else
                {
                    venta.DetalleCartaPorte.Add(destino);
                }
            }

            // Saved waybill lines that no row matched are removed, going from the end so that the
            // indices stay valid.
            int Capacity = venta.DetalleCartaPorte.Count;
            for (int Index = Capacity; Index > 0; Index--)
            {
                VentaDetalleCartaPorte renglon = venta.DetalleCartaPorte[Index - 1];
                if (!renglon.Id.Equals(0))
                {
                    bool delete = true;
                    if (temporalToDelete.Contains(renglon.Id))
                    {
                        delete = false;
                    }

                    if (delete)
                        venta.DetalleCartaPorte.Remove(renglon);
                }
            }
        }

        /// <summary>
        /// The obtener venta otro por array.
        /// </summary>
        /// <param name="otros">
        /// The otros.
        /// </param>
        /// <param name="venta">
        /// The venta.
        /// </param>
        private void ObtenerVentaOtroPorArray(Array otros, Venta venta)
        {
            // Same reconcile pattern as the other merges, applied to the sale's free-form "otros"
            // label/value pairs.
            if (venta.Otros == null)
                venta.Otros = new List<VentaOtro>();

            ArrayList temporalToDelete = new ArrayList();
            foreach (Array values in otros)
            {
                var otro = new VentaOtro();
                var ok = false;
                var exists = false;
                var tempInt = 0;
                var longTemp = 0L;

                ok = long.TryParse(values.GetValue(0).ToString(), out longTemp);
                if (longTemp > 0)
                {
                    otro = venta.Otros.Where(f => f.Id.Equals(longTemp)).ToList().FirstOrDefault();
                    if (otro == null)
                        otro = new VentaOtro();
                    else
                        exists = true;
                }

                // An unparsable type keeps the previous Tipo of a matched entry; for a new entry
                // it stays at the type's initial value.
                ok = int.TryParse(values.GetValue(1).ToString(), out tempInt);
                if (ok)
                    otro.Tipo = tempInt;

                // The label (column 2) and the value (column 3) are copied as text, so these cells
                // must not be null.
                otro.Etiqueta = values.GetValue(2).ToString();
                otro.Valor = values.GetValue(3).ToString();
                otro.Venta = venta;

                if (exists)
                {
                    temporalToDelete.Add(otro.Id);
                }
                else
                {
                    venta.Otros.Add(otro);
                }
            }

            // Saved entries that no row matched are removed, iterating backwards.
            int Capacity = venta.Otros.Count;
            for (int Index = Capacity; Index > 0; Index--)
            {
                VentaOtro renglon = venta.Otros[Index - 1];
                if (!renglon.Id.Equals(0))
                {
                    bool delete = true;
                    if (temporalToDelete.Contains(renglon.Id))
                    {
                        delete = false;
                    }

                    if (delete)
                        venta.Otros.Remove(renglon);
                }
            }
        }

        /// <summary>
        /// The deshacer caracteres invalidos.
        /// </summary>
        /// <param name="v">
        /// The v.
        /// </param>
        /// <returns>
        /// The <see cref="Venta"/>.
        /// </returns>
        public Venta DeshacerCaracteresInvalidos(Venta v)
        {
            // '&' must be replaced first. Otherwise the '&' inside the entities added by the later
            // replacements would be escaped again. Calling this twice on the same sale escapes the
            // text twice, e.g. "&" becomes "&amp;amp;". A null field or a null owning object
            // throws.
            v.Empresa.Nombre = v.Empresa.Nombre.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            // Each field goes through the same chain that escapes the five characters XML
            // reserves: ampersand, double quote, less-than, greater-than and apostrophe.
            v.Empresa.Rfc = v.Empresa.Rfc.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.Empresa.Direccion.Calle = v.Empresa.Direccion.Calle.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.Empresa.Direccion.Ciudad = v.Empresa.Direccion.Ciudad.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.Empresa.Direccion.Colonia = v.Empresa.Direccion.Colonia.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.Empresa.Direccion.EntreCalle = v.Empresa.Direccion.EntreCalle.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.Empresa.Direccion.Telefono = v.Empresa.Direccion.Telefono.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.Empresa.Direccion.Municipio = v.Empresa.Direccion.Municipio.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");

            // Only the branch's name is escaped; the branch's address is not changed here.
            v.Sucursal.Nombre = v.Sucursal.Nombre.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");

            // The client's name, RFC and address fields get the same escaping as the company's.
            v.Cliente.Nombre = v.Cliente.Nombre.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.Cliente.Rfc = v.Cliente.Rfc.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.Cliente.Direccion.Calle = v.Cliente.Direccion.Calle.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.Cliente.Direccion.Colonia = v.Cliente.Direccion.Colonia.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.Cliente.Direccion.EntreCalle = v.Cliente.Direccion.EntreCalle.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.Cliente.Direccion.Telefono = v.Cliente.Direccion.Telefono.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.Cliente.Direccion.Municipio = v.Cliente.Direccion.Municipio.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");

            // ConductoEntrega and ConsignadoA must be non-null, because their names are escaped
            // without a check.
            v.ConductoEntrega.Nombre = v.ConductoEntrega.Nombre.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            v.ConsignadoA.Nombre = v.ConsignadoA.Nombre.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;");
            // The same Venta instance that was passed in is returned, now changed in place.
            return v;
        }

        /// <summary>
        /// The formatear campo adenda.
        /// </summary>
        /// <param name="dato">
        /// The dato.
        /// </param>
        /// <returns>The <see cref="string"/>.</returns>
        public string FormatearCampoAdenda(string dato)
        {
            // Null and empty input both give an empty string.
            if (!string.IsNullOrEmpty(dato))
            {
                // Lowering first lets capital accented vowels reach the accent replacements. For
                // example, "Índice Público" becomes "indice publico" and then "INDICE PUBLICO".
                // Other letters such as ñ or ü keep their marks and come back as Ñ or Ü.
                return dato.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u").ToUpper();
            }
            return string.Empty;
        }

        /// <summary>The obtener diversos empresa sucursal.</summary>
        /// <param name="idEmpresa">The id Empresa .</param>
        /// <param name="idSucursal">
        /// The id sucursal.
        /// </param>
        /// <param name="campo">The campo.</param>
        /// <param name="transSql"></param>
        /// <returns>The <see cref="object"/>.</returns>
        public object ObtenerDiversosEmpresaSucursal(int idEmpresa, int idSucursal, string campo, SqlTransaction transSql)
        {
            // The database service resolved here is not used in this method; only the company
            // service is needed, to find the RFC.
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            var ss = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            var se = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
            string strRfc = se.BuscarRfcEmpresa(idEmpresa);
            // The cache key joins the company Id, the branch Id and the RFC; for example, company
            // 3, branch 12 and RFC "ABC" give "ObjetosDiversos312_ABC".
            string aplicacionNombre = string.Format("ObjetosDiversos{0}{1}_{2}", idEmpresa, idSucursal, strRfc);
            // This reads HttpContext.Current, so it only works inside a web request. On a cache
            // miss, the settings are loaded using the given transaction.
            if (HttpContext.Current.Application[aplicacionNombre] == null)
            {
                GrabarAplicacionConfiguracionVentaPorSucursal(idEmpresa, idSucursal, transSql);
            }
            // The method relies on the call above having stored an IList of ConfiguracionGlobal
            // under this key. If nothing is stored, the cast yields null and the Where call
            // throws.
            IList<ConfiguracionGlobal> listaConfiguracion = (IList<ConfiguracionGlobal>)HttpContext.Current.Application[aplicacionNombre];
            // This returns the Valor of the first setting whose Campo matches exactly
            // (case-sensitive). If no setting matches, it returns the default of Valor's type.
            return listaConfiguracion.Where(x => x.Campo == campo).Select(P => P.Valor).FirstOrDefault();
        }
    }
}
