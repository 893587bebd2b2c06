/*
 * Builds the data for a printed card-payment receipt from one of several sources: a live card
 * response, a stored tender view, a receipt tender with its charge, a work order deposit charge, a
 * history view model, or only company and store records. Each constructor copies whatever card,
 * EMV and amount values its source holds and fills response-only status fields with empty strings
 * and a zero gateway code. The store name and address can only be filled by the constructors that
 * take CompanyInfo and InvGroup, because those properties have no public setter. The read-only
 * properties near the end turn the stored values into printable text: captions that vanish when
 * their value is blank, the last four card digits, status wording, a multi-line store address and
 * the signature-line decision. SetMaskedCardNum and SetTransactionFields can be called after
 * construction to replace the card number or add transaction details.
 */
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System;
using System.Drawing;


namespace EntityServices.Models
{
    public class CardResponseBase
    {
        /// <summary>
        /// Captured from the local clock when the object is built, not taken from any source
        /// record, and only formatted by TimeStamp_label.
        /// </summary>
        public DateTime TimeStamp { get; set; } = DateTime.Now;
        /// <summary>
        /// Backing fields start as null, and a constructor that does not assign one leaves it null.
        /// Only the CardNum getter swaps null for an empty string; every other getter returns the
        /// stored value unchanged.
        /// </summary>
        string cardnum = null;
        string code = null;
        string reasoncode = null;
        string reasontext = null;
        string authcode = null;
        string amount = null;
        string fullamount = null;
        string transid = null;
        string cardtype = null;
        int gatewayrspcode = 0;
        string refnum = null;
        string token = null;
        string cmdstatus = null;
        string balance = null;
        string acqrefdata = null;
        string processdata = null;
        string invoicenum = null;
        string cardholdername = null;

        /// <summary>
        /// Holds the value behind the TranCode property; every constructor writes it through that
        /// property rather than directly.
        /// </summary>
        string tranCode = null;

        /// <summary>
        /// Copies a card response field for field, including its print data, swipe flag and both
        /// surcharge amounts. Store details, TransactionNumber and the other extra strings stay
        /// null. AcqRefData and InvoiceNumber are written to their fields directly, which is the
        /// same as using their plain setters.
        /// </summary>
        public CardResponseBase(
            RT2_5.Models.Unmapped.PrintCardResponse item)
        {

            CardNum = item.CardNum;
            Code = item.Code;
            ReasonCode = item.ReasonCode;
            ReasonText = item.ReasonText;
            AuthCode = item.AuthCode;
            Amount = item.Amount;
            FullAmount = item.FullAmount;
            TransId = item.TransId;
            CardType = item.CardType;
            TranCode = item.TranCode;
            EmployeeName = item.EmployeeName;
            GatewayRspCode = item.GatewayRspCode;
            RefNum = item.RefNum;
            Token = item.Token;
            CmdStatus = item.CmdStatus;
            Balance = item.Balance;
            acqrefdata = item.AcqRefData;
            ProcessData = item.ProcessData;
            invoicenum = item.InvoiceNumber;
            CardHolderName = item.CardHolderName;

            EntryMethod = item.EntryMethod;
            Date = item.Date;
            Time = item.Time;
            ApplicationLabel = item.ApplicationLabel;
            AID = item.AID;
            TVR = item.TVR;
            IAD = item.IAD;
            TSI = item.TSI;
            ARC = item.ARC;
            CVM = item.CVM;
            IsSwipe = item.IsSwipe;

            PrintDataString = item.PrintDataString;

            EpsSurchargeAmt = item.EpsSurchargeAmt;
            CashAdvantageAmt = item.CashAdvantageAmt;
            CopyLabel = item.CopyLabel;
        }


