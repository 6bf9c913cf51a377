/*
 * Takes the total of a voucher and works out the change the customer is owed from the amount the
 * cashier received. On load, the total is shown and the amount box is prefilled with it. Pressing
 * forward in that box recalculates the change. Aceptar closes the popup only after validation
 * passes. However the popup closes, CerroVentana is raised with an object array as sender holding
 * the accept flag, the received amount and the change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
				using VelleLio.Silverlight.Controls.Core;
namespace SuperADMINISTRADOR.UI.Ventas
{
																																																								public partial class PopupComprobanteCambio : Popup
																																																								{
															/// <summary>
															/// Total to cover; validation rejects any received
															/// amount below this.
															/// </summary>
															decimal _totalComprobante;
																		/// <summary>
																		/// These two fields are set only by CalcularCambio,
																		/// so they stay zero if the change was never
																		/// calculated before closing.
																		/// </summary>
																		decimal _recibeCajero;
																					decimal _cambioCliente;
																								/// <summary>
																								/// Stays false unless Aceptar passes validation, so
																								/// any other way of closing reports a cancel.
																								/// </summary>
																								bool _esAceptar;
																															public event EventHandler CerroVentana;
																													public PopupComprobanteCambio(decimal totalComprobante)
																												{
						InitializeComponent();
												_totalComprobante = totalComprobante;
													Loaded += PopupComprobanteCambio_Loaded;
													Closed += PopupComprobanteCambio_Closed;
													btnAceptar.Boton_Click += (s,a) =>{//Aceptar click.
																																	if(Validar())
																																	{
																																		_esAceptar = true;
																																		Close();
																																	}
																																};//Cierra aceptarClick.
																																	txtImporte.OnControlAdelante += (s,a)=> CalcularCambio();
																													}
															void PopupComprobanteCambio_Closed(object sender, EventArgs e)
															{
																// The sender is an object[] {accepted, received,
																// change}, and subscribers must read it in that
																// order.
																if(CerroVentana!=null)
																	CerroVentana(new object[]{_esAceptar,_recibeCajero,_cambioCliente},new EventArgs());
															}
															void PopupComprobanteCambio_Loaded(object sender, RoutedEventArgs e)
															{
						lblTotalComprobante.Text = _totalComprobante.ToString("#,##0.00");
																	// The plain "0.00" format has no group separators,
																	// so the prefilled value parses directly and gives a
																	// change of 0.00.
																	txtImporte.Text = _totalComprobante.ToString("0.00");
																txtImporte.Foco(1);
															}
															void CalcularCambio()
															{
															if(Validar())
																	{
																		// Commas are stripped because the display format
																		// uses them as thousands separators: "1,250.50"
																		// parses as 1250.50, and with a total of 1000 the
																		// change shown is 250.50.
																		decimal recibeCajero = Decimal.Parse(txtImporte.Text.Replace(",",""));
																		lblCambio.Text = (recibeCajero-_totalComprobante).ToString("#,##0.00");
																		_recibeCajero = recibeCajero;
																		_cambioCliente = recibeCajero - _totalComprobante;
																	}
															}
															bool Validar()
															{
																if(String.IsNullOrEmpty(txtImporte.Text))
																{
																	CajaAlerta.Mostrar("Debe de indicar un importe.",enumTipoAlerta.Exclamacion,enumTipoSecuenciaBotones.Aceptar,(a,b)=>{txtImporte.Foco(1);});
																	return false;
																}
																	decimal importe = Decimal.Parse(txtImporte.Text.Replace(",",""));
																// An amount equal to the total passes and gives zero
																// change.
																if(importe<_totalComprobante)
																{
																	CajaAlerta.Mostrar("El importe es menor al Total del Comprobante.",enumTipoAlerta.Exclamacion,enumTipoSecuenciaBotones.Aceptar,(s,a)=>{txtImporte.Foco(1);});
																	return false;
																}
																	return true;
															}//Termina validar.
																																																																																												}//Fin de la Clase.
																																																																																									}//Fin del NameSpace.
