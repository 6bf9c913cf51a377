/*
 * Builds a tabular report at run time from a list of objects. The layout comes from the
 * DescriptionAttribute text on each item's properties, read through JsonManager.ExtraerAtributo.
 * ReportStart reads the first item's attributes, orders its properties and calls CrearControl.
 * CrearControl adds an underlined header box to groupHeader1 and an empty value box named
 * "control"+n to the detail section, placed left to right. FetchData walks each item in the same
 * order and fills those value boxes through AsignarValorCajaDeTexto. Each box is matched only by
 * that counter n, so both passes must visit properties in the same sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base.View;
using System.Reflection;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Clase generica para renderizar todas las pantallas del sistema
    /// </summary>
    public partial class rptBase : ActiveReport
    {
        /// <summary>
        /// guarda el Nombre de la entidad
        /// </summary>
        private string nombreEntidad;
        /// <summary>
        /// X position of the first value box CrearControl creates; ReportStart uses it to place the
        /// footer total under the first column.
        /// </summary>
        float xDesc = 0;
        /// <summary>
        /// Style suffix rebuilt on every CrearControl call; it holds ";text-align:right" or
        /// nothing.
        /// </summary>
        string alinea = "";
        /// <summary>
        /// The entity name is kept so CrearControl can use it as the header text of a "Clave"
        /// column for Usuario, Cliente or Proveedor.
        /// </summary>
        public rptBase(string nombre)
        {
            nombreEntidad = nombre;
            InitializeComponent();
        }

        /// <summary>
        /// Runs once before any data is fetched and builds every header and value box from the
        /// first item. Later items are assumed to have the same shape.
        /// </summary>
        private void rptBase_ReportStart(object sender, EventArgs e)
        {
            // DataSource must be an IList<object>, or this cast throws.
            int numRegistros = ((IList<object>)this.DataSource).Count;

            // With an empty list nothing is built: no columns, no separator line and no total.
            if (numRegistros > 0)
            {
                // Only this first item decides which columns exist and how wide they are.
                var objeto = ((IList<object>)this.DataSource)[0];
                int idenCaja = 0;
                // Running X position in report units, starting 0.03 from the left edge; each
                // column moves it right.
                float espacioEntreControles = 0.03f;
                // Fixed gap added after every column on top of its computed width.
                float tamCajaDesp = 0.04f;
                //Busscar parametros en las propiedaddes
                //Crear encabezados y cajas de texto en base a los parametros existentes
                //obtiene las propiedades de la entidad enviada
                PropertyInfo[] propiedades = objeto.GetType().GetProperties();
                // Slot index is the order value from the attribute, so the array has room for
                // order values 0 to 9 only.
                PropertyInfo[] propiedadesOrden = new PropertyInfo[10];
                PropertyInfo propiedadAux = null;
                int aux = 0;

                foreach (PropertyInfo propiedad in propiedades)
                {
                    // Each attributed property goes into the slot named by its order value.
                    // Properties without an attribute are dropped, except InformacionGenerica.
                    PropertyInfo propiedadTemp = objeto.GetType().GetProperty(propiedad.Name);
                    //verifica que exista algun atributo en la propiedad
                    DescriptionAttribute[] attributes = JsonManager.ExtraerAtributo(propiedadTemp);

                    if (attributes.Length > 0)
                    {
                        // The attribute's text is split on '|' and its first part on '@'; token 3
                        // is the order slot. Two properties with the same order value leave only
                        // the later one in that slot.
                        propiedadesOrden[Convert.ToInt32(attributes[0].Description.Split('|')[0].Split('@')[3])] = propiedad;
                        // aux counts how many properties had an attribute.
                        aux++;
                    }
                    else
                    {
                        // InformacionGenerica has no attribute of its own but is kept so its
                        // nested properties can become columns.
                        if (propiedad.Name == "InformacionGenerica")
                        {
                            propiedadAux = propiedad;
                        }
                    }
                }

                if (propiedadAux != (PropertyInfo)null)
                {
                    // It goes into slot aux, the count of attributed properties. With order values
                    // 0..aux-1 that is the slot just after them.
                    propiedadesOrden[aux] = propiedadAux;
                }
                //ejecuta la propiedad tipo Super
                foreach (PropertyInfo propiedad in propiedadesOrden)
                {
                    // Empty slots, from unused order values, are skipped and do not consume a
                    // column number.
                    if (propiedad != (PropertyInfo)null)
                    {
                        PropertyInfo p = objeto.GetType().GetProperty(propiedad.Name);
                        //verifica que exista algun atributo en la propiedad
                        DescriptionAttribute[] attributes = JsonManager.ExtraerAtributo(p);
                        // Properties with an attribute are either plain columns or columns taken
                        // from a nested object; the '|' part count decides which.
                        if (attributes.Length > 0)
                        {
                            //si la propiedad es de tipo normal
                            if ((attributes[0].Description.Split('|').Length == 2) ||
                                (attributes[0].Description.Split('|').Length == 4))
                            {
                                // A fifth '@' token, when present, is parsed as the column width
                                // in characters and passed to CrearControl; otherwise CrearControl
                                // takes the width from the second '|' part.
                                if (attributes[0].Description.Split('|')[0].Split('@').Length > 4)
                                {
                                    // The item itself is passed as the entity, but CrearControl
                                    // does not read that argument.
                                    CrearControl(attributes[0], attributes[0], idenCaja, espacioEntreControles, objeto, Convert.ToInt32((attributes[0].Description.Split('|')[0]).Split('@')[4]));
                                }
                                else
                                    CrearControl(attributes[0], attributes[0], idenCaja, espacioEntreControles, objeto, 0);

                                // Moves X past this column. Example: from 0.03, a 10-character
                                // width gives 0.03 + 0.04 + 10*0.5/7 ≈ 0.784.
                                espacioEntreControles += tamCajaDesp;
                                if (attributes[0].Description.Split('|')[0].Split('@').Length > 4)
                                {
                                    espacioEntreControles += CalculaTamanoCampo(Convert.ToInt32((attributes[0].Description.Split('|')[0]).Split('@')[4]));
                                }
                                else
                                {
                                    espacioEntreControles += CalculaTamanoCampo(Convert.ToInt16(attributes[0].Description.Split('|')[1]));
                                }
                                // idenCaja numbers the value boxes and must advance exactly as
                                // FetchData advances its own counter.
                                idenCaja++;
                            }
                            else//si la propiedad es de tipo super entidad DTO
                            {
                                // Other '|' part counts treat the property value as a nested
                                // object whose properties are searched.
                                var Super = objeto.GetType().GetProperty(propiedad.Name).GetValue(objeto, null);
                                // si el valor de la propiedad tipo entidad no es nulo
                                if (Super != null)
                                {
                                    PropertyInfo[] propiedadesSuper = Super.GetType().GetProperties();

                                    foreach (PropertyInfo propsuper in propiedadesSuper)
                                    {
                                        PropertyInfo sprop = Super.GetType().GetProperty(propsuper.Name);
                                        //verifica que exista algun atributo en la propiedad
                                        DescriptionAttribute[] sattributes = JsonManager.ExtraerAtributo(sprop);
                                        if (sattributes.Length > 0)
                                        {
                                            // A nested property matches when its first '@' token
                                            // equals the third '|' part of the outer attribute.
                                            // Each match adds a column.
                                            if (sattributes[0].Description.Split('|')[0].Split('@')[0] == attributes[0].Description.Split('|')[2])
                                            {
                                                // The header and width still come from the outer
                                                // property's attribute, not the nested one.
                                                CrearControl(attributes[0], attributes[0], idenCaja, espacioEntreControles, null, 0);

                                                espacioEntreControles += tamCajaDesp;
                                                if (attributes[0].Description.Split('|')[0].Split('@').Length > 4)
                                                {
                                                    espacioEntreControles += CalculaTamanoCampo(Convert.ToInt32((attributes[0].Description.Split('|')[0]).Split('@')[4]));
                                                }
                                                else
                                                {
                                                    espacioEntreControles += CalculaTamanoCampo(Convert.ToInt16(attributes[0].Description.Split('|')[1]));
                                                }
                                                idenCaja++;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // When the nested object is null, one column is still made
                                    // from the property's own attribute, so FetchData's box count
                                    // stays aligned.
                                    PropertyInfo sprop = objeto.GetType().GetProperty(propiedad.Name);
                                    DescriptionAttribute[] sattributes = JsonManager.ExtraerAtributo(sprop);
                                    if (attributes[0].Description.Length > 0)
                                    {
                                        CrearControl(sattributes[0], sattributes[0], idenCaja, espacioEntreControles, null, 0);
                                        espacioEntreControles += tamCajaDesp;
                                        if (attributes[0].Description.Split('|')[0].Split('@').Length > 4)
                                        {
                                            espacioEntreControles += CalculaTamanoCampo(Convert.ToInt32((attributes[0].Description.Split('|')[0]).Split('@')[4]));
                                        }
                                        else
                                        {
                                            espacioEntreControles += CalculaTamanoCampo(Convert.ToInt16(sattributes[0].Description.Split('|')[1]));
                                        }
                                    }
                                    // Counted even when no control was created, matching the
                                    // single box FetchData fills for a null nested value.
                                    idenCaja++;
                                }
                            }
                        }
                        else
                        {
                            // Reached by InformacionGenerica, since only it enters the slots
                            // without an attribute. Its type's full name must start with "Super"
                            // for its properties to become columns.
                            if (p.PropertyType.FullName.Substring(0, 5) == "Super")
                            {
                                var Super = objeto.GetType().GetProperty(propiedad.Name).GetValue(objeto, null);
                                // si el valor de la propiedad tipo entidad no es nulo
                                if (Super != null)
                                {
                                    //obteniendo las propiedades de la clase entidad (Super)
                                    PropertyInfo[] propiedadesSuperOrden = new PropertyInfo[10];
                                    int superEmpty = 0;
                                    PropertyInfo[] propiedadesSuper = Super.GetType().GetProperties();

                                    //Tomando las Propiedades y metiendolas de acuerdo al orden en el que se crearon en la entidad.
                                    foreach (PropertyInfo propsuper in propiedadesSuper)
                                    {
                                        PropertyInfo spropTemp = Super.GetType().GetProperty(propsuper.Name);
                                        //verifica que exista algun atributo en la propiedad
                                        DescriptionAttribute[] satributes = JsonManager.ExtraerAtributo(spropTemp);
                                        if (satributes.Length > 0)
                                        {
                                            // The nested object's attributed properties are
                                            // ordered by their own token 3, in a separate ten-slot
                                            // array.
                                            propiedadesSuperOrden[Convert.ToInt32(satributes[0].Description.Split('|')[0].Split('@')[3])] = propsuper;
                                            superEmpty++;
                                        }
                                    }
                                    // One column per filled slot, in order-value order, with
                                    // header and width from the nested property's attribute.
                                    foreach (PropertyInfo propsuper in propiedadesSuperOrden)
                                    {
                                        if (propsuper != (PropertyInfo)null)
                                        {
                                            PropertyInfo sprop = Super.GetType().GetProperty(propsuper.Name);
                                            DescriptionAttribute[] sattributes = JsonManager.ExtraerAtributo(sprop);

                                            if (sattributes.Length > 0)
                                            {
                                                // No value is needed here; FetchData reads the
                                                // nested property's value by name later.
                                                CrearControl(sattributes[0], sattributes[0], idenCaja, espacioEntreControles, null, 0);

                                                espacioEntreControles += tamCajaDesp;
                                                if (sattributes[0].Description.Split('|')[0].Split('@').Length > 4)
                                                {
                                                    espacioEntreControles += CalculaTamanoCampo(Convert.ToInt32((sattributes[0].Description.Split('|')[0]).Split('@')[4]));
                                                }
                                                else
                                                {
                                                    espacioEntreControles += CalculaTamanoCampo(Convert.ToInt16(sattributes[0].Description.Split('|')[1]));
                                                }
                                                idenCaja++;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    PropertyInfo sprop = objeto.GetType().GetProperty(propiedad.Name);
                                    DescriptionAttribute[] sattributes = JsonManager.ExtraerAtributo(sprop);
                                    if (attributes[0].Description.Length > 0)
                                    {
                                        CrearControl(sattributes[0], sattributes[0], idenCaja, espacioEntreControles, null, 0);
                                        espacioEntreControles += tamCajaDesp;
                                        if (attributes[0].Description.Split('|')[0].Split('@').Length > 4)
                                        {
                                            espacioEntreControles += CalculaTamanoCampo(Convert.ToInt32((attributes[0].Description.Split('|')[0]).Split('@')[4]));
                                        }
                                        else
                                        {
                                            espacioEntreControles += CalculaTamanoCampo(Convert.ToInt16(sattributes[0].Description.Split('|')[1]));
                                        }
                                    }
                                    idenCaja++;
                                }
                            }
                        }
                    }
                }

                //Linea de Separación entre Encabezado y Cuerpo
                Line line1 = new Line();
                // Solid 1-point rule across the header section at 0.18, drawn under the column
                // titles.
                line1.LineStyle = LineStyle.Solid;
                line1.LineWeight = 1F;
                line1.Visible = true;
                line1.X1 = 0F;
                line1.X2 = 8.8F;
                line1.Y1 = 0.18F;
                line1.Y2 = 0.18F;

                // Added to groupHeader1, so it repeats with the titles on each page the header
                // repeats on.
                groupHeader1.Controls.Add(line1);


                //Texto: Totales
                DataDynamics.ActiveReports.TextBox xTemp = new DataDynamics.ActiveReports.TextBox();
                // Named with the next free counter value but placed in the footer;
                // AsignarValorCajaDeTexto looks only in detail, so it is never overwritten.
                xTemp.Name = "control" + idenCaja;
                // Aligned with xDesc, the first column's X position.
                xTemp.Location = new PointF(xDesc, 0F);
                xTemp.Visible = true;
                // The text and width are set only when the parent report has an "EtiquetaTotales"
                // parameter; otherwise the box stays empty.
                if (base.ParentReport.Parameters["EtiquetaTotales"] != null)
                {
                    // "#,##0" groups thousands. Example: 1234 items gives "Total registros:
                    // 1,234".
                    xTemp.Text = "Total registros: " + numRegistros.ToString("#,##0");
                    // Width follows the text length: that 22-character text gives 22*0.5/7 ≈
                    // 1.571.
                    xTemp.Width = CalculaTamanoCampo(xTemp.Text.Length);
                }
                xTemp.Style = "font-size: 8pt; font-family: Arial; font-weight: bold";
                groupFooter1.Controls.Add(xTemp);
            }

        }

        /// <summary>
        /// Index of the next DataSource item to show. It advances once per FetchData call and is
        /// never reset, so one instance renders the list only once.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Fills the detail value boxes for one item before each detail row prints, rebuilding the
        /// same property order ReportStart used.
        /// </summary>
        private void rptBase_FetchData(object sender, FetchEventArgs eArgs)
        {
            int numRegistros = ((IList<object>)this.DataSource).Count;
            // Once i reaches the count, further calls leave the boxes with their last values.
            if (i < numRegistros)
            {
                var objeto = ((IList<object>)this.DataSource)[i];
                int idenCaja = 0;
                // Crear encabezados y cajas de texto en base a los parametros existentes
                // obtiene los campos existente en la propiedades y lo asignar a su encabezados de las cajas de texto
                //obtiene las propiedades de la entidad enviada
                PropertyInfo[] propiedades = objeto.GetType().GetProperties();
                // Same ten-slot ordering as ReportStart. It must stay identical, because value
                // boxes are found only by their counter.
                PropertyInfo[] propiedadesOrden = new PropertyInfo[10];
                PropertyInfo propiedadAux = null;
                int aux = 0;

                foreach (PropertyInfo propiedad in propiedades)
                {
                    PropertyInfo propiedadTemp = objeto.GetType().GetProperty(propiedad.Name);
                    //verifica que exista algun atributo en la propiedad
                    DescriptionAttribute[] attributes = JsonManager.ExtraerAtributo(propiedadTemp);

                    if (attributes.Length > 0)
                    {
                        propiedadesOrden[Convert.ToInt32(attributes[0].Description.Split('|')[0].Split('@')[3])] = propiedad;
                        aux++;
                    }
                    else
                    {
                        if (propiedad.Name == "InformacionGenerica")
                        {
                            propiedadAux = propiedad;
                        }
                    }
                }

                if (propiedadAux != (PropertyInfo)null)
                {
                    propiedadesOrden[aux] = propiedadAux;
                }

                //se cicla obteniendo los atributo de encabezados
                foreach (PropertyInfo propiedad in propiedadesOrden)
                {
                    if (propiedad != (PropertyInfo)null)
                    {
                        PropertyInfo p = objeto.GetType().GetProperty(propiedad.Name);
                        //verifica que exista algun atributo en la propiedad
                        DescriptionAttribute[] attributes = JsonManager.ExtraerAtributo(p);

                        if (attributes.Length > 0)
                        {
                            // Only a two-part description is read directly from the item here. Any
                            // other count, four included, goes through the nested-object path.
                            if (attributes[0].Description.Split('|').Length == 2)
                            {
                                // The value comes from the item's own property and goes into box
                                // "control"+idenCaja.
                                AsignarValorCajaDeTexto(idenCaja, objeto, propiedad.Name);
                                idenCaja++;
                            }
                            else
                            {
                                // Nested value; matching nested properties fill consecutive boxes
                                // in the order GetProperties returns them.
                                var Super = objeto.GetType().GetProperty(propiedad.Name).GetValue(objeto, null);
                                if (Super != null)
                                {
                                    //obteniendo las propiedades de la clase entidad (Super)
                                    PropertyInfo[] propiedadesSuper = Super.GetType().GetProperties();
                                    foreach (PropertyInfo propsuper in propiedadesSuper)
                                    {
                                        PropertyInfo sprop = Super.GetType().GetProperty(propsuper.Name);
                                        DescriptionAttribute[] sattributes = JsonManager.ExtraerAtributo(sprop);

                                        if (sattributes.Length > 0)
                                        {
                                            // Same match rule as ReportStart: the nested
                                            // property's first '@' token must equal the outer
                                            // attribute's third '|' part.
                                            if (sattributes[0].Description.Split('|')[0].Split('@')[0] == attributes[0].Description.Split('|')[2])
                                            {
                                                AsignarValorCajaDeTexto(idenCaja, Super, propsuper.Name);
                                                idenCaja++;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A null nested object fills one box from the outer property,
                                    // whose null value makes it blank.
                                    AsignarValorCajaDeTexto(idenCaja, objeto, propiedad.Name);
                                    idenCaja++;
                                }
                            }
                        }
                        else
                        {
                            // InformacionGenerica path, mirroring ReportStart: nested properties
                            // are reordered by their token 3 before being read.
                            if (p.PropertyType.FullName.Substring(0, 5) == "Super")
                            {
                                PropertyInfo[] propiedadesSuperOrden = new PropertyInfo[10];
                                int superEmpty = 0;

                                // Read without a null check; the following GetType call needs a
                                // non-null value.
                                var Super = objeto.GetType().GetProperty(propiedad.Name).GetValue(objeto, null);
                                //obteniendo las propiedades de la clase entidad (Super)

                                PropertyInfo[] propiedadesSuper = Super.GetType().GetProperties();
                                foreach (PropertyInfo propsuper in propiedadesSuper)
                                {
                                    PropertyInfo sprop = Super.GetType().GetProperty(propsuper.Name);
                                    DescriptionAttribute[] sattributes = JsonManager.ExtraerAtributo(sprop);
                                    if (sattributes.Length > 0)
                                    {
                                        // Ten slots again, so nested order values must fall in 0
                                        // to 9.
                                        propiedadesSuperOrden[Convert.ToInt32(sattributes[0].Description.Split('|')[0].Split('@')[3])] = propsuper;
                                        superEmpty++;
                                    }
                                }

                                foreach (PropertyInfo propsuper in propiedadesSuperOrden)
                                {
                                    if (propsuper != (PropertyInfo)null)
                                    {
                                        PropertyInfo sprop = Super.GetType().GetProperty(propsuper.Name);
                                        DescriptionAttribute[] sattributes = JsonManager.ExtraerAtributo(sprop);

                                        if (sattributes.Length > 0)
                                        {
                                            // A nested property whose type also starts with
                                            // "Super" is read one level deeper. The property named
                                            // by its third '|' part is taken from that inner
                                            // object.
                                            if (propsuper.PropertyType.FullName.Substring(0, 5) == "Super")
                                            {
                                                PropertyInfo sSuperprop = Super.GetType().GetProperty(propsuper.Name);
                                                DescriptionAttribute[] sSuperat = JsonManager.ExtraerAtributo(propsuper);
                                                var Superobj = Super.GetType().GetProperty(propsuper.Name).GetValue(Super, null);
                                                // Uses the third '|' part as a property name on the
                                                // inner object, which must have a property of that
                                                // name.
                                                AsignarValorCajaDeTexto(idenCaja, Superobj, sSuperat[0].Description.Split('|')[2].ToString());
                                            }
                                            else
                                                AsignarValorCajaDeTexto(idenCaja, Super, propsuper.Name);
                                        }
                                    }
                                    // Advances on each of the ten slots, including empty ones, so
                                    // any later box number is offset by the unused slots.
                                    idenCaja++;
                                }
                            }
                        }
                    }
                }
                // Advances only when an item was processed.
                i++;
            }
        }

        /// <summary>
        /// Converts a character count to a width in report units at 7 characters per half unit.
        /// Example: 14 characters gives 14*0.5/7 = 1.0.
        /// </summary>
        private float CalculaTamanoCampo(int numCaracteres)
        {
            //TamCaja = NumCaract*1/2/7
            return (float)(numCaracteres * 0.5 / 7);
        }

        /// <summary>
        /// Writes one formatted value into detail box "control"+cont, which CrearControl must
        /// already have created. The format depends on text in the property type's full name and on
        /// the property's attribute.
        /// </summary>
        private void AsignarValorCajaDeTexto(int cont, object obj, string propiedad)
        {
            //Obtener Valor de la propiedad basandose en el parametro Propiedad
            if (obj.GetType().GetProperty(propiedad).GetValue(obj, null) != null)
            {
                // A type name containing "DateTime", including a nullable DateTime, prints as a
                // short date. The value is converted to text and parsed back.
                if (obj.GetType().GetProperty(propiedad).PropertyType.FullName.IndexOf("DateTime") != -1)
                {
                    TextBox control = (TextBox)detail.Controls["control" + cont];
                    // ToShortDateString uses the current culture's date pattern.
                    control.Text = Convert.ToDateTime(obj.GetType().GetProperty(propiedad).GetValue(obj, null).ToString()).ToShortDateString();
                }
                else
                {
                    // Any type whose full name contains "Int" enters this branch; the attribute
                    // tokens then decide padding.
                    if (obj.GetType().GetProperty(propiedad).PropertyType.FullName.IndexOf("Int") != -1
                    || obj.GetType().GetProperty(propiedad).PropertyType.FullName.IndexOf("float") != -1
                    || obj.GetType().GetProperty(propiedad).PropertyType.FullName.IndexOf("decimal") != -1)
                    {
                        PropertyInfo pi = obj.GetType().GetProperty(propiedad);
                        DescriptionAttribute[] attributes = JsonManager.ExtraerAtributo(pi);
                        // Without an '@' in the first part the number is printed as is.
                        if (attributes[0].Description.Split('|')[0].IndexOf('@') != -1)
                        {
                            if (attributes[0].Description.Split('|')[0].Split('@').Length >= 3)
                            {
                                // Token 2 parsed as a boolean: true always passes the value to
                                // RellenaCeros with token 1 as its second argument.
                                if (Convert.ToBoolean(attributes[0].Description.Split('|')[0].Split('@')[2]))
                                {
                                    TextBox control = (TextBox)detail.Controls["control" + cont];
                                    control.Text = JsonManager.RellenaCeros(obj.GetType().GetProperty(propiedad).GetValue(obj, null).ToString(),
                                        Convert.ToInt16(attributes[0].Description.Split('|')[0].Split('@')[1]));
                                }
                                else
                                {
                                    // When token 2 is false, a zero value prints as an empty box
                                    // instead of going to RellenaCeros.
                                    if (Convert.ToInt16(obj.GetType().GetProperty(propiedad).GetValue(obj, null).ToString()) == 0)
                                    {
                                        ((TextBox)detail.Controls["control" + cont]).Text = "";
                                    }
                                    else
                                    {
                                        TextBox control = (TextBox)detail.Controls["control" + cont];
                                        control.Text = JsonManager.RellenaCeros(obj.GetType().GetProperty(propiedad).GetValue(obj, null).ToString(),
                                            Convert.ToInt16(attributes[0].Description.Split('|')[0].Split('@')[1]));
                                    }
                                }
                            }
                            else
                            {
                                // With only two '@' tokens, RellenaCeros is always applied with
                                // token 1.
                                TextBox control = (TextBox)detail.Controls["control" + cont];
                                control.Text = JsonManager.RellenaCeros(obj.GetType().GetProperty(propiedad).GetValue(obj, null).ToString(),
                                    Convert.ToInt16(attributes[0].Description.Split('|')[0].Split('@')[1]));
                            }
                        }
                        else
                        {
                            ((TextBox)detail.Controls["control" + cont]).Text = obj.GetType().GetProperty(propiedad).GetValue(obj, null).ToString();
                        }
                    }
                    else
                    {
                        // A type name containing "Bool" prints "Si" for true and "No" for false.
                        if (obj.GetType().GetProperty(propiedad).PropertyType.FullName.IndexOf("Bool") != -1)
                        {
                            bool val = Convert.ToBoolean(obj.GetType().GetProperty(propiedad).GetValue(obj, null));
                            if (val)
                            {
                                ((TextBox)detail.Controls["control" + cont]).Text = "Si";
                            }
                            else
                            {
                                ((TextBox)detail.Controls["control" + cont]).Text = "No";
                            }
                        }
                        else
                        {
                            // For UsuarioDTO objects every other value is prefixed with the
                            // object's Clave, zero-padded to seven digits and followed by a space.
                            // Example: Clave 42 gives "0000042 " before the text.
                            if (obj.GetType().Name == "UsuarioDTO")
                            {
                                // The object must have a Clave property convertible to int.
                                int valor = Convert.ToInt32(obj.GetType().GetProperty("Clave").GetValue(obj, null));
                                ((TextBox)detail.Controls["control" + cont]).Text = valor.ToString("0000000") + " " + obj.GetType().GetProperty(propiedad).GetValue(obj, null).ToString();      
                            }
                            else
                            {
                                ((TextBox)detail.Controls["control" + cont]).Text = obj.GetType().GetProperty(propiedad).GetValue(obj, null).ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                ((TextBox)detail.Controls["control" + cont]).Text = "";
            }
        }

        /// <summary>
        /// Adds one column: a header box "cajaEncabezado"+iden to groupHeader1 and an empty value
        /// box "control"+iden to detail, both at X position x. Only att1 drives the text, alignment
        /// and style; att2 supplies the width when there is not exactly five '@' tokens.
        /// </summary>
        private void CrearControl(DescriptionAttribute att1, DescriptionAttribute att2, int iden, float x, object entidad, int longCampo)
        {
            TextBox controlEncabezado = new TextBox();
            TextAlignment aliTipo = TextAlignment.Left;
            // The first '@' token, or the whole first part when it has no '@', is the column's
            // type text and default header.
            string tipoText = att1.Description.Split('|')[0].Split('@')[0].ToString();
            if (tipoText == "Nombre")
            {
                // Columns of type "Nombre" are shifted 0.15 right; the caller's X is unchanged, so
                // the next column does not move.
                x = x + 0.150f;
            }
            controlEncabezado.Name = "cajaEncabezado" + iden;
            controlEncabezado.Location = new PointF(x, 0);
            controlEncabezado.Visible = true;
            Boolean esEmpre = false;
            Boolean esSuc = false;
            Boolean esClave = false;
            if (tipoText == "Emp")
            {
                esEmpre = true;
            }
            if (tipoText == "Suc")
            {
                esSuc = true;
            }
            if (tipoText == "Clave")
            {
                esClave = true;
            }

            // Without '@' the whole first '|' part is the header text, which is the same string as
            // tipoText.
            if (att1.Description.Split('|')[0].IndexOf('@') == -1)
            {
                controlEncabezado.Text = att1.Description.Split('|')[0].ToString();
            }
            else
            {
                // A "Clave" column is titled with the entity name for Usuario, Cliente and
                // Proveedor reports.
                if (esClave && (nombreEntidad == "Usuario" || nombreEntidad == "Cliente" || nombreEntidad == "Proveedor"))
                {
                    controlEncabezado.Text = nombreEntidad;
                }
                else
                {
                    controlEncabezado.Text = tipoText;
                }
            }
            
            controlEncabezado.Height = 0.161f;

            // "Emp" and "Suc" columns align right and "Clave" centers; both header and value box
            // get the same alignment.
            if (esSuc || esEmpre)
            {
                aliTipo = TextAlignment.Right;
            }
            if (esClave)
            {
                aliTipo = TextAlignment.Center;
            }
            controlEncabezado.Alignment = aliTipo;
            controlEncabezado.Style = "font-size: 8pt; font-family: Arial; font-weight: bold;text-decoration: underline;";
            // Header width allows three extra characters. Example: "Nombre" (6) gives 9*0.5/7 ≈
            // 0.643.
            controlEncabezado.Width = CalculaTamanoCampo(controlEncabezado.Text.Length+3);

            groupHeader1.Controls.Add(controlEncabezado);
            //Control Temporal de Valor del Campo
            DataDynamics.ActiveReports.TextBox cajaDesp = new DataDynamics.ActiveReports.TextBox();
            // This name is how AsignarValorCajaDeTexto finds the box; iden must match FetchData's
            // counter.
            cajaDesp.Name = "control" + iden;
            cajaDesp.Location = new PointF(x, 0F);
            cajaDesp.Visible = true;
            cajaDesp.Height = 0.130f;
            alinea = "";
            if (att1.Description.Split('|')[0].Split('@').Length > 4)
            {
                 // A fifth '@' token equal to "R" right-aligns the value text through its style.
                 alinea = att1.Description.Split('|')[0].Split('@')[4].ToString() == "R" ? (";text-align:right") : "";
            }
            cajaDesp.Style = "font-size: 8pt; font-family: Arial" + alinea;
            // Exactly five '@' tokens take the width from longCampo; otherwise from the second '|'
            // part of att2, which must be numeric.
            if (att1.Description.Split('|')[0].Split('@').Length == 5)
            {
                cajaDesp.Width = CalculaTamanoCampo(longCampo);
            }
            else
            {
                cajaDesp.Width = CalculaTamanoCampo(Convert.ToInt16(att2.Description.Split('|')[1]));
            }
            
            // Only the first control created sets xDesc, since later calls see it non-zero.
            if (xDesc == 0)
            {
                xDesc = x;
            }
            cajaDesp.Alignment = aliTipo;
            detail.Controls.Add(cajaDesp);
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// No owned resources are released here beyond what the base report disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        #region Designer generated code
        /// <summary>
        /// Detail section that receives one value box per column and repeats per item.
        /// </summary>
        private Detail detail;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private Line line7;

        /// <summary>
        /// Sets the detail, header and footer sections with their initial sizes and wires
        /// ReportStart and FetchData. The header repeats on every page even without detail rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptBase));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.line7 = new DataDynamics.ActiveReports.Line();
          
          
           
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;

            

            this.detail.Height = 0F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // groupHeader1
            // 
            
            this.groupHeader1.Height = 0.02083334F;
            this.groupHeader1.Name = "groupHeader1";

            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line7,});
            
            this.groupFooter1.Height = 0.01041667F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 0F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0F;
            this.line7.Width = 10.802F;
            this.line7.X1 = 0F;
            this.line7.X2 = 10.802F;
            this.line7.Y1 = 0F;
            this.line7.Y2 = 0F;
            // 
            // rptBase
            // 
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptBase_FetchData);
            this.ReportStart += new System.EventHandler(this.rptBase_ReportStart);
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.06F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
        #endregion
    }
}