        /// <summary>
        /// Fills a receipt from a stored tender row. TransId, RefNum, Token, ProcessData,
        /// InvoiceNumber, TranCode, EmployeeName, Date, Time and ApplicationLabel are not assigned
        /// here and stay null, and EpsSurchargeAmt keeps its default of 0.
        /// </summary>
        public CardResponseBase(
        RT2_5.Models.viewPrintReceiptTender tender)
        {
            // The null-conditional trim leaves cardnum null when the masked number is missing, and
            // CardNum then reports an empty string.
            cardnum = tender.MaskedCardNumber?.Trim();
            code = "";
            reasoncode = "";
            reasontext = "";
            authcode = tender.ApprovalCode;
            // Amount and FullAmount both get the same string form of the tender amount, so a
            // stored receipt shows no partial amount.
            amount = tender.Amount.ToString();
            fullamount = tender.Amount.ToString();
            cardtype = tender.CardType;
            gatewayrspcode = 0;
            cmdstatus = "";
            balance = "";
            acqrefdata = tender.AcqRefData;
            cardholdername = tender.CardHolderName;

            EntryMethod = tender.EntryMethod;
            AID = tender.AID;
            TVR = tender.TVR;
            IAD = tender.IAD;
            TSI = tender.TSI;
            ARC = tender.ARC;
            CVM = tender.CVM;
            // Stored records cannot tell a swipe from other entry methods, so this and every
            // constructor except the first set IsSwipe to false.
            IsSwipe = false;

            PrintDataString = "";
            CashAdvantageAmt = tender.CashAdvantageAmt;
            CopyLabel = "Customer Copy ";


        }

        /// <summary>
        /// Builds a receipt that holds only company and store details. Every card field is set to
        /// an empty string rather than left null, so the blank-caption properties hide all of them.
        /// </summary>
        public CardResponseBase(
            RT2_5.Models.CompanyInfo companyInfo,
            RT2_5.Models.InvGroup invGroup)
        {
            cardnum = "";
            code = "";
            reasoncode = "";
            reasontext = "";
            authcode = "";
            amount = "";
            fullamount = "";
            transid = "";
            cardtype = "";
            // TranCode goes through its property, while the other fields in this constructor are
            // written directly; both reach the same storage.
            TranCode = String.Empty;
            gatewayrspcode = 0;
            refnum = "";
            token = "";
            cmdstatus = "";
            balance = "";
            acqrefdata = "";
            processdata = "";
            invoicenum = "";
            cardholdername = "";
            IsSwipe = false;
            PrintDataString = "";
            // CompanyName, StoreName and the store address parts can only be set inside a
            // constructor, so a receipt built by an overload without CompanyInfo and InvGroup
            // never shows them.
            CompanyName = companyInfo.CompanyName;
            StoreName = invGroup.RecDisplayName;

            StoreAddress1 = invGroup.Address1;
            StoreAddress2 = invGroup.Address2;
            StoreCity = invGroup.City;
            StoreState = invGroup.State;
            StoreZip = invGroup.Zip;
            StorePhone = invGroup.Phone;

            CopyLabel = "Customer Copy ";
        }


        /// <summary>
        /// Merges a receipt tender with its card charge: card, EMV and transaction values come from
        /// the charge, while the amount, employee and surcharge amounts come from the tender.
        /// </summary>
        public CardResponseBase(RT2_5.Models.ReceiptTender tender,
            RT2_5.Models.ReceiptCharge charge)
        {
            cardnum = charge.MaskedCardNumber?.Trim();
            code = "";
            reasoncode = "";
            reasontext = "";
            authcode = charge.ApprovalCode;
            amount = tender.Amount.ToString();
            fullamount = tender.Amount.ToString();
            transid = charge.TransNum;
            cardtype = charge.CardType;
            TranCode = charge.TranCode;
            // When the tender has no employee, or the employee has no user name, the name becomes
            // an empty string instead of null.
            EmployeeName = tender.Employee?.UserName ?? string.Empty;
            gatewayrspcode = 0;
            // RefNum and TransId are both taken from the charge's TransNum, so the two always
            // match for receipts built here.
            refnum = charge.TransNum;
            token = charge.Token;
            cmdstatus = "";
            balance = "";
            acqrefdata = charge.AcqRefData;
            processdata = charge.ProcessData;
            invoicenum = charge.InvoiceNumber;
            cardholdername = charge.CardHolderName;

            EntryMethod = charge.EntryMethod;
            Date = charge.Date;
            Time = charge.Time;
            ApplicationLabel = charge.AppLabel;
            AID = charge.Aid;
            TVR = charge.Tvr;
            IAD = charge.Iad;
            TSI = charge.Tsi;
            ARC = charge.Arc;
            CVM = charge.Cvm;
            IsSwipe = false;

            PrintDataString = "";

            EpsSurchargeAmt = tender.EpsSurchargeAmt;
            CashAdvantageAmt = tender.CashAdvantageAmt;
            CopyLabel = "Customer Copy ";
        }

