/*
 * Copies one ProductCaseDef record into a bindable object. The constructor assigns the id, company
 * code, create and modify dates, the case and unit product ids and the case quantity through the
 * property setters. Each setter stores the value, then passes its property name to
 * NotifyPropertyChanged. The object keeps no link to the source record, so edits made here stay
 * here unless other code writes them back.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    public class ProductCaseDefViewModel : BaseViewModel
    {
        private long _id;
        private long _companyCode;
        private DateTime _createDate;
        private DateTime _modifyDate;
        private long _caseProductId;
        private long _unitProductId;
        private int _caseQty;

        /// <summary>
        /// All seven values are copied as they are, with no checks. A null item throws on the first
        /// read. The two DateTime values are copied unchanged, so they keep whatever time zone
        /// their source meant.
        /// </summary>
        public ProductCaseDefViewModel(RT2_5.Models.ProductCaseDef item)
        {
            Id = item.Id;
            CompanyCode = item.CompanyCode;
            CreateDate = item.CreateDate;
            ModifyDate = item.ModifyDate;
            CaseProductId = item.CaseProductId;
            UnitProductId = item.UnitProductId;
            CaseQty = item.CaseQty;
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
        public long CaseProductId
        {
            get { return _caseProductId; }
            set
            {
                _caseProductId = value;
                NotifyPropertyChanged("CaseProductId");
            }
        }
        public long UnitProductId
        {
            get { return _unitProductId; }
            set
            {
                _unitProductId = value;
                NotifyPropertyChanged("UnitProductId");
            }
        }
        public int CaseQty
        {
            get { return _caseQty; }
            set
            {
                _caseQty = value;
                NotifyPropertyChanged("CaseQty");
            }
        }
    }
}
