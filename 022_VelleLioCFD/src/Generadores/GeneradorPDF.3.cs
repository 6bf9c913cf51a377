/*
 * Fills the Carta Porte group footer of an ActiveReports layout from the document XML, just before
 * that footer prints. One BeforePrint handler runs a series of XPath queries, one per part of the
 * complement: root, locations, goods, road, maritime, air, rail and transport figures. For each
 * part it looks up the target controls by name in the printing section and writes attribute values
 * into them. Location and goods rows become lists of CartaPorteUbicacion and CartaPorteMercancia
 * that are bound to subreports. Road, maritime, rail and figure details are flattened into
 * multi-line text. Nothing is written unless the Carta Porte node is found, and the parts run in a
 * fixed order, so later parts can overwrite controls shared with earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DataDynamics.ActiveReports;
using VelleLio.CFD.Core.Complementos.CartaPorte;
using VelleLio.CFD.SubReportes;

namespace VelleLio.CFD.Generadores
{
    public partial class GeneradorPDF : GeneradorBase
    {
        #region Carta Porte

        /// <summary>
        /// Handles the footer section's BeforePrint event. The sender o is the printing section,
        /// and every control lookup casts it to Section, so the handler only works when attached to
        /// a Section's event. Everything depends on the Carta Porte node: when the query returns
        /// null, the footer keeps its design-time contents and neither subreport gets a data
        /// source.
        /// </summary>
        private void rptCFD_GroupFooterCartaPorteBeforePrint(object o, EventArgs e)
        {     
            // SelectSingleNode returns the first matching node or null. A document with several
            // Carta Porte nodes is therefore rendered from the first one only.
            var cartaPorte = x.SelectSingleNode(xPathCartaPorte);
            if (cartaPorte != null)
            {
                // The lookups use direct casts. A null result stays null, but a control of another
                // type under one of these names throws InvalidCastException. The six value labels
                // are written below without a null check, so the footer layout needs all of them.
                // The three title labels are touched only when TranspInternac is No.
                var lblDistanciaRecorrida = (Label)ExisteControlSeccionAR((Section)o, "txt_totaldistanciarecorrida");
                var lblTranspInternac = (Label)ExisteControlSeccionAR((Section)o, "txt_transpinternac");
                var lblEntSalMercancias = (Label)ExisteControlSeccionAR((Section)o, "txt_entradasalidamerc");
                var lblPaisOrigenDestino = (Label)ExisteControlSeccionAR((Section)o, "txt_paisorigendestino");
                var lblViaEntradaSalida = (Label)ExisteControlSeccionAR((Section)o, "txt_viaentradasalida");
                var lblVersion = (Label)ExisteControlSeccionAR((Section)o, "txt_cp_version");
                var lblEntradaSalidaMercTitulo = (Label)ExisteControlSeccionAR((Section)o, "lbl_entradasalidamerc");
                var lblPaisOrigenDestinoTitulo = (Label)ExisteControlSeccionAR((Section)o, "lbl_paisorigendestino");
                var lblViaEntradaSalidaTitulo = (Label)ExisteControlSeccionAR((Section)o, "lbl_viaentradasalida");

                // Each of these six values is assigned on every run, and a missing attribute gives
                // an empty string. For example, a document without TotalDistRec prints an empty
                // distance rather than the label's design-time text. Most later sections write a
                // control only when its attribute exists.
                lblTranspInternac.Text = cartaPorte.Attributes["TranspInternac"] == null ? "" : cartaPorte.Attributes["TranspInternac"].Value;
                lblEntSalMercancias.Text = cartaPorte.Attributes["EntradaSalidaMerc"] == null ? "" : cartaPorte.Attributes["EntradaSalidaMerc"].Value;
                lblPaisOrigenDestino.Text = cartaPorte.Attributes["PaisOrigenDestino"] == null ? "" : cartaPorte.Attributes["PaisOrigenDestino"].Value;
                lblViaEntradaSalida.Text = cartaPorte.Attributes["ViaEntradaSalida"] == null ? "" : cartaPorte.Attributes["ViaEntradaSalida"].Value;
                lblDistanciaRecorrida.Text = cartaPorte.Attributes["TotalDistRec"] == null ? "" : cartaPorte.Attributes["TotalDistRec"].Value;                
                lblVersion.Text = cartaPorte.Attributes["Version"] == null ? "" : cartaPorte.Attributes["Version"].Value;
                
                // String == is an ordinal, case-sensitive comparison, so only the exact value No
                // hides the three titles. A missing TranspInternac (empty text) or a value such as
                // no leaves them visible. The matching value labels are not hidden here; they show
                // whatever the assignments above gave them.
                if (lblTranspInternac.Text == "No")
                {
                    lblEntradaSalidaMercTitulo.Visible = lblPaisOrigenDestinoTitulo.Visible = lblViaEntradaSalidaTitulo.Visible = false;
                }

                #region INE
                // The RegimenAduanero value label is checked for null, so a layout may omit it.
                // Its title label is not checked and must exist whenever the value label exists
                // and the attribute is present. Inside the block the title is visible only when
                // TranspInternac is anything other than No.
                var lblRegimenAduaneroTitulo = (Label)ExisteControlSeccionAR((Section)o, "lbl_RegimenAduanero");
                var lblRegimenAduaneroText = (Label)ExisteControlSeccionAR((Section)o, "txt_RegimenAduanero");
                if (lblRegimenAduaneroText != null && cartaPorte.Attributes["RegimenAduanero"] != null)
                {
                    lblRegimenAduaneroText.Text = cartaPorte.Attributes["RegimenAduanero"] == null ? "" : cartaPorte.Attributes["RegimenAduanero"].Value;
                    lblRegimenAduaneroTitulo.Visible = lblTranspInternac.Text != "No" ? true : false;
                }


                // IdCCP, RegistroISTMO and the two UbicacionPolo values share one pattern. The
                // value is written only when its text label exists in this layout and the
                // attribute is present; otherwise the label keeps its design-time text. The
                // lbl_IdCCP title is fetched but its visibility is left as designed.
                var lblIdCCP = (Label)ExisteControlSeccionAR((Section)o, "lbl_IdCCP");
                var lblIdCCPText = (Label)ExisteControlSeccionAR((Section)o, "txt_IdCCP");
                if (lblIdCCPText != null && cartaPorte.Attributes["IdCCP"] != null)
                {
                    lblIdCCPText.Text = cartaPorte.Attributes["IdCCP"] == null ? "" : cartaPorte.Attributes["IdCCP"].Value;
                }

                var lblRegistroISTMOtitulo = (Label)ExisteControlSeccionAR((Section)o, "lbl_RegistroISTMO");
                var lblRegistroISTMOText = (Label)ExisteControlSeccionAR((Section)o, "txt_RegistroISTMO");
                if (lblRegistroISTMOText != null && cartaPorte.Attributes["RegistroISTMO"] != null)
                {
                    lblRegistroISTMOText.Text = cartaPorte.Attributes["RegistroISTMO"] == null ? "" : cartaPorte.Attributes["RegistroISTMO"].Value;
                }

                var lblUbicacionPoloOrigentitulo = (Label)ExisteControlSeccionAR((Section)o, "lbl_UbicacionPoloOrigen");
                var lblUbicacionPoloOrigenText = (Label)ExisteControlSeccionAR((Section)o, "txt_UbicacionPoloOrigen");
                if (lblUbicacionPoloOrigenText != null && cartaPorte.Attributes["UbicacionPoloOrigen"] != null)
                {
                    lblUbicacionPoloOrigenText.Text = cartaPorte.Attributes["UbicacionPoloOrigen"] == null ? "" : cartaPorte.Attributes["UbicacionPoloOrigen"].Value;
                }

                var lblUbicacionPoloDestinotitulo = (Label)ExisteControlSeccionAR((Section)o, "lbl_UbicacionPoloDestino");
                var lblUbicacionPoloDestinoText = (Label)ExisteControlSeccionAR((Section)o, "txt_UbicacionPoloDestino");
                if (lblUbicacionPoloDestinoText != null && cartaPorte.Attributes["UbicacionPoloDestino"] != null)
                {
                    lblUbicacionPoloDestinoText.Text = cartaPorte.Attributes["UbicacionPoloDestino"] == null ? "" : cartaPorte.Attributes["UbicacionPoloDestino"].Value;
                }

                // The three ISTMO-related titles are hidden together only when RegistroISTMO is
                // absent and all three title labels were found. The test looks at RegistroISTMO
                // alone, so UbicacionPolo attributes without RegistroISTMO still have their titles
                // hidden. If any of the three titles is missing from the layout, none is hidden.
                if (cartaPorte.Attributes["RegistroISTMO"] == null && lblRegistroISTMOtitulo != null && lblUbicacionPoloOrigentitulo != null && lblUbicacionPoloDestinotitulo != null)
                {
                    lblRegistroISTMOtitulo.Visible = lblUbicacionPoloOrigentitulo.Visible = lblUbicacionPoloDestinotitulo.Visible = false;
                }

                #endregion

                #region Ubicaciones
                // The locations node comes from its own XPath query, not from cartaPorte's
                // children. When the query finds nothing, the locations subreport is left without
                // a data source.
                var ubicacionesCartaPorte = x.SelectSingleNode(xPathCartaPorteUbicaciones);
                if (ubicacionesCartaPorte != null)
                {
                    // Rows are collected first and handed to the subreport as one list after the
                    // loop, so their order on the page is document order.
                    var ubicaciones = new List<CartaPorteUbicacion>();

                    // Every child node becomes one CartaPorteUbicacion, with no filter on the node
                    // name. TipoUbicacion is read without a check, so a child lacking that
                    // attribute throws NullReferenceException and ends the handler.
                    foreach (XmlNode node in ubicacionesCartaPorte.ChildNodes)
                    {
                        var ubicacion = new CartaPorteUbicacion()
                        {
                            TipoUbicacion = node.Attributes["TipoUbicacion"].Value
                        };
                        // Optional text fields are copied only when the attribute exists. Absent
                        // ones keep whatever default a new CartaPorteUbicacion has.
                        if (node.Attributes["IDUbicacion"] != null)
                        {
                            ubicacion.IDUbicacion =
                                node.Attributes["IDUbicacion"].Value;
                        }
                        if (node.Attributes["RFCRemitenteDestinatario"] != null)
                        {
                            ubicacion.RFCRemitenteDestinatario =
                                node.Attributes["RFCRemitenteDestinatario"].Value;
                        }
                        if (node.Attributes["NombreRemitenteDestinatario"] != null)
                        {
                            ubicacion.NombreRemitenteDestinatario =
                                node.Attributes["NombreRemitenteDestinatario"].Value;
                        }
                        if (node.Attributes["NumRegIdTrib"] != null)
                        {
                            ubicacion.NumRegIdTrib =
                                node.Attributes["NumRegIdTrib"].Value;
                        }
                        if (node.Attributes["ResidenciaFiscal"] != null)
                        {
                            ubicacion.ResidenciaFiscal =
                                node.Attributes["ResidenciaFiscal"].Value;
                        }
                        if (node.Attributes["NumEstacion"] != null)
                        {
                            ubicacion.NumEstacion =
                                node.Attributes["NumEstacion"].Value;
                        }

                        if (node.Attributes["NombreEstacion"] != null)
                        {
                            ubicacion.NombreEstacion =
                                node.Attributes["NombreEstacion"].Value;
                        }

                        if (node.Attributes["NavegacionTrafico"] != null)
                        {
                            ubicacion.NavegacionTrafico =
                                node.Attributes["NavegacionTrafico"].Value;
                        }

                        if (node.Attributes["TipoEstacion"] != null)
                        {
                            ubicacion.TipoEstacion =
                                node.Attributes["TipoEstacion"].Value;
                        }

                        if (node.Attributes["FechaHoraSalidaLlegada"] != null)
                        {
                            ubicacion.FechaHoraSalidaLlegada =
                                node.Attributes["FechaHoraSalidaLlegada"].Value;
                        }

                        // DistanciaRecorrida is the only numeric location field. decimal.Parse
                        // reads it with the current culture's number format and throws
                        // FormatException on text it cannot parse, which ends the whole handler.
                        if (node.Attributes["DistanciaRecorrida"] != null)
                        {
                            ubicacion.DistanciaRecorrida =
                                decimal.Parse(node.Attributes["DistanciaRecorrida"].Value);
                        }

                        // Only the first child is read, and it is treated as the address. Each
                        // missing address attribute becomes an empty string rather than null. A
                        // location without children leaves Domicilio unset.
                        if (node.HasChildNodes)
                        {
                            var nodeDomicilio = node.FirstChild;
                            ubicacion.Domicilio = new CartaPorteUbicacionDomicilio
                            {
                                Calle = nodeDomicilio.Attributes["Calle"] != null ? nodeDomicilio.Attributes["Calle"].Value : "",
                                NumeroExterior = nodeDomicilio.Attributes["NumeroExterior"] != null ? nodeDomicilio.Attributes["NumeroExterior"].Value : "",
                                NumeroInterior = nodeDomicilio.Attributes["NumeroInterior"] != null ? nodeDomicilio.Attributes["NumeroInterior"].Value : "",
                                Colonia = nodeDomicilio.Attributes["Colonia"] != null ? nodeDomicilio.Attributes["Colonia"].Value : "",
                                Localidad = nodeDomicilio.Attributes["Localidad"] != null ? nodeDomicilio.Attributes["Localidad"].Value : "",
                                Referencia = nodeDomicilio.Attributes["Referencia"] != null ? nodeDomicilio.Attributes["Referencia"].Value : "",
                                Municipio = nodeDomicilio.Attributes["Municipio"] != null ? nodeDomicilio.Attributes["Municipio"].Value : "",
                                Estado = nodeDomicilio.Attributes["Estado"] != null ? nodeDomicilio.Attributes["Estado"].Value : "",
                                Pais = nodeDomicilio.Attributes["Pais"] != null ? nodeDomicilio.Attributes["Pais"].Value : "",
                                CodigoPostal = nodeDomicilio.Attributes["CodigoPostal"] != null ? nodeDomicilio.Attributes["CodigoPostal"].Value : ""
                            };
                        }

                        ubicaciones.Add(ubicacion);
                    }

                    //setear data Source Ubicaciones
                    var subRptUbicaciones = (SubReport)ExisteControlSeccionAR((Section)o, "subRptUbicaciones");
                    // The list is built even when the subreport control is not in the layout, and
                    // in that case it is discarded. Otherwise a new SubrptUbicacionescartaPorte is
                    // created and gets the list as its DataSource before it is assigned as the
                    // control's Report.
                    if (subRptUbicaciones != null)
                    {
                        var subRptUbicacionescartaPorteAux = new SubrptUbicacionescartaPorte();
                        subRptUbicacionescartaPorteAux.DataSource = ubicaciones;
                        subRptUbicaciones.Report = subRptUbicacionescartaPorteAux;
                    }
                }
                #endregion

                #region Mercancias
                // These five summary labels are fetched before the goods node is known. All but
                // txt_pesonetototal are written without a null check when their attribute is
                // present, so those four controls must exist in any layout that prints such
                // documents.
                var lblPesoBrutoTotal = (Label)ExisteControlSeccionAR((Section)o, "txt_pesobrutototal");
                var lblUnidadPeso = (Label)ExisteControlSeccionAR((Section)o, "txt_unidadpeso");
                var lblPesoNetoTotal = (Label)ExisteControlSeccionAR((Section)o, "txt_pesonetototal");
                var lblNumTotalMercancias = (Label)ExisteControlSeccionAR((Section)o, "txt_numtotalmercancias");
                var lblCargoTasacion = (Label)ExisteControlSeccionAR((Section)o, "txt_cargotasacion");
                
                // When no goods node is found, the summary labels keep their design-time text and
                // the goods subreport is not bound.
                var mercanciasCartaPorte = x.SelectSingleNode(xPathCartaPorteMercancias);

                if (mercanciasCartaPorte != null)
                {
                    // Summary values are copied as raw attribute text with no parsing or
                    // formatting. A weight prints exactly as written in the XML, including its
                    // decimal places.
                    if (mercanciasCartaPorte.Attributes["PesoBrutoTotal"] != null)
                    {
                        lblPesoBrutoTotal.Text = mercanciasCartaPorte.Attributes["PesoBrutoTotal"].Value;
                    }

                    if (mercanciasCartaPorte.Attributes["UnidadPeso"] != null)
                    {
                        lblUnidadPeso.Text = mercanciasCartaPorte.Attributes["UnidadPeso"].Value;
                    }

                    if (mercanciasCartaPorte.Attributes["PesoNetoTotal"] != null && lblPesoNetoTotal != null)
                    {
                        lblPesoNetoTotal.Text = mercanciasCartaPorte.Attributes["PesoNetoTotal"].Value;
                    }

                    if (mercanciasCartaPorte.Attributes["NumTotalMercancias"] != null)
                    {
                        lblNumTotalMercancias.Text = mercanciasCartaPorte.Attributes["NumTotalMercancias"].Value;
                    }

                    if (mercanciasCartaPorte.Attributes["CargoPorTasacion"] != null)
                    {
                        lblCargoTasacion.Text = mercanciasCartaPorte.Attributes["CargoPorTasacion"].Value;
                    }

                    #region INE
                    // Optional field: written only when both the attribute and its text label
                    // exist. The title label is fetched but its visibility is left as designed.
                    var lblLogisticaInversa_Recoleccion_DevolucionTitulo = (Label)ExisteControlSeccionAR((Section)o, "lbl_LogisticaInversa_Recoleccion_Devolucion");
                    var lblLogisticaInversa_Recoleccion_DevolucionText = (Label)ExisteControlSeccionAR((Section)o, "txt_LogisticaInversa_Recoleccion_Devolucion");
                    if (mercanciasCartaPorte.Attributes["LogisticaInversaRecoleccionDevolucion"] != null && lblLogisticaInversa_Recoleccion_DevolucionText != null)
                    {
                        lblLogisticaInversa_Recoleccion_DevolucionText.Text = mercanciasCartaPorte.Attributes["LogisticaInversaRecoleccionDevolucion"].Value;
                    }
                    #endregion

                    // The goods list and its subreport are built only when the goods node has
                    // children. Only children named Mercancia become rows and sibling elements are
                    // skipped, so the list can end up empty and still be bound.
                    if (mercanciasCartaPorte.HasChildNodes)
                    {
                        var mercancias = new List<CartaPorteMercancia>();

                        foreach (XmlNode mercancia in mercanciasCartaPorte.ChildNodes)
                        {
                            if (mercancia.Name == "Mercancia")
                            {
                                // Each goods row starts from a new object. The header checks on
                                // Adicional below therefore apply per row, not across rows.
                                var add = new CartaPorteMercancia();
                                if (mercancia.Attributes["BienesTransp"] != null)
                                {
                                    add.BienesTransp = mercancia.Attributes["BienesTransp"].Value;
                                }
                                if (mercancia.Attributes["ClaveSTCC"] != null)
                                {
                                    add.ClaveSTCC = mercancia.Attributes["ClaveSTCC"].Value;
                                }
                                if (mercancia.Attributes["Descripcion"] != null)
                                {
                                    add.Descripcion = mercancia.Attributes["Descripcion"].Value;
                                }
                                // Cantidad, PesoEnKg and ValorMercancia go through decimal.Parse
                                // under the current culture, and text it cannot read throws
                                // FormatException. Attribute lookup is case-sensitive, so the
                                // weight is read only from an attribute spelled PesoEnKg.
                                if (mercancia.Attributes["Cantidad"] != null)
                                {
                                    add.Cantidad = decimal.Parse(mercancia.Attributes["Cantidad"].Value);
                                }
                                if (mercancia.Attributes["ClaveUnidad"] != null)
                                {
                                    add.ClaveUnidad = mercancia.Attributes["ClaveUnidad"].Value;
                                }
                                if (mercancia.Attributes["Unidad"] != null)
                                {
                                    add.Unidad = mercancia.Attributes["Unidad"].Value;
                                }
                                if (mercancia.Attributes["Dimensiones"] != null)
                                {
                                    add.Dimensiones = mercancia.Attributes["Dimensiones"].Value;
                                }
                                if (mercancia.Attributes["MaterialPeligroso"] != null)
                                {
                                    add.MaterialPeligroso = mercancia.Attributes["MaterialPeligroso"].Value;
                                }
                                if (mercancia.Attributes["CveMaterialPeligroso"] != null)
                                {
                                    add.CveMaterialPeligroso = mercancia.Attributes["CveMaterialPeligroso"].Value;
                                }
                                if (mercancia.Attributes["Embalaje"] != null)
                                {
                                    add.Embalaje = mercancia.Attributes["Embalaje"].Value;
                                }
                                if (mercancia.Attributes["DescripEmbalaje"] != null)
                                {
                                    add.DescripEmbalaje = mercancia.Attributes["DescripEmbalaje"].Value;
                                }
                                if (mercancia.Attributes["PesoEnKg"] != null)
                                {
                                    add.PesoEnKG = decimal.Parse(mercancia.Attributes["PesoEnKg"].Value);
                                }
                                if (mercancia.Attributes["ValorMercancia"] != null)
                                {
                                    add.ValorMercancia = decimal.Parse(mercancia.Attributes["ValorMercancia"].Value);
                                }
                                if (mercancia.Attributes["Moneda"] != null)
                                {
                                    add.Moneda = mercancia.Attributes["Moneda"].Value;
                                }

                                if (mercancia.Attributes["FraccionArancelaria"] != null)
                                {
                                    add.FraccionArancelaria = mercancia.Attributes["FraccionArancelaria"].Value;
                                }

                                if (mercancia.Attributes["UUIDComercioExt"] != null)
                                {
                                    add.UUIDComercioExt = mercancia.Attributes["UUIDComercioExt"].Value;
                                }

                                // Child elements of a goods row are flattened into the single
                                // Adicional text. Each kind writes its header once per row, found
                                // by IndexOf on the text built so far, then appends its entry. If
                                // kinds interleave, an entry follows whichever header was written
                                // last.
                                if (mercancia.HasChildNodes)
                                {
                                    foreach (XmlNode child in mercancia.ChildNodes)
                                    {
                                        // Adicional becomes an empty string only when the row has
                                        // at least one child. Goods without children keep
                                        // Adicional null.
                                        if (add.Adicional == null)
                                        {
                                            add.Adicional = "";
                                        }

                                        // For two Pedimentos children whose Pedimento values are A
                                        // and B, the first appends the header and a line break,
                                        // then A plus comma and space. The second finds the header
                                        // and appends only B plus comma and space, giving
                                        // Pedimentos:, a break, then A, B, . The Pedimento
                                        // attribute is read without a check.
                                        if (child.Name == "Pedimentos")
                                        {
                                            if (add.Adicional.IndexOf("Pedimentos: ") == -1)
                                            {
                                                add.Adicional += "Pedimentos: \n";
                                            }

                                            add.Adicional = add.Adicional + child.Attributes["Pedimento"].Value + ", ";
                                        }

                                        // Each guide adds one line: Núm guía, Descripción and
                                        // Peso, separated by comma and space and ending in a line
                                        // break. All three attributes are read without a check, so
                                        // a guide missing one throws NullReferenceException.
                                        if (child.Name == "GuiasIdentificacion")
                                        {
                                            if (add.Adicional.IndexOf("Guías: ") == -1)
                                            {
                                                add.Adicional += "Guías: \n";
                                            }

                                            add.Adicional = add.Adicional + "Núm guía: " + child.Attributes["NumeroGuiaIdentificacion"].Value + ", ";
                                            add.Adicional = add.Adicional + "Descripción: " + child.Attributes["DescripGuiaIdentificacion"].Value + ", ";
                                            add.Adicional = add.Adicional + "Peso: " + child.Attributes["PesoGuiaIdentificacion"].Value + "\n";
                                        }

                                        // For Cantidad 3, IDOrigen O1, IDDestino D1 and no
                                        // CvesTransporte, the line is Cantidad: 3, IDOrigen: O1,
                                        // IDDestino: D1 followed by a break. With CvesTransporte
                                        // present, its labelled value is added before the break
                                        // instead.
                                        if (child.Name == "CantidadTransporta")
                                        {
                                            if (add.Adicional.IndexOf("Cantidad Transporta: ") == -1)
                                            {
                                                add.Adicional += "Cantidad Transporta: \n";
                                            }

                                            add.Adicional = add.Adicional + "Cantidad: " + child.Attributes["Cantidad"].Value + ", ";
                                            add.Adicional = add.Adicional + "IDOrigen: " + child.Attributes["IDOrigen"].Value + ", ";
                                            add.Adicional = add.Adicional + "IDDestino: " + child.Attributes["IDDestino"].Value;
                                            if (child.Attributes["CvesTransporte"] != null)
                                                add.Adicional = add.Adicional + ", CvesTransporte: " + child.Attributes["CvesTransporte"].Value + "\n";
                                            else
                                                add.Adicional = add.Adicional + "\n";
                                        }
                                        // Same pattern as CantidadTransporta: four weight
                                        // attributes are required, and NumPiezas is added only
                                        // when present. With UnidadPesoMerc U1, PesoBruto 10,
                                        // PesoNeto 8 and PesoTara 2, the line reads
                                        // UnidadPesoMerc: U1, PesoBruto: 10, PesoNeto: 8,
                                        // PesoTara: 2 and a break.
                                        if (child.Name == "DetalleMercancia")
                                        {
                                            if (add.Adicional.IndexOf("Detalle Mercancia: ") == -1)
                                            {
                                                add.Adicional += "Detalle Mercancia: \n";
                                            }

                                            add.Adicional = add.Adicional + "UnidadPesoMerc: " + child.Attributes["UnidadPesoMerc"].Value + ", ";
                                            add.Adicional = add.Adicional + "PesoBruto: " + child.Attributes["PesoBruto"].Value + ", ";
                                            add.Adicional = add.Adicional + "PesoNeto: " + child.Attributes["PesoNeto"].Value + ", ";
                                            add.Adicional = add.Adicional + "PesoTara: " + child.Attributes["PesoTara"].Value;
                                            if (child.Attributes["NumPiezas"] != null)
                                                add.Adicional = add.Adicional + ", NumPiezas: " + child.Attributes["NumPiezas"].Value + "\n";
                                            else
                                                add.Adicional = add.Adicional + "\n";
                                        }
                                    }
                                }

                                mercancias.Add(add);
                            }

                        }

                        //setear data Source Mercancias
                        var subRptMercancias = (SubReport) ExisteControlSeccionAR((Section) o, "subRptMercanciasCartaPorte");
                        // The goods subreport control is dereferenced without a null check. The
                        // layout must therefore contain subRptMercanciasCartaPorte whenever the
                        // goods node has children.
                        var subRptmercanciascartaPorteAux = new SubrptMercanciacartaPorte();
                        subRptmercanciascartaPorteAux.DataSource = mercancias;
                        subRptMercancias.Report = subRptmercanciascartaPorteAux;

                    }
                }
                #endregion

                #region Mercancias Autotransporte
                // Road transport writes txt_permisosct and txt_numpermisosct. The maritime and air
                // sections write the same controls later, so when more than one transport node
                // exists, the later section wins for each attribute it carries.
                var automotorCartaPorte = x.SelectSingleNode(xPathCartaPorteMercanciasAutoTransporte);

                if (automotorCartaPorte != null)
                {
                    var lblPermisosct = (Label)ExisteControlSeccionAR((Section)o, "txt_permisosct");
                    var lblNumPermisoSct = (Label)ExisteControlSeccionAR((Section)o, "txt_numpermisosct");
                    var lblConfigVehicular = (Label)ExisteControlSeccionAR((Section)o, "txt_configvehicular");
                    var lblPlacaVm = (Label)ExisteControlSeccionAR((Section)o, "txt_placavm");
                    var lblAnioModeloVm = (Label)ExisteControlSeccionAR((Section)o, "txt_aniomodelovm");
                    var lblPesoBrutoVehicular = (Label)ExisteControlSeccionAR((Section)o, "txt_PesoBrutoVehicular");

                    if (automotorCartaPorte.Attributes["PermSCT"] != null)
                    {
                        lblPermisosct.Text = automotorCartaPorte.Attributes["PermSCT"].Value;
                    }
                    if (automotorCartaPorte.Attributes["NumPermisoSCT"] != null)
                    {
                        lblNumPermisoSct.Text = automotorCartaPorte.Attributes["NumPermisoSCT"].Value;
                    }
                    // The first child is taken as the vehicle identification, whatever its name.
                    // Each of its four attributes is written only when present.
                    if (automotorCartaPorte.FirstChild != null)
                    {
                        if (automotorCartaPorte.FirstChild.Attributes["ConfigVehicular"] != null)
                        {
                            lblConfigVehicular.Text = automotorCartaPorte.FirstChild.Attributes["ConfigVehicular"].Value;
                        }
                        if (automotorCartaPorte.FirstChild.Attributes["PlacaVM"] != null)
                        {
                            lblPlacaVm.Text = automotorCartaPorte.FirstChild.Attributes["PlacaVM"].Value;
                        }
                        if (automotorCartaPorte.FirstChild.Attributes["AnioModeloVM"] != null)
                        {
                            lblAnioModeloVm.Text = automotorCartaPorte.FirstChild.Attributes["AnioModeloVM"].Value;
                        }
                        if (automotorCartaPorte.FirstChild.Attributes["PesoBrutoVehicular"] != null)
                        {
                            lblPesoBrutoVehicular.Text = automotorCartaPorte.FirstChild.Attributes["PesoBrutoVehicular"].Value;
                        }
                    }

                    // Every child named Seguros appends one line to txt_seguros. Each present
                    // attribute adds Name: value plus comma and space, and the line ends with a
                    // break; for example, AseguraRespCivil S1 and PolizaRespCivil P1 give
                    // AseguraRespCivil: S1, PolizaRespCivil: P1, . Text already in the box stays
                    // in front because it is appended to, not replaced.
                    foreach (XmlNode node in automotorCartaPorte.ChildNodes)
                    {
                        if (node.Name == "Seguros")
                        {
                            // The text box is fetched again for every Seguros node, but it is the
                            // same control each time, so lines accumulate in document order.
                            var txtSeguros = (TextBox) ExisteControlSeccionAR((Section)o, "txt_seguros");

                            if (node.Attributes["AseguraRespCivil"] != null)
                            {
                                txtSeguros.Text = txtSeguros.Text + "AseguraRespCivil: " + node.Attributes["AseguraRespCivil"].Value + ", ";
                            }
                            if (node.Attributes["PolizaRespCivil"] != null)
                            {
                                txtSeguros.Text = txtSeguros.Text + "PolizaRespCivil: " + node.Attributes["PolizaRespCivil"].Value + ", ";
                            }
                            if (node.Attributes["AseguraMedAmbiente"] != null)
                            {
                                txtSeguros.Text = txtSeguros.Text + "AseguraMedAmbiente: " + node.Attributes["AseguraMedAmbiente"].Value + ", ";
                            }
                            if (node.Attributes["PolizaMedAmbiente"] != null)
                            {
                                txtSeguros.Text = txtSeguros.Text + "PolizaMedAmbiente: " + node.Attributes["PolizaMedAmbiente"].Value + ", ";
                            }
                            if (node.Attributes["AseguraCarga"] != null)
                            {
                                txtSeguros.Text = txtSeguros.Text + "AseguraCarga: " + node.Attributes["AseguraCarga"].Value + ", ";
                            }
                            if (node.Attributes["PolizaCarga"] != null)
                            {
                                txtSeguros.Text = txtSeguros.Text + "PolizaCarga: " + node.Attributes["PolizaCarga"].Value + ", ";
                            }
                            if (node.Attributes["PrimaSeguro"] != null)
                            {
                                txtSeguros.Text = txtSeguros.Text + "PrimaSeguro: " + node.Attributes["PrimaSeguro"].Value + ", ";
                            }

                            txtSeguros.Text = txtSeguros.Text + "\n";
                        }
                    }

                    // Trailers come from a separate XPath query, which runs only when the road
                    // transport node exists. Each child adds one line with SubtipoRem and Placa;
                    // both attributes are read without a check, so a trailer missing either throws
                    // NullReferenceException.
                    var remolquesCartaPorte = x.SelectSingleNode(xPathCartaPorteMercanciasAutoTransporteRemolques);

                    if (remolquesCartaPorte != null)
                    {
                        var txtRemolques = (TextBox) ExisteControlSeccionAR((Section)o, "txt_remolques");
                        foreach (XmlNode node in remolquesCartaPorte.ChildNodes)
                        {
                            txtRemolques.Text = txtRemolques.Text + "SubtipoRem: " + node.Attributes["SubTipoRem"].Value + ", Placa: " + node.Attributes["Placa"].Value + "\n";
                        }
                    }
                }
                #endregion

                #region Mercancias Maritimo, Aereo y Ferroviario
                // Maritime transport hides the lbl_totaldistanciarecorrida title before writing
                // anything. Its 21 value labels are written without null checks when their
                // attribute is present. Permit, insurer and policy go to controls shared with the
                // road, air and rail sections.
                var maritimoCartaPorte30 = x.SelectSingleNode(xPathCartaPorteMercanciasMaritimo);
                if (maritimoCartaPorte30 != null)
                {
                    var lblPermisosct30 = (Label)ExisteControlSeccionAR((Section)o, "txt_permisosct");
                    var lblNumPermisoSct30 = (Label)ExisteControlSeccionAR((Section)o, "txt_numpermisosct");
                    var lblNombreAseg30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NombreAseg");
                    var lblNumPolizaSeguro30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NumPolizaSeguro");
                    var lblTipoEmbarcacion30 = (Label)ExisteControlSeccionAR((Section)o, "txt_TipoEmbarcacion");
                    var lblMatricula30 = (Label)ExisteControlSeccionAR((Section)o, "txt_Matricula");
                    var lblNumeroOMI30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NumeroOMI");
                    var lblAnioEmbarcacion30 = (Label)ExisteControlSeccionAR((Section)o, "txt_AnioEmbarcacion");
                    var lblNombreEmbarc30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NombreEmbarc");
                    var lblNacionalidadEmbarc30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NacionalidadEmbarc");
                    var lblUnidadesDeArqBruto30 = (Label)ExisteControlSeccionAR((Section)o, "txt_UnidadesDeArqBruto");
                    var lblTipoCarga30 = (Label)ExisteControlSeccionAR((Section)o, "txt_TipoCarga");
                    var lblNumCertITC30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NumCertITC");
                    var lblEslora30 = (Label)ExisteControlSeccionAR((Section)o, "txt_Eslora");
                    var lblManga30 = (Label)ExisteControlSeccionAR((Section)o, "txt_Manga");
                    var lblCalado30 = (Label)ExisteControlSeccionAR((Section)o, "txt_Calado");
                    var lblLineaNaviera30 = (Label)ExisteControlSeccionAR((Section)o, "txt_LineaNaviera");
                    var lblNombreAgenteNaviero30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NombreAgenteNaviero");
                    var lblNumAutorizacionNaviero30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NumAutorizacionNaviero");
                    var lblNumViaje30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NumViaje");
                    var lblNumConocEmbarc30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NumConocEmbarc");
                    var lbldistanciarecorrida30 = (Label)ExisteControlSeccionAR((Section)o, "lbl_totaldistanciarecorrida");

                    lbldistanciarecorrida30.Visible = false;

                    if (maritimoCartaPorte30.Attributes["PermSCT"] != null)
                    {
                        lblPermisosct30.Text = maritimoCartaPorte30.Attributes["PermSCT"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["NumPermisoSCT"] != null)
                    {
                        lblNumPermisoSct30.Text = maritimoCartaPorte30.Attributes["NumPermisoSCT"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["NombreAseg"] != null)
                    {
                        lblNombreAseg30.Text = maritimoCartaPorte30.Attributes["NombreAseg"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["NumPolizaSeguro"] != null)
                    {
                        lblNumPolizaSeguro30.Text = maritimoCartaPorte30.Attributes["NumPolizaSeguro"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["TipoEmbarcacion"] != null)
                    {
                        lblTipoEmbarcacion30.Text = maritimoCartaPorte30.Attributes["TipoEmbarcacion"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["Matricula"] != null)
                    {
                        lblMatricula30.Text = maritimoCartaPorte30.Attributes["Matricula"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["NumeroOMI"] != null)
                    {
                        lblNumeroOMI30.Text = maritimoCartaPorte30.Attributes["NumeroOMI"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["AnioEmbarcacion"] != null)
                    {
                        lblAnioEmbarcacion30.Text = maritimoCartaPorte30.Attributes["AnioEmbarcacion"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["NombreEmbarc"] != null)
                    {
                        lblNombreEmbarc30.Text = maritimoCartaPorte30.Attributes["NombreEmbarc"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["NacionalidadEmbarc"] != null)
                    {
                        lblNacionalidadEmbarc30.Text = maritimoCartaPorte30.Attributes["NacionalidadEmbarc"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["UnidadesDeArqBruto"] != null)
                    {
                        lblUnidadesDeArqBruto30.Text = maritimoCartaPorte30.Attributes["UnidadesDeArqBruto"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["TipoCarga"] != null)
                    {
                        lblTipoCarga30.Text = maritimoCartaPorte30.Attributes["TipoCarga"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["NumCertITC"] != null)
                    {
                        lblNumCertITC30.Text = maritimoCartaPorte30.Attributes["NumCertITC"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["Eslora"] != null)
                    {
                        lblEslora30.Text = maritimoCartaPorte30.Attributes["Eslora"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["Manga"] != null)
                    {
                        lblManga30.Text = maritimoCartaPorte30.Attributes["Manga"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["Calado"] != null)
                    {
                        lblCalado30.Text = maritimoCartaPorte30.Attributes["Calado"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["LineaNaviera"] != null)
                    {
                        lblLineaNaviera30.Text = maritimoCartaPorte30.Attributes["LineaNaviera"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["NombreAgenteNaviero"] != null)
                    {
                        lblNombreAgenteNaviero30.Text = maritimoCartaPorte30.Attributes["NombreAgenteNaviero"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["NumAutorizacionNaviero"] != null)
                    {
                        lblNumAutorizacionNaviero30.Text = maritimoCartaPorte30.Attributes["NumAutorizacionNaviero"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["NumViaje"] != null)
                    {
                        lblNumViaje30.Text = maritimoCartaPorte30.Attributes["NumViaje"].Value;
                    }
                    if (maritimoCartaPorte30.Attributes["NumConocEmbarc"] != null)
                    {
                        lblNumConocEmbarc30.Text = maritimoCartaPorte30.Attributes["NumConocEmbarc"].Value;
                    }

                    // opcional                        
                    var lblPuntal30 = (Label)ExisteControlSeccionAR((Section)o, "txt_Puntal");
                    if (lblPuntal30 != null && maritimoCartaPorte30.Attributes["Puntal"] != null)
                    {
                        lblPuntal30.Text = maritimoCartaPorte30.Attributes["Puntal"].Value;
                    }
                    var lblPermisoTempNavegacion = (Label)ExisteControlSeccionAR((Section)o, "txt_PermisoTempNavegacion");
                    if (lblPermisoTempNavegacion != null && maritimoCartaPorte30.Attributes["PermisoTempNavegacion"] != null)
                    {
                        lblPermisoTempNavegacion.Text = maritimoCartaPorte30.Attributes["PermisoTempNavegacion"].Value;
                    }
                    
                    if (maritimoCartaPorte30.HasChildNodes)
                    {
                        // The containers text box is fetched whenever the node has children, but
                        // it is used only for children named Contenedor.
                        var txtContenedores30 = (TextBox) ExisteControlSeccionAR((Section)o, "txt_contenedores");
                        foreach (XmlNode node in maritimoCartaPorte30.ChildNodes)
                        {
                            // MatriculaContenedor and TipoContenedor are required and start each
                            // container's text. The four optional attributes each append a
                            // labelled part ending in a line break when present.
                            if (node.Name == "Contenedor")
                            {
                                txtContenedores30.Text = txtContenedores30.Text + "Matrícula: " + node.Attributes["MatriculaContenedor"].Value + ", Tipo: " + node.Attributes["TipoContenedor"].Value;
                                if (node.Attributes["NumPrecinto"] != null)
                                    txtContenedores30.Text = txtContenedores30.Text + ", NumPrecinto: " + node.Attributes["NumPrecinto"].Value + "\n";
                                if (node.Attributes["IdCCPRelacionado"] != null)
                                    txtContenedores30.Text = txtContenedores30.Text + ",IdCCPRelacionado: " + node.Attributes["IdCCPRelacionado"].Value + "\n";
                                if (node.Attributes["PlacaVMCCP"] != null)
                                    txtContenedores30.Text = txtContenedores30.Text + ",PlacaVMCCP: " + node.Attributes["PlacaVMCCP"].Value + "\n";
                                if (node.Attributes["FechaCertificacionCCP"] != null)
                                    txtContenedores30.Text = txtContenedores30.Text + ",FechaCertificacionCCP: " + node.Attributes["FechaCertificacionCCP"].Value + "\n";
                            }
                        }
                    }
                }

                // Air transport hides the same distance title as maritime and writes twelve labels
                // when their attributes exist. Four of them (permit, permit number, insurer,
                // policy) are the controls used by the maritime section, so an air node overwrites
                // those values when both are present.
                var aereoCartaPorte30 = x.SelectSingleNode(xPathCartaPorteMercanciasAereo);
                if (aereoCartaPorte30 != null)
                {
                    var lbldistanciarecorrida30 = (Label)ExisteControlSeccionAR((Section)o, "lbl_totaldistanciarecorrida");
                    lbldistanciarecorrida30.Visible = false;

                    var lblPermisosct30 = (Label)ExisteControlSeccionAR((Section)o, "txt_permisosct");
                    var lblNumPermisoSct30 = (Label)ExisteControlSeccionAR((Section)o, "txt_numpermisosct");
                    var lblMatriculaAeronave30 = (Label)ExisteControlSeccionAR((Section)o, "txt_MatriculaAeronave");
                    var lblNombreAseg30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NombreAseg");
                    var lblNumPolizaSeguro30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NumPolizaSeguro");
                    var lblNumeroGuia30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NumeroGuia");
                    var lblLugarContrato30 = (Label)ExisteControlSeccionAR((Section)o, "txt_LugarContrato");
                    var lblCodigoTransportista30 = (Label)ExisteControlSeccionAR((Section)o, "txt_CodigoTransportista");
                    var lblRFCEmbarcador30 = (Label)ExisteControlSeccionAR((Section)o, "txt_RFCEmbarcador");
                    var lblNumRegIdTribEmbarc30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NumRegIdTribEmbarc");
                    var lblResidenciaFiscalEmbarc30 = (Label)ExisteControlSeccionAR((Section)o, "txt_ResidenciaFiscalEmbarc");
                    var lblNombreEmbarcador30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NombreEmbarcador");
                    if (aereoCartaPorte30.Attributes["PermSCT"] != null)
                    {
                        lblPermisosct30.Text = aereoCartaPorte30.Attributes["PermSCT"].Value;
                    }
                    if (aereoCartaPorte30.Attributes["NumPermisoSCT"] != null)
                    {
                        lblNumPermisoSct30.Text = aereoCartaPorte30.Attributes["NumPermisoSCT"].Value;
                    }
                    if (aereoCartaPorte30.Attributes["MatriculaAeronave"] != null)
                    {
                        lblMatriculaAeronave30.Text = aereoCartaPorte30.Attributes["MatriculaAeronave"].Value;
                    }
                    if (aereoCartaPorte30.Attributes["NombreAseg"] != null)
                    {
                        lblNombreAseg30.Text = aereoCartaPorte30.Attributes["NombreAseg"].Value;
                    }
                    if (aereoCartaPorte30.Attributes["NumPolizaSeguro"] != null)
                    {
                        lblNumPolizaSeguro30.Text = aereoCartaPorte30.Attributes["NumPolizaSeguro"].Value;
                    }
                    if (aereoCartaPorte30.Attributes["NumeroGuia"] != null)
                    {
                        lblNumeroGuia30.Text = aereoCartaPorte30.Attributes["NumeroGuia"].Value;
                    }
                    if (aereoCartaPorte30.Attributes["LugarContrato"] != null)
                    {
                        lblLugarContrato30.Text = aereoCartaPorte30.Attributes["LugarContrato"].Value;
                    }
                    if (aereoCartaPorte30.Attributes["CodigoTransportista"] != null)
                    {
                        lblCodigoTransportista30.Text = aereoCartaPorte30.Attributes["CodigoTransportista"].Value;
                    }
                    if (aereoCartaPorte30.Attributes["RFCEmbarcador"] != null)
                    {
                        lblRFCEmbarcador30.Text = aereoCartaPorte30.Attributes["RFCEmbarcador"].Value;
                    }
                    if (aereoCartaPorte30.Attributes["NumRegIdTribEmbarc"] != null)
                    {
                        lblNumRegIdTribEmbarc30.Text = aereoCartaPorte30.Attributes["NumRegIdTribEmbarc"].Value;
                    }
                    if (aereoCartaPorte30.Attributes["ResidenciaFiscalEmbarc"] != null)
                    {
                        lblResidenciaFiscalEmbarc30.Text = aereoCartaPorte30.Attributes["ResidenciaFiscalEmbarc"].Value;
                    }
                    if (aereoCartaPorte30.Attributes["NombreEmbarcador"] != null)
                    {
                        lblNombreEmbarcador30.Text = aereoCartaPorte30.Attributes["NombreEmbarcador"].Value;
                    }
                }

                // Rail transport does not hide the distance title. Its insurer and policy values
                // go to the same labels as maritime and air, and because rail runs last, its
                // present attributes replace theirs.
                var ferroviarioCartaPorte30 = x.SelectSingleNode(xPathCartaPorteMercanciasFerroviario);
                if (ferroviarioCartaPorte30 != null)
                {
                    var lblTipoDeServicio30 = (Label)ExisteControlSeccionAR((Section)o, "txt_TipoDeServicio");
                    var lblTipoDeTrafico30 = (Label)ExisteControlSeccionAR((Section)o, "txt_TipoDeTrafico");
                    var lblNombreAseg30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NombreAseg");
                    var lblNumPolizaSeguro30 = (Label)ExisteControlSeccionAR((Section)o, "txt_NumPolizaSeguro");

                    // txt_derechosdepaso is fetched once and dereferenced only when a
                    // DerechosDePaso or Carro child exists.
                    var txtDerechosDePaso30 = (TextBox)ExisteControlSeccionAR((Section)o, "txt_derechosdepaso");

                    if (ferroviarioCartaPorte30.Attributes["TipoDeServicio"] != null)
                    {
                        lblTipoDeServicio30.Text = ferroviarioCartaPorte30.Attributes["TipoDeServicio"].Value;
                    }
                    if (ferroviarioCartaPorte30.Attributes["TipoDeTrafico"] != null)
                    {
                        lblTipoDeTrafico30.Text = ferroviarioCartaPorte30.Attributes["TipoDeTrafico"].Value;
                    }
                    if (ferroviarioCartaPorte30.Attributes["NombreAseg"] != null)
                    {
                        lblNombreAseg30.Text = ferroviarioCartaPorte30.Attributes["NombreAseg"].Value;
                    }
                    if (ferroviarioCartaPorte30.Attributes["NumPolizaSeguro"] != null)
                    {
                        lblNumPolizaSeguro30.Text = ferroviarioCartaPorte30.Attributes["NumPolizaSeguro"].Value;
                    }

                    if (ferroviarioCartaPorte30.HasChildNodes)
                    {
                        // Rights of way and cars are appended in document order. Each
                        // DerechosDePaso adds its own Derechos de paso prefix, and
                        // KilometrajePagado is read without a check. The Carros and Contenedores
                        // headers appear once per text box, because IndexOf scans the whole
                        // accumulated text rather than the current car.
                        foreach (XmlNode node in ferroviarioCartaPorte30.ChildNodes)
                        {
                            if (node.Name == "DerechosDePaso")
                            {
                                txtDerechosDePaso30.Text = txtDerechosDePaso30.Text + "Derechos de paso: ";
                                if (node.Attributes["TipoDerechoDePaso"] != null)
                                    txtDerechosDePaso30.Text = txtDerechosDePaso30.Text + "Tipo: " + node.Attributes["TipoDerechoDePaso"].Value;
                                txtDerechosDePaso30.Text = txtDerechosDePaso30.Text + ", Km pagado: " + node.Attributes["KilometrajePagado"].Value;
                            }

                            // After one right of way, a Carro with TipoCarro C1, MatriculaCarro M1
                            // and ToneladasNetasCarro 20 adds a break and Carros:, then TipoCarro:
                            // C1, MatriculaCarro: M1, ToneladasNetasCarro: 20. A second car finds
                            // the header and adds only its own values.
                            if (node.Name == "Carro")
                            {
                                if (txtDerechosDePaso30.Text.IndexOf("Carros: ") == -1)
                                {
                                    txtDerechosDePaso30.Text += "\nCarros: ";
                                }
                                if (node.Attributes["TipoCarro"] != null)
                                    txtDerechosDePaso30.Text = txtDerechosDePaso30.Text + "TipoCarro: " + node.Attributes["TipoCarro"].Value;
                                txtDerechosDePaso30.Text = txtDerechosDePaso30.Text + ", MatriculaCarro: " + node.Attributes["MatriculaCarro"].Value;
                                txtDerechosDePaso30.Text = txtDerechosDePaso30.Text + ", ToneladasNetasCarro: " + node.Attributes["ToneladasNetasCarro"].Value;

                                // Only the first child of a car is read as its container, so
                                // further containers under the same car do not appear.
                                if(node.HasChildNodes)
                                {
                                    if (txtDerechosDePaso30.Text.IndexOf("Contenedores: ") == -1)
                                    {
                                        txtDerechosDePaso30.Text += "\nContenedores: ";
                                    }
                                    if (node.FirstChild.Attributes["TipoContenedor"] != null)
                                        txtDerechosDePaso30.Text = txtDerechosDePaso30.Text + "TipoContenedor: " + node.FirstChild.Attributes["TipoContenedor"].Value;
                                    if (node.FirstChild.Attributes["PesoContenedorVacio"] != null)
                                        txtDerechosDePaso30.Text = txtDerechosDePaso30.Text + ", PesoContenedorVacio: " + node.FirstChild.Attributes["PesoContenedorVacio"].Value;
                                    if (node.FirstChild.Attributes["PesoNetoMercancia"] != null)
                                        txtDerechosDePaso30.Text = txtDerechosDePaso30.Text + ", PesoNetoMercancia: " + node.FirstChild.Attributes["PesoNetoMercancia"].Value;
                                }
                            }
                        }
                    }
                }
                #endregion
                #region FigurasTransporte
                // Each child of the figures node, whatever its name, adds its present attributes
                // as Name: value pairs and ends with two line breaks, leaving a blank line between
                // figures. For example, TipoFigura T1 and RFCFigura R1 give TipoFigura: T1,
                // RFCFigura: R1, and the blank line. txt_tiposfiguras is looked up only when the
                // node exists and has children.
                var figurasCartaPorte = x.SelectSingleNode(xPathCartaPorteFigurasTransporte);
                if (figurasCartaPorte != null && figurasCartaPorte.HasChildNodes)
                {
                    var txtFiguras = (TextBox)ExisteControlSeccionAR((Section)o, "txt_tiposfiguras");
                    foreach (XmlNode node in figurasCartaPorte.ChildNodes)
                    {
                        if(node.Attributes["TipoFigura"] != null)
                        {
                            txtFiguras.Text = txtFiguras.Text + "TipoFigura: " + node.Attributes["TipoFigura"].Value +", ";
                        }
                        if(node.Attributes["RFCFigura"] != null)
                        {
                             txtFiguras.Text = txtFiguras.Text + "RFCFigura: " + node.Attributes["RFCFigura"].Value +", ";
                        }
                        if(node.Attributes["NumLicencia"] != null)
                        {
                             txtFiguras.Text = txtFiguras.Text + "NumLicencia: " + node.Attributes["NumLicencia"].Value +", ";
                        }
                        if(node.Attributes["NombreFigura"] != null)
                        {
                             txtFiguras.Text = txtFiguras.Text + "NombreFigura: " + node.Attributes["NombreFigura"].Value +", ";
                        }
                        if(node.Attributes["NumRegIdTribFigura"] != null)
                        {
                             txtFiguras.Text = txtFiguras.Text + "NumRegIdTribFigura: " + node.Attributes["NumRegIdTribFigura"].Value +", ";
                        }
                        if(node.Attributes["ResidenciaFiscalFigura"] != null)
                        {
                             txtFiguras.Text = txtFiguras.Text + "ResidenciaFiscalFigura: " + node.Attributes["ResidenciaFiscalFigura"].Value +", ";
                        }
                        txtFiguras.Text = txtFiguras.Text + "\n\n";
                    }
                }

                #endregion
            }
        }
        #endregion

    }
}