        /// <summary>
        /// Builds a receipt for a work order deposit. The amount comes from the deposit's tender
        /// amount, while everything else comes from the charge. EmployeeName is not set, and both
        /// surcharge amounts keep their default of 0.
        /// </summary>
        public CardResponseBase(RT2_5.Models.WorkOrderDeposit workOrderDeposit,
            RT2_5.Models.WorkOrderDepositCharge charge)
        {
            cardnum = charge.MaskedCardNumber?.Trim();
            code = "";
            reasoncode = "";
            reasontext = "";
            authcode = charge.ApprovalCode;
            amount = workOrderDeposit.TenderAmount.ToString();
            fullamount = workOrderDeposit.TenderAmount.ToString();
            transid = charge.TransNum;
            cardtype = charge.CardType;
            // TranCode is set to an empty string because the deposit charge supplies none.
            TranCode = string.Empty;
            gatewayrspcode = 0;
            refnum = charge.TransNum;
            token = charge.Token;
            cmdstatus = "";
            balance = "";
            acqrefdata = charge.AcqRefData;
            processdata = charge.ProcessData;
            invoicenum = charge.InvoiceNumber;
            cardholdername = charge.CardHolderName;

            EntryMethod = charge.EntryMethod;
            Date = charge.Date;
            Time = charge.Time;
            ApplicationLabel = charge.AppLabel;
            AID = charge.Aid;
            TVR = charge.Tvr;
            IAD = charge.Iad;
            TSI = charge.Tsi;
            ARC = charge.Arc;
            CVM = charge.Cvm;
            IsSwipe = false;

            PrintDataString = "";
            CopyLabel = "Customer Copy ";
        }



        /// <summary>
        /// Builds a receipt from a history view model with company and store details. It is the
        /// only constructor that also fills TransactionNumber.
        /// </summary>
        public CardResponseBase(
            RT2_5.Models.CompanyInfo companyInfo,
            RT2_5.Models.InvGroup invGroup,
            EntityServices.ViewModels.viewEpsHistoryViewModel tender)
        {



            cardnum = tender.MaskedCardNumber?.Trim();
            code = "";
            reasoncode = "";
            reasontext = "";
            authcode = tender.ApprovalCode;
            amount = tender.Amount.ToString();
            fullamount = tender.Amount.ToString();
            transid = tender.TransNum;
            cardtype = tender.CardType;
            TranCode = tender.TranCode;
            // A missing user name becomes an empty string.
            EmployeeName = tender.UserName ?? string.Empty;
            gatewayrspcode = 0;
            refnum = tender.TransNum;
            token = tender.Token;
            cmdstatus = "";
            balance = "";
            acqrefdata = tender.AcqRefData;
            processdata = tender.ProcessData;
            // Reads the view model's lower-case invoicenum member.
            invoicenum = tender.invoicenum;
            cardholdername = tender.CardHolderName;
            TransactionNumber = tender.TransactionNumber;


            EntryMethod = tender.EntryMethod;
            Date = tender.Date;
            Time = tender.Time;

            ApplicationLabel = tender.ApplicationLabel;
            AID = tender.AID;
            TVR = tender.TVR;
            IAD = tender.IAD;
            TSI = tender.TSI;
            ARC = tender.ARC;
            CVM = tender.CVM;
            IsSwipe = false;
            PrintDataString = "";


            EpsSurchargeAmt = tender.EpsSurchargeAmt;
            CashAdvantageAmt = tender.CashAdvantageAmt;

            CompanyName = companyInfo.CompanyName;
            StoreName = invGroup.RecDisplayName;

            StoreAddress1 = invGroup.Address1;
            StoreAddress2 = invGroup.Address2;
            StoreCity = invGroup.City;
            StoreState = invGroup.State;
            StoreZip = invGroup.Zip;
            StorePhone = invGroup.Phone;

            // This label has no trailing space, unlike the "Customer Copy " set by the overloads
            // without store details.
            CopyLabel = "Customer Copy";


        }


