using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// The running sums of a group check-up (state duty, service fees and the check-up fee of the
    /// selected machines), its fee lists and the payment document that pays them: the group
    /// check-ups of registered and of temporarily registered machines share them.
    /// </summary>
    public abstract partial class AbstractOperationEditViewModel<T, TDAO, TView>
    {
        private decimal _sumMoneyOperationGT;
        private decimal _sumMoneyOperationSB;
        private decimal _sumMoneyTax;
        protected bool isLoadResidueMoneyOnPersonGT;
        protected bool isLoadResidueMoneyOnPersonSB;
        private decimal _residueMoneyOnPersonGT;
        private decimal _residueMoneyOnPersonSB;

        /// <summary>The state duty of the selected machines.</summary>
        public decimal SumMoneyOperationGT
        {
            get { return _sumMoneyOperationGT; }
            set
            {
                _sumMoneyOperationGT = value;
                OnPropertyChanged(() => SumMoneyOperationGT);
            }
        }

        /// <summary>The service fees of the selected machines.</summary>
        public decimal SumMoneyOperationSB
        {
            get { return _sumMoneyOperationSB; }
            set
            {
                _sumMoneyOperationSB = value;
                OnPropertyChanged(() => SumMoneyOperationSB);
            }
        }

        /// <summary>The check-up fee of the category for the selected machines.</summary>
        public decimal SumMoneyTax
        {
            get { return _sumMoneyTax; }
            set
            {
                _sumMoneyTax = value;
                OnPropertyChanged(() => SumMoneyTax);
            }
        }

        /// <summary>The service fees are shown: a car's or trailer's check-up charges one.</summary>
        public bool IsVisibleTax { get; set; }

        /// <summary>The state duties of a machine's check-up (a car's and a trailer's).</summary>
        public List<PaidAction> ListGostaxPaidAction { get; set; }

        /// <summary>The service fees of a machine's check-up (a car's and a trailer's).</summary>
        public List<PaidAction> ListTaxPaidAction { get; set; }

        /// <summary>The owner pays no state duty (the person's flag).</summary>
        protected bool personHasNoGostax
        {
            get { return Model.Person_Id != null && GetDAO<PersonDAO>().GetById(Model.Person_Id.Value)?.HasNoGostax == true; }
        }

        /// <summary>The payment document picked to pay the fees, null when none is.</summary>
        public Platform.Core.Data.PaymentDocument PaymentDocument
        {
            get { return _paymentDocument_Id == null ? null : GetDAO<PaymentDocumentDAO>().GetById(_paymentDocument_Id.Value); }
        }

        /// <summary>What is left on the payment document for the state duty.</summary>
        public decimal ResidueMoneyOnPersonGT
        {
            get
            {
                if (!isLoadResidueMoneyOnPersonGT)
                {
                    _residueMoneyOnPersonGT = PaymentDocument?.Rest ?? 0;
                    isLoadResidueMoneyOnPersonGT = true;
                }
                return _residueMoneyOnPersonGT;
            }
        }

        /// <summary>What is left on the payment document for the service fees.</summary>
        public decimal ResidueMoneyOnPersonSB
        {
            get
            {
                if (!isLoadResidueMoneyOnPersonSB)
                {
                    _residueMoneyOnPersonSB = PaymentDocument?.Rest ?? 0;
                    isLoadResidueMoneyOnPersonSB = true;
                }
                return _residueMoneyOnPersonSB;
            }
        }
    }
}
