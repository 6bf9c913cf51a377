/*
 * Writes the concept rows, per-row taxes, customs and property-account data, complements, addenda
 * and document-level tax totals of a fiscal voucher XML through the shared writer xwXml,
 * qualifying every element with _prefix and _url unless the prefix is empty. Generar picks the
 * data source _datos, points xwXml at a memory stream, calls EscribeComprobante, flushes, decodes
 * the bytes as UTF-8 and hands the text to Validar, which writes it to the output stream and
 * schema-checks it only on request. EscribeAtributo always targets the element opened last, so
 * each method writes its attributes before opening any child. The per-row tax writer also sets
 * _tieneTasaCeroDetalle and _tieneExentoDetalle, which are shared fields of the class.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Net.Mail;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Text;
using System.Data;
using VelleLio.CFD.Documentos;
using VelleLio.CFD.Core;
using System.Security.Cryptography.X509Certificates;

namespace VelleLio.CFD.Generadores
{
	public partial class GeneradorXML : GeneradorBase
	{
		/// <summary>
		/// Conceptos.
		/// </summary>
		/// <remarks>No mover esta función a la clase base, ya que a futuro pudiera ser que las clases hijas utilicen otro método de "escribir".</remarks>
		protected void EscribeConceptos(bool es33 = false, bool usaCFDI40 = false,DatosExternos oDe = null)
		{
			// With an empty prefix the element is written unqualified; otherwise it gets _prefix
			// and the namespace in _url. The same choice repeats for every element below.
			if (this._prefix != "") {
				xwXml.WriteStartElement(_prefix, "Conceptos", _url);
			} else {
				xwXml.WriteStartElement("Conceptos");
			}
            
			// Each concept row is written in list order through EscribeConcepto33, with usaCFDI40
			// and oDe passed along.
			for (int i = 0; i < _datos.ComprobanteFiscal.Conceptos.Count; i++)
			{
				EscribeConcepto33(i,usaCFDI40,oDe);
			}

			// Closes Conceptos after all rows have written their own child elements.
			xwXml.WriteEndElement();
		}
		
		/// <summary>
		/// Concepto.
		/// </summary>
		/// <param name="iRenglon"></param>
		protected void EscribeConcepto(int iRenglon)
		{
			if (this._prefix != "") {
				xwXml.WriteStartElement(_prefix, "Concepto", _url);
			} else {
				xwXml.WriteStartElement("Concepto");
			}

			decimal dValorUnitario = System.Convert.ToDecimal(_datos.ComprobanteFiscal.Conceptos[iRenglon].ValorUnitario);
			// Importe is converted so it can be written with exactly two decimals, e.g. 12.5
			// becomes "12.50".
			decimal dImporte = System.Convert.ToDecimal(_datos.ComprobanteFiscal.Conceptos[iRenglon].Importe);

			EscribeAtributo("cantidad", _datos.ComprobanteFiscal.Conceptos[iRenglon].Cantidad);

			// Unidad and NoIdentificacion are optional and are written only when their text is not
			// empty.
			if (_datos.ComprobanteFiscal.Conceptos[iRenglon].Unidad.ToString() != "")
			{
				EscribeAtributo("unidad", _datos.ComprobanteFiscal.Conceptos[iRenglon].Unidad);
			}

			if (_datos.ComprobanteFiscal.Conceptos[iRenglon].NoIdentificacion.ToString() != "")
			{
				EscribeAtributo("noIdentificacion", _datos.ComprobanteFiscal.Conceptos[iRenglon].NoIdentificacion);
			}

			EscribeAtributo("descripcion", _datos.ComprobanteFiscal.Conceptos[iRenglon].Descripcion);
			EscribeAtributo("valorUnitario", _datos.ComprobanteFiscal.Conceptos[iRenglon].ValorUnitario);
			// This writer uses lowercase attribute names, unlike EscribeConcepto33.
			EscribeAtributo("importe", dImporte.ToString("0.00"));

			// Informacion aduanera
			EscribeInfoAduanera(iRenglon);
			// Passing false makes the property account attribute lowercase "numero".
			EscribeCuentaPredial(iRenglon, false);
			xwXml.WriteEndElement();
		}

		protected void EscribeConcepto33(int iRenglon, bool usaCFDI40 = false, DatosExternos oDe = null)
		{
			if (this._prefix != "") {
				xwXml.WriteStartElement(_prefix, "Concepto", _url);
			} else {
				xwXml.WriteStartElement("Concepto");
			}
			decimal valorUnitario = _datos.ComprobanteFiscal.Conceptos[iRenglon].ValorUnitario;
			decimal dImporte = _datos.ComprobanteFiscal.Conceptos[iRenglon].Importe;
			bool esPago = false;
			// The comparison is lowercased, so "Pago" or "PAGO" both count; a payment row then
			// gets fixed values below in place of the row data.
			if (_datos.ObtenerValorCampo("TipoDeComprobante", 0).ToString().ToLower() == "pago")
				esPago = true;
			// Payment rows always carry Cantidad 1.
			EscribeAtributo("Cantidad", esPago ? 1 : _datos.ComprobanteFiscal.Conceptos[iRenglon].Cantidad);

			if (_datos.ComprobanteFiscal.Conceptos[iRenglon].Unidad.ToString() != "" && !esPago)
			{
				// The global-invoice flag is true only when oDe has the key and its text parses as
				// true; bool.Parse throws on text other than true or false. Unidad is left out
				// only for a global invoice under CFDI 4.0.
				bool esFacturaGlobal = oDe["esFacturaGlobal"] != null && bool.Parse(oDe["esFacturaGlobal"].ToString());
				if(!esFacturaGlobal)
                {
					EscribeAtributo("Unidad", _datos.ComprobanteFiscal.Conceptos[iRenglon].Unidad);
				}else
				if(!usaCFDI40)
				{
					EscribeAtributo("Unidad", _datos.ComprobanteFiscal.Conceptos[iRenglon].Unidad);
				}
			}

			if (_datos.ComprobanteFiscal.Conceptos[iRenglon].NoIdentificacion.ToString() != "" && !esPago)
			{
				EscribeAtributo("NoIdentificacion", _datos.ComprobanteFiscal.Conceptos[iRenglon].NoIdentificacion);
			}

			// ObjetoImp starts at "01" and becomes "02" when the row has a real tax. Example:
			// Importe 100 with one non-exempt transfer of 16 at rate 0.16 gives "02"; a non-exempt
			// transfer with zero rate and zero amount also gives "02". Transfers are looked at
			// only when the row Importe is above zero.
			string objetoImp = "01";
			var concepto = _datos.ComprobanteFiscal.Conceptos[iRenglon];
			if (concepto.Impuesto != null)
			{
				if (concepto.Impuesto.Traslados != null && concepto.Impuesto.Traslados.Count > 0 && concepto.Importe > 0)
				{
					foreach (var tr in concepto.Impuesto.Traslados)
					{
						if (!tr.EsExcento)
						{
							if (tr.Importe > 0 && tr.Tasa >= 0)
                            {
								objetoImp = "02";
							}

                            if ( tr.Importe == 0 && tr.Tasa == 0)
                            {
                                objetoImp = "02";
                            }

						}
						// A single exempt transfer gives "01" when flagged NoDesglosarExento;
						// otherwise it gives "02" only if Importe minus Descuento is positive,
						// e.g. 100 - 100 leaves "01" unchanged.
						if (tr.EsExcento)
						{
							var Impuesto = _datos.ComprobanteFiscal.Conceptos[iRenglon].Impuesto;
							if (Impuesto.Traslados != null && Impuesto.Traslados.Count == 1)
							{
								if (Impuesto.Traslados[0].NoDesglosarExento)
								{
									objetoImp = "01";
								}
								else
								{
									if ((_datos.ComprobanteFiscal.Conceptos[iRenglon].Importe - _datos.ComprobanteFiscal.Conceptos[iRenglon].Descuento) > 0)
										objetoImp = "02";
								}
							}
						}
					}
				}
				// Any withholding or local transfer forces "02" whatever the transfers decided.
				if (concepto.Impuesto.Retenciones != null && concepto.Impuesto.Retenciones.Count > 0)
				{
					objetoImp = "02";
				}
				if (concepto.Impuesto.TrasladosLocales != null && concepto.Impuesto.TrasladosLocales.Count > 0)
				{
					objetoImp = "02";
				}
			}

			// This check runs last, so transfer-type vouchers always end with "01".
			if (_datos.ObtenerValorCampo("TipoDeComprobante", 0).ToString().ToLower() == "traslado")
				objetoImp = "01";

			// ObjetoImp is written only under CFDI 4.0, and payment rows always get "01".
			if (usaCFDI40)
			{
				EscribeAtributo("ObjetoImp", esPago ? "01" : objetoImp);
			}
			EscribeAtributo("Descripcion", esPago ?  "Pago" 
				: _datos.ComprobanteFiscal.Conceptos[iRenglon].Descripcion);

			// "0.00####" keeps two to six decimals: 12.5 becomes "12.50" and 1.2345678 becomes
			// "1.234568". The payment value "0" still appears because EscribeAtributo keeps "0"
			// for ValorUnitario.
			EscribeAtributo("ValorUnitario", esPago ? "0" : _datos.ComprobanteFiscal.Conceptos[iRenglon].ValorUnitario.ToString("0.00####"));
			// Payment rows use a fixed product key here and the fixed unit key "ACT" below.
			EscribeAtributo("ClaveProdServ", esPago ? "84111506" : _datos.ComprobanteFiscal.Conceptos[iRenglon].ClaveProdServicio);
			// Descuento is written only when positive, with two decimals.
			if (_datos.ComprobanteFiscal.Conceptos[iRenglon].Descuento > 0)
			{
				EscribeAtributo("Descuento", _datos.ComprobanteFiscal.Conceptos[iRenglon].Descuento.ToString("0.00"));
			}
			
			EscribeAtributo("ClaveUnidad", esPago ? "ACT" : _datos.ComprobanteFiscal.Conceptos[iRenglon].ClaveUnidadSAT);
			EscribeAtributo("Importe", esPago ? "0" : dImporte.ToString("0.00####"));
            // Payment rows get no child elements. The children are written in the order taxes,
            // customs, property account, concept complement; reordering these calls reorders the
            // output.
            if (!esPago)
            {
				// Under CFDI 3.3 the tax node is always attempted; under 4.0 only when ObjetoImp
				// was set to "02".
				if (!usaCFDI40)
				{
					EscribeImpuestosRenglon33(iRenglon);
				}
				else//solo en caso de que vaya a llevarlo
				{
					if (objetoImp == "02") {
						EscribeImpuestosRenglon33(iRenglon);
					}
				}
				EscribeInfoAduanera33(iRenglon);
				EscribeCuentaPredial(iRenglon, true);
				EscribeComplementoConcepto(iRenglon);
			}
			// Closes the Concepto after its children.
			xwXml.WriteEndElement();
		}

		protected void EscribeDescuento()
		{
			// Convert.ToDecimal returns 0 for a null field, so a missing document discount writes
			// nothing.
			decimal dDescuento = System.Convert.ToDecimal(_datos.ObtenerValorCampo("Descuento", 0));

			if (dDescuento > 0)
			{
                if (this._prefix != "")
                {
                    xwXml.WriteStartElement(_prefix, "Concepto", _url);
                }
                else
                {
                    xwXml.WriteStartElement("Concepto");
                }

                // The discount becomes an extra Concepto in whatever element is open, with
                // negative amounts: a discount of 50 writes valorUnitario and importe as "-50".
                EscribeAtributo("cantidad", "1");
				EscribeAtributo("descripcion", "DESCUENTO EN MERCANCIA");
				EscribeAtributo("valorUnitario", -dDescuento);
				EscribeAtributo("importe", -dDescuento);

				xwXml.WriteEndElement();
			}
		}

		/// <summary>
		/// Informacion Aduanera.
		/// </summary>
		/// <param name="iRenglon">Índice o renglón de los conceptos.</param>
		protected void EscribeInfoAduanera(int iRenglon)
		{
			// One InformacionAduanera element is written per entry; a null list writes nothing.
			IList<InformacionAduanera> i = _datos.ComprobanteFiscal.Conceptos[iRenglon].InformacionAduanera;

			if (i != null)
			{
				foreach (InformacionAduanera objInfoAduanera in i)
				{
                    if (this._prefix != "")
                    {
                        xwXml.WriteStartElement(_prefix, "InformacionAduanera", _url);
                    }
                    else
                    {
                        xwXml.WriteStartElement("InformacionAduanera");
                    }

					EscribeAtributo("numero", objInfoAduanera.Numero);
					// The date is written as year-month-day, e.g. "2020-03-05".
					EscribeAtributo("fecha", objInfoAduanera.Fecha.ToString("yyyy-MM-dd"));
					EscribeAtributo("aduana", objInfoAduanera.Aduana);

					xwXml.WriteEndElement();
				}
			}
		}

		protected void EscribeComplementoConcepto(int iRenglon)
		{
			// The complement is a string of markup, not an object.
			var ComplementoConcepto = _datos.ComprobanteFiscal.Conceptos[iRenglon].ComplementoConcepto;

			if (!string.IsNullOrEmpty(ComplementoConcepto))
			{
				{
					if (_prefix != "")
					{
						xwXml.WriteStartElement(_prefix, "ComplementoConcepto", _url);
					}
					else
					{
						xwXml.WriteStartElement("ComplementoConcepto");
					}
					// WriteRaw inserts the text unescaped, so it must already be well-formed XML
					// or the output breaks.
					xwXml.WriteRaw(ComplementoConcepto);
					xwXml.WriteEndElement();
				}
			}
		}

		/// <param name="iRenglon"></param>
		protected void EscribeInfoAduanera33(int iRenglon)
		{
			// Only one customs number per row is supported in this format, written as a single
			// NumeroPedimento attribute.
			var numeroPedimento = _datos.ComprobanteFiscal.Conceptos[iRenglon].NumeroPedimento33;

			if (!string.IsNullOrEmpty(numeroPedimento))
			{
				{
					if (this._prefix != "")
					{
						xwXml.WriteStartElement(_prefix, "InformacionAduanera", _url);
					}
					else
					{
						xwXml.WriteStartElement("InformacionAduanera");
					}

					EscribeAtributo("NumeroPedimento", numeroPedimento);

					xwXml.WriteEndElement();
				}
			}
		}

		/// <param name="iRenglon"></param>
		protected void EscribeImpuestosRenglon33(int iRenglon)
		{
            // Transfer-type vouchers never get per-row taxes.
            if (_datos.ObtenerValorCampo("TipoDeComprobante", 0).ToString().ToLower() == "traslado")
                return;

            if (_datos.ComprobanteFiscal.Conceptos[iRenglon].Impuesto != null)
			{
				Impuesto i = _datos.ComprobanteFiscal.Conceptos[iRenglon].Impuesto;

				//No escribir "cero", IVA Exento
				if (i.Traslados != null && i.Traslados.Count == 1)
				{
					// With exactly one transfer, the whole Impuestos node is skipped when it is
					// flagged NoDesglosarExento, or has key "002", zero base and is exempt or has
					// a positive rate.
					if (i.Traslados[0].NoDesglosarExento)
					{
						return;
					}
					else
					{
						if (i.Traslados[0].ClaveImpuesto == "002" && i.Traslados[0].BaseImporte == 0 && i.Traslados[0].EsExcento)
						{
							return;
						}
						if (i.Traslados[0].ClaveImpuesto == "002" && i.Traslados[0].BaseImporte == 0 && i.Traslados[0].Tasa > 0)
						{
							return;
						}
					}
				}

				// From here on an Impuestos element is always opened and closed at the end of the
				// method.
				if (this._prefix != "")
				{
					xwXml.WriteStartElement(_prefix, "Impuestos", _url);
				}
				else
				{
					xwXml.WriteStartElement("Impuestos");
				}

                // The Traslados container opens whenever the list is not null; entries are
                // filtered inside the loop.
                if (i.Traslados != null)
                {
					if (this._prefix != "")
					{
						xwXml.WriteStartElement(_prefix, "Traslados", _url);
					}
					else
					{
						xwXml.WriteStartElement("Traslados");
					}

					foreach (ImpuestoTraslado iTraslado in i.Traslados)
					{
						// Entries with key "003" and zero amount, or key "002" and zero base, are
						// left out.
						if (iTraslado.ClaveImpuesto == "003" && iTraslado.Importe == 0)
							continue;
						if (iTraslado.ClaveImpuesto == "002" && iTraslado.BaseImporte == 0)
							continue;
						if (this._prefix != "")
						{
							xwXml.WriteStartElement(_prefix, "Traslado", _url);
						}
						else
						{
							xwXml.WriteStartElement("Traslado");
						}

						EscribeAtributo("Base", iTraslado.BaseImporte.ToString("0.00####"));
                        EscribeAtributo("Impuesto", iTraslado.ClaveImpuesto);

                        // For key "003" the factor type comes from the data; for other keys it is
                        // derived from the exempt flag.
                        if (iTraslado.ClaveImpuesto == "003")
						{
							EscribeAtributo("TipoFactor", iTraslado.TipoFactor);
						}
						else
						{
							EscribeAtributo("TipoFactor", iTraslado.EsExcento ? "Exento" : "Tasa");
						}

						// Exempt transfers carry no rate or amount and set _tieneExentoDetalle; a
						// zero rate sets _tieneTasaCeroDetalle. Rate 0.16 is written "0.160000";
						// zero rate and amount still appear as "0.000000" and "0.00" because
						// neither text equals "0".
						if (!iTraslado.EsExcento)
						{
                            if(iTraslado.Tasa == 0)
                            {
                                _tieneTasaCeroDetalle = true;
                            }
							EscribeAtributo("TasaOCuota", iTraslado.Tasa.ToString("0.000000"));
							EscribeAtributo("Importe", iTraslado.Importe.ToString("0.00####"));
						}
						else
						{
							_tieneExentoDetalle = true;
						}
						xwXml.WriteEndElement();
					}

					xwXml.WriteEndElement();
				}

                // Retenciones is written for any non-null list, one Retencion per entry.
                if (i.Retenciones != null)
                {
					if (this._prefix != "")
					{
						xwXml.WriteStartElement(_prefix, "Retenciones", _url);
					}
					else
					{
						xwXml.WriteStartElement("Retenciones");
					}

					foreach (ImpuestoRetencion iRetenidos in i.Retenciones)
					{
						if (this._prefix != "")
						{
							xwXml.WriteStartElement(_prefix, "Retencion", _url);
						}
						else
						{
							xwXml.WriteStartElement("Retencion");
						}

						// Base uses two decimals and Importe two to four, e.g. 10.6667 stays
						// "10.6667".
						EscribeAtributo("Base", iRetenidos.BaseImporte.ToString("0.00"));
						EscribeAtributo("Impuesto", iRetenidos.ClaveImpuesto);
						EscribeAtributo("TipoFactor", iRetenidos.TipoFactor);
						EscribeAtributo("TasaOCuota", iRetenidos.Tasa.ToString("0.000000"));
						EscribeAtributo("Importe", iRetenidos.Importe.ToString("0.00##"));

						xwXml.WriteEndElement();
					}
					xwXml.WriteEndElement();
				}

				// Closes the Impuestos element opened above.
				xwXml.WriteEndElement();
			}
		}
				
		/// <param name="iRenglon"></param>
		protected void EscribeCuentaPredial(int iRenglon, bool es33)
		{
			// A row without a property account writes nothing.
			CuentaPredial cCuenta = _datos.ComprobanteFiscal.Conceptos[iRenglon].CuentaPredial;

			if (cCuenta != null)
			{
                if (this._prefix != "")
                {
                    xwXml.WriteStartElement(_prefix, "CuentaPredial", _url);
                }
                else
                {
                    xwXml.WriteStartElement("CuentaPredial");
                }

				// The attribute is "Numero" for the 3.3 format and "numero" otherwise.
				EscribeAtributo(es33 ? "Numero" : "numero", cCuenta.Numero);

				xwXml.WriteEndElement();
			}
		}

		protected void EscribeImpuestos(DatosExternos oDe = null)
		{
			// All totals stay zero when the document has no tax object.
			decimal dIvaRetenido = new decimal(0);
			decimal dIsr = new decimal(0);
			decimal dRetenidos = new decimal(0);
			decimal dTrasladados = new decimal(0);
			
			if (_datos.ComprobanteFiscal.Impuesto != null)
			{
				dIvaRetenido = _datos.ComprobanteFiscal.Impuesto.ImporteRetenidoIva;
				dIsr = _datos.ComprobanteFiscal.Impuesto.ImporteRetenidoIsr;
				dRetenidos = _datos.ComprobanteFiscal.Impuesto.TotalImpuestosRetenidos;
				dTrasladados = _datos.ComprobanteFiscal.Impuesto.TotalImpuestosTrasladados;
			}
						
			if (this._prefix != "")
			{
				xwXml.WriteStartElement(_prefix, "Impuestos", _url);
			}
			else
			{
				xwXml.WriteStartElement("Impuestos");
			}

			// Always written, since "0.00" is not "0" and so is not dropped by EscribeAtributo.
			EscribeAtributo("totalImpuestosTrasladados", dTrasladados.ToString("0.00"));			
			
			if (dRetenidos != 0)
			{
				EscribeAtributo("totalImpuestosRetenidos", dRetenidos.ToString("0.00"));
			}

			// Retenciones appears only when some ISR or IVA was withheld, and each Retencion only
			// when its own amount is not zero.
			if (dIsr != 0 || dIvaRetenido != 0)
			{
				if (this._prefix != "")
				{
					xwXml.WriteStartElement(_prefix, "Retenciones", _url);
				}
				else
				{
					xwXml.WriteStartElement("Retenciones");
				}
				
				if (dIsr != 0)
				{
					if (this._prefix != "")
					{
						xwXml.WriteStartElement(_prefix, "Retencion", _url);
					}
					else
					{
						xwXml.WriteStartElement("Retencion");
					}
					
					EscribeAtributo("impuesto", "ISR");
					EscribeAtributo("importe", dIsr.ToString("0.00"));

					xwXml.WriteEndElement();
				}

				if (dIvaRetenido != 0)
				{
					if (this._prefix != "")
					{
						xwXml.WriteStartElement(_prefix, "Retencion", _url);
					}
					else
					{
						xwXml.WriteStartElement("Retencion");
					}
					
					EscribeAtributo("impuesto", "IVA");
					EscribeAtributo("importe", dIvaRetenido.ToString("0.00"));

					xwXml.WriteEndElement();
				}

				xwXml.WriteEndElement();
			}

			// TRASLADOS
			if (this._prefix != "")
			{
				xwXml.WriteStartElement(_prefix, "Traslados", _url);
			}
			else
			{
				xwXml.WriteStartElement("Traslados");
			}

            // Both variables get the same list; the second is used for the IEPS grouping below.
            IList<ImpuestoTraslado> traslados = (IList<ImpuestoTraslado>)_datos.ObtenerValorCampo("Impuesto.Traslados", 0);
            IList<ImpuestoTraslado> trasladosIeps = (IList<ImpuestoTraslado>)_datos.ObtenerValorCampo("Impuesto.Traslados", 0);

			// With no transfers at all, one IVA transfer of zero is made up, giving a single
			// Traslado with tasa "0.00" and importe "0.00".
			if(traslados == null)
            {
				traslados = new List<ImpuestoTraslado>();
				ImpuestoTraslado traslado = new ImpuestoTraslado();
				traslado.Importe = 0;
				traslado.Tasa = 0;

				traslado.Impuesto = TipoImpuestoTraslado.IVA;
				traslados.Add(traslado);
			}

			// IVA transfers are written one by one without grouping.
			traslados = traslados.Where(f => f.Impuesto == TipoImpuestoTraslado.IVA).ToList();
			foreach (ImpuestoTraslado iTraslados in traslados)
			{
				if (this._prefix != "")
				{
					xwXml.WriteStartElement(_prefix, "Traslado", _url);
				}
				else
				{
					xwXml.WriteStartElement("Traslado");
				}

				EscribeAtributo("impuesto", "IVA");
				EscribeAtributo("tasa", iTraslados.Tasa.ToString("0.00"));
				EscribeAtributo("importe", iTraslados.Importe.ToString("0.00"));

				xwXml.WriteEndElement();
			}

			if(trasladosIeps != null)
            {
				decimal imp;
				// IEPS transfers are grouped by rate in ascending order. Example: entries (0.08,
				// 10), (0.30, 5), (0.08, 4) give tasa "0.08" with importe "14.00", then tasa
				// "0.30" with importe "5.00".
				trasladosIeps = trasladosIeps.Where(f => f.Impuesto == TipoImpuestoTraslado.IEPS).ToList();
				trasladosIeps = trasladosIeps.OrderBy(p => p.Tasa).ToList();

				IList<decimal> rates = new List<decimal>();
				foreach (ImpuestoTraslado iTraslados in trasladosIeps)
				{
					if (!rates.Contains(iTraslados.Tasa))
					{
						rates.Add(iTraslados.Tasa);
					}
				}
				foreach (decimal tasa in rates)
				{
					if (this._prefix != "")
					{
						xwXml.WriteStartElement(_prefix, "Traslado", _url);
					}
					else
					{
						xwXml.WriteStartElement("Traslado");
					}
					// Sums every IEPS amount sharing this rate.
					imp = trasladosIeps.Where(p => p.Tasa == tasa).Sum(p => p.Importe);

					EscribeAtributo("impuesto", "IEPS");
					EscribeAtributo("tasa", tasa.ToString("0.00"));
					EscribeAtributo("importe", imp.ToString("0.00"));

					xwXml.WriteEndElement();
				}
			}

			// The first call closes Traslados and the second closes Impuestos.
			xwXml.WriteEndElement();
			xwXml.WriteEndElement();
		}

		protected void EscribeComplemento(DatosExternos oDe)
		{
			// Records whether the first block opened Complemento, so the second block appends to
			// it rather than opening another.
			bool bCreoNodo = false;
            // Read first because it decides whether the first block leaves Complemento open.
            string comp2 = oDe["Complemento2"] != null ? oDe["Complemento2"].ToString() : "";
			if (oDe["Complemento"] != null)
			{
				string s = oDe["Complemento"].ToString().Trim();

				if (!string.IsNullOrEmpty(s))
				{
					bCreoNodo = true;

					if (this._prefix != "")
					{
						xwXml.WriteStartElement(_prefix, "Complemento", _url);
					}
					else
					{
						xwXml.WriteStartElement("Complemento");
					}
					// int.Parse throws on non-numeric text; a match adds the foreign-trade
					// namespace and schema location to Complemento.
					if(oDe["TipoComplemento"] != null && int.Parse(oDe["TipoComplemento"].ToString()) == (int)TipoComplemento.COMERIOEXTERIOR)
                    {
						xwXml.WriteAttributeString("xmlns", "cce11", null, "http://www.sat.gob.mx/ComercioExterior11");
						xwXml.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
						xwXml.WriteAttributeString("xsi", "schemaLocation", null, "http://www.sat.gob.mx/ComercioExterior11 http://www.sat.gob.mx/sitio_internet/cfd/ComercioExterior11/ComercioExterior11.xsd");
					}
					
					// Inserted unescaped, so the text must be well-formed markup.
					xwXml.WriteRaw(s);
                    // When Complemento2 has text, Complemento stays open and the second block
                    // closes it.
                    if (string.IsNullOrEmpty(comp2))
                    {
						//para el ceso del complemento de comexcio exterior
						xwXml.WriteEndElement();
					}
				}
			}

            if (oDe["Complemento2"] != null)
            {
                string s = oDe["Complemento2"].ToString().Trim();

                if (!string.IsNullOrEmpty(s))
                {
                    // Opens Complemento only when the first block did not.
                    if(!bCreoNodo)
                    {
						if (this._prefix != "")
						{
							xwXml.WriteStartElement(_prefix, "Complemento", _url);
						}
						else
						{
							xwXml.WriteStartElement("Complemento");
						}
					}

					xwXml.WriteRaw(s);
					// Closes Complemento whichever block opened it.
					xwXml.WriteEndElement();
				}
			}
		}

		protected void EscribeAddenda(DatosExternos oDe)
		{
			// The Addenda element is written whenever the key exists, so an all-blank value gives
			// an empty Addenda.
			if (oDe["Addenda"] != null)
			{
				string s = oDe["Addenda"].ToString().Trim();

				if (this._prefix != "")
				{
					xwXml.WriteStartElement(_prefix, "Addenda", _url);
				}
				else
				{
					xwXml.WriteStartElement("Addenda");
				}

				xwXml.WriteRaw(s);
				xwXml.WriteEndElement();
			}
		}

		protected void EscribeAtributo(string strAtributo, object oValor)
		{
            // Null, empty or blank values write nothing, and written values are trimmed.
            if (oValor != null && !string.IsNullOrEmpty(oValor.ToString().Trim()))
            {
                string s = oValor.ToString().Trim();

                // "0" is dropped unless the name is one of the listed amount attributes, matched
                // case-sensitively. Example: Cantidad "0" is dropped while Importe "0" is kept;
                // "0.00" is never dropped because it differs from "0".
                if (s != "0")
                {
                    this.xwXml.WriteAttributeString(strAtributo, s);
                }
                else
                {
                    if (strAtributo == "valorUnitario" || strAtributo == "ValorUnitario" || strAtributo == "SubTotal" || strAtributo == "Total" || strAtributo == "Importe")
                    {
                        this.xwXml.WriteAttributeString(strAtributo, s);
                    }
                }
            }
		}
		
		/// <summary>
		/// Genera
		/// </summary>
		public override void Generar(out object oDocumentoSalida, Comprobante oComprobante, Stream oSalida, DatosExternos oDe, string strXmlTimbrado = "", bool escribirDatosAddenda = true)
		{
			// Delegates without the XML declaration, without supplied document data and with an
			// empty stamped-XML string.
			oDocumentoSalida = null;
			this.Generar(out oDocumentoSalida, oComprobante, oSalida, oDe, false, null, "", escribirDatosAddenda);
		}
		
		/// <summary>
		/// Genera
		/// </summary>
        public override void Generar(out object oDocumentoSalida, Comprobante oComprobante, Stream oSalida, DatosExternos oDe, bool bEscribirInicioDocumento = true, IDatosDocumento oDocData = null, string strXmlTimbrado = "", bool escribirDatosAddenda = true)
		{
			oDocumentoSalida = null;

				// Without supplied data, the document data is built from the voucher through
				// Contexto.Current.
				if (oDocData == null) {
					_datos = Contexto.Current.ObtenerDocumento(new DatosDocumento(oComprobante));
				} else {
					_datos = oDocData;
				}

				string strXml = "";
				MemoryStream oMS = new MemoryStream();
				// The writer goes to a memory stream so the result can be turned into a string
				// before reaching oSalida.
				this.xwXml = new XmlTextWriter(oMS, Encoding.UTF8);
				if(bEscribirInicioDocumento)
					xwXml.WriteStartDocument();

				// Escribe todo el nodo comprobante
				this.EscribeComprobante(oDe, escribirDatosAddenda);

				// Flushing pushes all buffered output into the memory stream before ToArray reads
				// it.
				xwXml.Flush();

				strXml = Encoding.UTF8.GetString(oMS.ToArray());
				// Leading whitespace is removed before the text is written out.
				strXml = strXml.TrimStart();

				// Passing false writes the document without a schema check.
				Validar(strXml, oSalida, false);
		}
		
		/// <summary>
		/// This overload also writes without validation.
		/// </summary>
		public override void Validar(string strDoc, Stream oSalida)
		{
			Validar(strDoc, oSalida, false);
		}
		
		public override void Validar(string strDoc, Stream oSalida, bool bValidar)
		{
			byte[] a;

			// The bytes are written at the stream's current position.
			a = Encoding.UTF8.GetBytes(strDoc);
			oSalida.Write(a, 0, a.Length);			

			if (bValidar)
			{
				// Validation rewinds to position 0 and reads the stream back, so oSalida must be
				// readable and seekable.
				oSalida.Position = 0;
				// Errors are collected fresh for each validation run.
				strErroresValidacion = new StringBuilder();
				XmlTextReader xtrArchivo = new XmlTextReader(oSalida);
				// With no resolver, external resources referenced by the document are not fetched.
				xtrArchivo.XmlResolver = null;

				XmlValidatingReader xvrArchivo = new XmlValidatingReader(xtrArchivo);
                // The schema depends on TipoComprobanteEmitir; any other value adds none.
                switch (this.TipoComprobanteEmitir)
                {
                    case EnumTipoComprobanteEmitir.CFD:
                        xvrArchivo.Schemas.Add(null, xtrEsquema);
                        break;
                    case EnumTipoComprobanteEmitir.CFDI:
                        xvrArchivo.Schemas.Add(null, xtrEsquema_CFDI);   
                        break;
                }

                xvrArchivo.ValidationType = ValidationType.Schema;
				xvrArchivo.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);

				// Process the file
				while (xvrArchivo.Read()) { }

				// Any error gathered by ValidationHandler while reading aborts with a CFDException
				// listing them all.
				if (!string.IsNullOrEmpty(strErroresValidacion.ToString()))
				{
					throw new CFDException("El documento especificado no cumple con las reglas de SAT para Comprobantes Fiscales Digitales." + Environment.NewLine + strErroresValidacion.ToString(), 0, "");
				}
			}
		}
		
		/// <param name="oSender"></param>
		/// <param name="oArgs"></param>
		private void ValidationHandler(Object oSender, ValidationEventArgs oArgs)
		{
			// Each validation event appends one block with severity, message, line and position,
			// so several errors accumulate in one report.
			this.strErroresValidacion.Append("Error de validación" + Environment.NewLine);
			this.strErroresValidacion.AppendFormat("      Severidad: {0}{1}", oArgs.Severity, Environment.NewLine);
			this.strErroresValidacion.AppendFormat("      Mensaje: {0}{1}", oArgs.Message, Environment.NewLine);
			this.strErroresValidacion.AppendFormat("      Linea CFD: {0}{1}", oArgs.Exception.LineNumber, Environment.NewLine);
			this.strErroresValidacion.AppendFormat("      Caracter: {0}{1}", oArgs.Exception.LinePosition, Environment.NewLine);
		}
	}
}