        /// <summary>
        /// Does the same as the tender-and-charge overload and adds company and store details.
        /// </summary>
        public CardResponseBase(
            RT2_5.Models.CompanyInfo companyInfo,
            RT2_5.Models.InvGroup invGroup,
            RT2_5.Models.ReceiptTender tender,
            RT2_5.Models.ReceiptCharge charge)
        {



            // Unlike the other charge-based overloads, the masked number is stored without
            // trimming, so surrounding spaces stay in CardNum and change what CardNumLast4
            // reports.
            cardnum = charge.MaskedCardNumber;
            code = "";
            reasoncode = "";
            reasontext = "";
            authcode = charge.ApprovalCode;
            amount = tender.Amount.ToString();
            fullamount = tender.Amount.ToString();
            transid = charge.TransNum;
            cardtype = charge.CardType;
            TranCode = charge.TranCode;
            EmployeeName = tender.Employee?.UserName ?? string.Empty;
            gatewayrspcode = 0;
            refnum = charge.TransNum;
            token = charge.Token;
            cmdstatus = "";
            balance = "";
            acqrefdata = charge.AcqRefData;
            processdata = charge.ProcessData;
            invoicenum = charge.InvoiceNumber;
            cardholdername = charge.CardHolderName;

            EntryMethod = charge.EntryMethod;
            Date = charge.Date;
            Time = charge.Time;

            ApplicationLabel = charge.AppLabel;
            AID = charge.Aid;
            TVR = charge.Tvr;
            IAD = charge.Iad;
            TSI = charge.Tsi;
            ARC = charge.Arc;
            CVM = charge.Cvm;
            IsSwipe = false;
            PrintDataString = "";


            EpsSurchargeAmt = tender.EpsSurchargeAmt;
            CashAdvantageAmt = tender.CashAdvantageAmt;

            CompanyName = companyInfo.CompanyName;
            StoreName = invGroup.RecDisplayName;

            StoreAddress1 = invGroup.Address1;
            StoreAddress2 = invGroup.Address2;
            StoreCity = invGroup.City;
            StoreState = invGroup.State;
            StoreZip = invGroup.Zip;
            StorePhone = invGroup.Phone;

            CopyLabel = "Customer Copy";


        }


        /// <summary>
        /// Does the same as the tender-and-charge overload but takes the employee name as an
        /// argument instead of reading it from the tender. A null username is stored as null.
        /// </summary>
        public CardResponseBase(
            EntityServices.ViewModels.ReceiptTenderViewModel tender,
            RT2_5.Models.ReceiptCharge charge,
            string username)
        {
            cardnum = charge.MaskedCardNumber?.Trim();
            code = "";
            reasoncode = "";
            reasontext = "";
            authcode = charge.ApprovalCode;
            amount = tender.Amount.ToString();
            fullamount = tender.Amount.ToString();
            transid = charge.TransNum;
            cardtype = charge.CardType;
            TranCode = charge.TranCode;
            EmployeeName = username;
            gatewayrspcode = 0;
            refnum = charge.TransNum;
            token = charge.Token;
            cmdstatus = "";
            balance = "";
            acqrefdata = charge.AcqRefData;
            processdata = charge.ProcessData;
            invoicenum = charge.InvoiceNumber;
            cardholdername = charge.CardHolderName;

            EntryMethod = charge.EntryMethod;
            Date = charge.Date;
            Time = charge.Time;
            ApplicationLabel = charge.AppLabel;
            AID = charge.Aid;
            TVR = charge.Tvr;
            IAD = charge.Iad;
            TSI = charge.Tsi;
            ARC = charge.Arc;
            CVM = charge.Cvm;
            IsSwipe = false;

            PrintDataString = "";

            EpsSurchargeAmt = tender.EpsSurchargeAmt;
            CashAdvantageAmt = tender.CashAdvantageAmt;
            CopyLabel = "Customer Copy ";
        }

        /// <summary>
        /// Never returns null, so length checks and blank tests on CardNum need no null guard.
        /// </summary>
        public string CardNum
        {
            get
            {
                return cardnum ?? string.Empty;
            }
            set
            {
                cardnum = value;
            }
        }

