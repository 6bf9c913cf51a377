/*
 * Models the detallista complement for XmlSerializer. ContentVersion, DocumentStatus,
 * DocumentStructureVersion and Type are written as attributes of the root. Every other property
 * becomes a child element named after the property, since none has an XmlElement attribute. The
 * class only stores what callers assign, and a null member is omitted from the output, so callers
 * must fill in each part the document needs before serializing.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
	/// <summary>
	/// Summary description for Detallista.
	/// </summary>
	/// 
	[Serializable]
	[XmlRoot(ElementName="detallista:detallista")]
	public class Detallista: BaseEntity
	{
		string _contentVersion;
		/// <summary>
		/// Unlike the other fields, this one has no underscore prefix; DocumentStatus reads and
		/// writes it.
		/// </summary>
		string documentStatus;
		string _documentStructureVersion;
		string _type;
		
		requestForPaymentIdentification _requestForPaymentIdentification;
		
		specialInstruction _specialInstruction;
		
		orderIdentification _orderIdentification;
		
		AdditionalInformation _additionalInformation;
		
		DeliveryNote _deliveryNote;
		
		buyer _buyer;
		
		seller _seller;
		
		allowanceCharge _allowanceCharge;
		
		ListaLineItem _listaLineItem;
		
		totalAmount _totalAmount;
		
		TotalAllowanceCharge _totalAllowanceCharge;
		
		/// <summary>
		/// Each attribute is a string, so versions and status are written exactly as assigned.
		/// </summary>
		[XmlAttribute("contentVersion")]
		public string ContentVersion
		{
			get{ return _contentVersion; }
			set{ _contentVersion = value; }
		}
		
		[XmlAttribute("documentStatus")]
		public string DocumentStatus
		{
			get{ return documentStatus; }
			set{ documentStatus = value; }
		}
		
		[XmlAttribute("documentStructureVersion")]
		public string DocumentStructureVersion
		{
			get{ return _documentStructureVersion; }
			set{ _documentStructureVersion = value; }
		}
		
		[XmlAttribute("type")]
		public string Type
		{
			get{ return _type; }
			set{ _type = value; }
		}
		
		public requestForPaymentIdentification RequestForPaymentIdentification
		{
			get{ return _requestForPaymentIdentification; }
			set{ _requestForPaymentIdentification = value; }
		}
		
		public specialInstruction SpecialInstruction
		{
			get{ return _specialInstruction; }
			set{ _specialInstruction = value; }
		}
		
		public orderIdentification OrderIdentification
		{
			get{ return _orderIdentification; }
			set{ _orderIdentification = value; }
		}
		
		public AdditionalInformation AdditionalInformation
		{
			get{ return _additionalInformation; }
			set{ _additionalInformation = value; }
		}
		
		public DeliveryNote DeliveryNote
		{
			get{ return _deliveryNote; }
			set{ _deliveryNote = value; }
		}
		
		public buyer Buyer
		{
			get{ return _buyer; }
			set{ _buyer = value; }
		}
		
		public seller Seller
		{
			get{ return _seller; }
			set{ _seller = value; }
		}
		
		public allowanceCharge AllowanceCharge
		{
			get{ return _allowanceCharge; }
			set{ _allowanceCharge = value; }
		}
		
		/// <summary>
		/// Serialized under the element name ListaLineItem; if its type is a collection,
		/// XmlSerializer writes the items inside that element.
		/// </summary>
		public ListaLineItem ListaLineItem
		{
			get{ return _listaLineItem; }
			set{ _listaLineItem = value; }
		}
		
		public totalAmount TotalAmount
		{
			get{ return _totalAmount; }
			set{ _totalAmount = value; }
		}
		
		public TotalAllowanceCharge TotalAllowanceCharge
		{
			get{ return _totalAllowanceCharge; }
			set{ _totalAllowanceCharge = value; }
		}
	}
}
