/*
 * Wraps an SMS text template record in a bindable view model. Two constructors fill eight backing
 * fields, either with defaults for a new template or from a stored SmsTextTemplate. Each property
 * setter stores its value and then calls NotifyPropertyChanged with the property's name. Order and
 * message types are held as plain ints, and the read-only OrderType and MessageType properties
 * turn them back into enum member names for display.
 */
using EntityServices.Enums;
using EntityServices.Services;
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    public class SmsTextTemplateViewModel : BaseViewModel
    {
        private long _id;
        private long _companyCode;
        private DateTime _createDate;
        private DateTime _modifyDate;
        private int _orderTypeEnum;
        private int _messageTypeEnum;
        private string _textBody;
        private bool _inactive;

        /// <summary>
        /// Defaults for a template not yet saved: Id and CompanyCode are 0, both dates take the
        /// current local time, the order type is AllOrders, the message type is Text, the body is
        /// empty and the template is active.
        /// </summary>
        public SmsTextTemplateViewModel()
        {
            this.Id = 0;
            this.CompanyCode = 0;
            this.CreateDate = DateTime.Now;
            this.ModifyDate = DateTime.Now;
            this.OrderTypeEnum = (int)SmsOrderTypeEnum.AllOrders;
            this.MessageTypeEnum = (int)SmsMessageTypeEnum.Text;
            this.TextBody = string.Empty;
            this.Inactive = false;
        }

        /// <summary>
        /// Copies every column from the stored record through the property setters, so each
        /// assignment also raises a notification; a null item throws NullReferenceException.
        /// </summary>
        public SmsTextTemplateViewModel(SmsTextTemplate item)
        {
            this.Id = item.Id;
            this.CompanyCode = item.CompanyCode;
            this.CreateDate = item.CreateDate;
            this.ModifyDate = item.ModifyDate;
            this.OrderTypeEnum = item.OrderTypeEnum;
            this.MessageTypeEnum = item.MessageTypeEnum;
            this.TextBody = item.TextBody;
            this.Inactive = item.Inactive;
        }

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }
        public long CompanyCode
        {
            get { return _companyCode; }
            set
            {
                _companyCode = value;
                NotifyPropertyChanged("CompanyCode");
            }
        }
        public DateTime CreateDate
        {
            get { return _createDate; }
            set
            {
                _createDate = value;
                NotifyPropertyChanged("CreateDate");
            }
        }
        public DateTime ModifyDate
        {
            get { return _modifyDate; }
            set
            {
                _modifyDate = value;
                NotifyPropertyChanged("ModifyDate");
            }
        }
        public int OrderTypeEnum
        {
            get { return _orderTypeEnum; }
            set
            {
                _orderTypeEnum = value;
                NotifyPropertyChanged("OrderTypeEnum");
            }
        }
        public int MessageTypeEnum
        {
            get { return _messageTypeEnum; }
            set
            {
                _messageTypeEnum = value;
                NotifyPropertyChanged("MessageTypeEnum");
            }
        }
        public string TextBody
        {
            get { return _textBody; }
            set
            {
                _textBody = value;
                NotifyPropertyChanged("TextBody");
            }
        }
        public bool Inactive
        {
            get { return _inactive; }
            set
            {
                _inactive = value;
                NotifyPropertyChanged("Inactive");
            }
        }

        /// <summary>
        /// Enum.GetName returns null when the stored int matches no SmsOrderTypeEnum member, so
        /// bound text can come out empty for unknown codes.
        /// </summary>
        public string OrderType
        {
            get { return Enum.GetName(typeof(SmsOrderTypeEnum), OrderTypeEnum); }
        }

        /// <summary>
        /// Same lookup for MessageTypeEnum; an undefined int yields null rather than throwing.
        /// </summary>
        public string MessageType
        {
            get { return Enum.GetName(typeof(SmsMessageTypeEnum), MessageTypeEnum); }
        }

    }     
}