        /// <summary>
        /// Returns the last four characters of the card number, or the whole value when it has four
        /// or fewer. For example, "XXXXXXXXXXXX1234" gives "1234", "123" gives "123", and an empty
        /// number gives an empty string.
        /// </summary>
        public string CardNumLast4
        {
            get
            {
                string retste = "";
                try
                {
                    if (CardNum.Length <= 4)
                        retste = CardNum;
                    else
                    {
                        retste = CardNum.Substring(CardNum.Length - 4);
                    }
                }
                catch
                { }
                return retste;
            }
        }

        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        public string ReasonCode
        {
            get
            {
                return reasoncode;
            }
            set
            {
                reasoncode = value;
            }
        }

        public string ReasonText
        {
            get
            {
                return reasontext;
            }
            set
            {
                reasontext = value;
            }
        }

        public string AuthCode
        {
            get
            {
                return authcode;
            }
            set
            {
                authcode = value;
            }
        }

        public string Amount
        {
            get
            {
                return amount;
            }
            set
            {
                amount = value;
            }
        }

        public string FullAmount
        {
            get
            {
                return fullamount;
            }
            set
            {
                fullamount = value;
            }
        }

        public string TransId
        {
            get
            {
                return transid;
            }
            set
            {
                transid = value;
            }
        }

        public string CardType
        {
            get
            {
                return cardtype;
            }
            set
            {
                cardtype = value;
            }
        }

        /// <summary>
        /// The only property in this block whose backing field is declared apart from the others.
        /// </summary>
        public string TranCode
        {
            get
            {
                return tranCode;
            }
            set
            {
                tranCode = value;
            }
        }

        /// <summary>
        /// Every constructor except the first sets this to 0, so only a live response carries a
        /// real gateway code.
        /// </summary>
        public int GatewayRspCode
        {
            get
            {
                return gatewayrspcode;
            }
            set
            {
                gatewayrspcode = value;
            }
        }

        public string RefNum
        {
            get
            {
                return refnum;
            }
            set
            {
                refnum = value;
            }
        }

        public string Token
        {
            get
            {
                return token;
            }
            set
            {
                token = value;
            }
        }

        public string CmdStatus
        {
            get
            {
                return cmdstatus;
            }
            set
            {
                cmdstatus = value;
            }
        }

        public string Balance
        {
            get
            {
                return balance;
            }
            set
            {
                balance = value;
            }
        }

        public string AcqRefData
        {
            get
            {
                return acqrefdata;
            }
            set
            {
                acqrefdata = value;
            }
        }

        public string ProcessData
        {
            get
            {
                return processdata;
            }
            set
            {
                processdata = value;
            }
        }

        public string InvoiceNumber
        {
            get
            {
                return invoicenum;
            }
            set
            {
                invoicenum = value;
            }
        }

        public string CardHolderName
        {
            get
            {
                return cardholdername;
            }
            set
            {
                cardholdername = value;
            }
        }

        /// <summary>
        /// No constructor here sets the image, so it stays null until someone assigns it.
        /// </summary>
        public System.Drawing.Bitmap SignatureImage { get; set; }


        /// <summary>
        /// Masks a full card number as X characters followed by its last four digits, padded to the
        /// input length but never past 16 characters. For example, a 16-digit input gives 12 X's
        /// and the last four; a 19-digit input is also capped at 16, giving 12 X's and the last
        /// four; a 3-character input has nothing to mask and is stored as is. The argument must not
        /// be null, because its Length is read at once.
        /// </summary>
        public void SetMaskedCardNum(string pCardNum)
        {
            // Records the original length before the loop below shortens the string, because it
            // sets the full masked width.
            int offset = pCardNum.Length;
            string maskednum = "";
            // Drops leading characters one at a time until only the last four remain.
            while (pCardNum.Length > 4)
            {
                pCardNum = pCardNum.Substring(1);
            }
            if (offset > 16)
                offset = 16;
            // Adds one X for each position between the four kept digits and the capped width.
            for (int i = pCardNum.Length; i < offset; i++)
            {
                maskednum += "X";
            }

            maskednum += pCardNum;

            // Writes the field directly, replacing any number set by a constructor.
            cardnum = maskednum;
        }


        public string EmployeeName { get; set; }

        public bool IsSwipe { get; set; }

        public string PrintDataString { get; set; }

        /// <summary>
        /// Private setters and get-only properties limit store details to the constructors that
        /// take CompanyInfo and InvGroup.
        /// </summary>
        public string CompanyName { get; private set; }

        public string StoreName { get; }

        public string StoreAddress1 { get; private set; }

        public string StoreAddress2 { get; private set; }

        public string StoreCity { get;  }

        public string StoreState { get; }

        public string StoreZip { get; }

        public string StorePhone { get; }

        public string EntryMethod { get; set; }

        public string Date { get; set; }

        public string Time { get; set; }

        public string ApplicationLabel { get; set; }

        public string AID { get; set; }

        public string TVR { get; set; }

        public string IAD { get; set; }

        public string TSI { get; set; }

        public string ARC { get; set; }

        public string CVM { get; set; }

        public string PointsBalance { get; set; }

        /// <summary>
        /// Constructors set "Customer Copy" with or without a trailing space depending on the
        /// overload; the setter lets callers print a different copy.
        /// </summary>
        public string CopyLabel { get; set; }


        /// <summary>
        /// No constructor here sets this, so it is null until assigned.
        /// </summary>
        public ReceiptEmvJson JsonData { get; set; }



        /// <summary>
        /// Turns status "1" into "Approved" and "2" into "Declined", and passes any other value
        /// through unchanged. Constructors other than the first set the status to an empty string,
        /// so their receipts print nothing here.
        /// </summary>
        public string CmdStatus_label
        {
            get
            {
                if (CmdStatus == "1")
                    return "Approved";
                else if (cmdstatus == "2")
                    return "Declined";
                else
                    return CmdStatus;
            }
        }


        public string ReasonText_label
        {
            get
            {
                return ReasonText;
            }
        }


        public string CardLast4_label
        {
            get
            {
                return "Card Last 4: " + CardNumLast4;
            }
        }


        /// <summary>
        /// Formats the construction time as two-digit month, day and year with a 12-hour clock and
        /// an AM or PM marker, using the current culture for the marker.
        /// </summary>
        public string TimeStamp_label
        {
            get
            {
                return TimeStamp.ToString("MM/dd/yyyy hh:mm tt");
            }
        }


        public string TransNum_label
        {
            get
            {
                return "TransId: " + TransId;
            }
        }

        /// <summary>
        /// Each caption below is empty when its value is null or whitespace, so a receipt layout
        /// can place caption and value side by side and both disappear together.
        /// </summary>
        public string CardHolderLabel => string.IsNullOrWhiteSpace(CardHolderName) ? "" : "Card Holder:";

        public string CardNumLabel => string.IsNullOrWhiteSpace(CardNum) ? "" : "Card Num:";

        public string AuthCodeLabel => string.IsNullOrWhiteSpace(AuthCode) ? "" : "Auth Code:";

        public string DateLabel => string.IsNullOrWhiteSpace(Date) ? "" : "Date:";

        public string TimeLabel => string.IsNullOrWhiteSpace(Time) ? "" : "Time:";

        public string AidLabel => string.IsNullOrWhiteSpace(AID) ? "" : "AID:";

        public string TvrLabel => string.IsNullOrWhiteSpace(TVR) ? "" : "TVR:";

        public string IadLabel => string.IsNullOrWhiteSpace(IAD) ? "" : "IAD:";

        public string TsiLabel => string.IsNullOrWhiteSpace(TSI) ? "" : "TSI:";

        public string ArcLabel => string.IsNullOrWhiteSpace(ARC) ? "" : "ARC:";

        public string CvmLabel => string.IsNullOrWhiteSpace(CVM) ? "" : "CVM:";

        public string PointsBalanceLabel => string.IsNullOrWhiteSpace(PointsBalance) ? "" : "Points Balance:";


        /// <summary>
        /// Always adds the comma and space, so with all three parts null this gives a comma
        /// followed by two spaces. That string is not whitespace, so StoreAddressInfo still adds it
        /// as a line.
        /// </summary>
        public string StoreCityStateZip  => StoreCity + ", " + StoreState + " " + StoreZip;
                 

        public string TransactionNumber { get; set; }
        public string TransactionType { get; set; }
        public string CustomerFullName { get; set; }
        public string RecDisplayName { get; set; }
        /// <summary>
        /// Both balance properties give an empty string when Balance is blank. Every constructor
        /// except the first sets Balance to an empty string, so only live responses can print a
        /// balance.
        /// </summary>
        public string BalancePrintLabel => string.IsNullOrWhiteSpace(Balance) ? string.Empty : "Balance";
        public string BalancePrint => string.IsNullOrWhiteSpace(Balance) ? string.Empty : Balance;
        public string EMV_App_Label { get; set; }
        public string EMV_App_Name { get; set; }
        public string ExpDate { get; set; }
        public string ReceiptTerminal { get; set; }
        public string Account { get; set; }

        /// <summary>
        /// These fields back EpsSurchargeAmt and CashAdvantageAmt and start at 0 when a constructor
        /// does not copy the amounts.
        /// </summary>
        decimal pf = 0;
        decimal pg = 0;

        public decimal EpsSurchargeAmt { get => pf; set => pf = value; }
        public decimal CashAdvantageAmt { get => pg; set => pg = value; }

        /// <summary>
        /// Starts with the first address line and adds the second line, city-state-zip and phone on
        /// new lines only when they are not blank. A null first line with nothing else gives null.
        /// </summary>
        public string StoreAddressInfo
        {
            get
            {
                string result = StoreAddress1;
                if (!string.IsNullOrWhiteSpace(StoreAddress2))
                    result += Environment.NewLine + StoreAddress2;
                if (!string.IsNullOrWhiteSpace(StoreCityStateZip))
                    result += Environment.NewLine + StoreCityStateZip;
                if (!string.IsNullOrWhiteSpace(StorePhone))
                    result += Environment.NewLine + StorePhone;
                return result;
            }
        }

        /// <summary>
        /// Gives "ENTRY: " followed by the entry method, such as "ENTRY: Swiped", or an empty
        /// string when the method is blank or exactly "Offline" (the match is case-sensitive). The
        /// separator check always adds nothing, because the result is still empty at that point.
        /// </summary>
        public string EmvPrintInfo
        {
            get
            {
                string result = string.Empty;
                if (!string.IsNullOrWhiteSpace(EntryMethod) && (!EntryMethod.Equals("Offline")))
                {
                    result += string.IsNullOrWhiteSpace(result) ? "" : Environment.NewLine;
                    result += "ENTRY: " + EntryMethod;
                }
                return result;
            }
        }

        /// <summary>
        /// A signature line is shown unless the entry method marks a chip or contactless read:
        /// "CHIP READ/CONTACTLESS" or anything starting with "EMV", compared in upper case. For
        /// example, "emv chip" hides the line, while a blank method or "Swiped" shows it.
        /// </summary>
        public bool ShowSignatureLine
        {
            get
            {
                bool result = true;
                if (!string.IsNullOrWhiteSpace(EntryMethod))
                {
                    if (EntryMethod.ToUpper().Equals("CHIP READ/CONTACTLESS"))
                    {
                        result = false;
                    }
                    else if (EntryMethod.ToUpper().Equals("EMV CONTACTLESS"))
                    {
                        result = false;
                    }
                    else if (EntryMethod.ToUpper().Equals("EMV CHIP"))
                    {
                        result = false;
                    }
                    else if (EntryMethod.ToUpper().StartsWith("EMV"))
                    {
                        result = false;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Adds the transaction number, the type's display text (null when there is no type) and,
        /// when a customer code is present, the customer's full name. Customer must be loaded
        /// whenever CustomerCode has a value, because its FullName is read without a null check.
        /// </summary>
        public void SetTransactionFields(RT2_5.Models.Transaction transaction)
        {
            TransactionNumber = transaction.TransactionNumber;
            TransactionType = transaction.TransactionType?.Display;
            if (transaction.CustomerCode.HasValue)
            {
                CustomerFullName = transaction.Customer.FullName;
            }
        }
    }
}
