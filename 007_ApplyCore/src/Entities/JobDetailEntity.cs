/*
 * Represents one product line of a job for data binding. The setters backed by fields raise
 * PropertyChanged through BaseNotifiedEntity, and Product, Quantity and RatePerQuantityUnit also
 * re-announce the display strings built from them. QuantityWithUnit takes its unit from the
 * product according to JobType, so JobType must be Blend or Delivery before that text is read.
 */
using System;
using Apply.Core.Enumerations;
using Apply.Core.Models;

namespace Apply.Core.Entities
{
    public class JobDetailEntity : BaseNotifiedEntity
    {
        private ProductEntity _product;
        private bool _isModified;
        private double _quantity;
        private double _ratePerQuantityUnit;
        private string _shipFromLocationId;
        private double _jobAcres;

        /// <summary>
        /// A null product gives a null unit, which interpolation prints as nothing; for example,
        /// quantity 5 then gives "5 ".
        /// </summary>
        static string GetUnit(JobType jobType, ProductEntityBase productEntity)
        {
            switch (jobType)
            {
                case JobType.Blend:
                    return productEntity?.BlendingUnit;
                case JobType.Delivery:
                    return productEntity?.InventoryUnit;
                default:
                    // Reading QuantityWithUnit with any other JobType throws this exception.
                    throw new ArgumentOutOfRangeException(nameof(jobType), jobType, "The value of job type is not valid");
            }
        }

        public ProductEntity Product
        {
            get => _product;
            set
            {
                _product = value;
                OnPropertyChanged(nameof(Product));
                OnPropertyChanged(nameof(QuantityWithUnit));
                OnPropertyChanged(nameof(RatePerQuantityWithUnit));
            }
        }

        public string OriginalLineItemShipFromLocationId { get; set; }

        // This property is used to determine if the job detail line item has changed ship from location by user. 
        // Please note this is different from the ship from location property in LineItem model.
        // This necessary to update to the remote server.
        public bool IsShipFromLocationModified { get; set; }

        public string ShipFromLocationId
        {
            get => _shipFromLocationId;
            set
            {
                // Setting this leaves IsShipFromLocationModified untouched; that flag has to be
                // set on its own.
                _shipFromLocationId = value;
                OnPropertyChanged(nameof(ShipFromLocationId));
            }
        }

        public double Quantity
        {
            get => _quantity;
            set
            {
                _quantity = value;
                OnPropertyChanged(nameof(Quantity));
                OnPropertyChanged(nameof(QuantityWithUnit));
            }
        }

        /// <summary>
        /// This property, JobType, ParentLineItem and ScaleNumber raise no change notifications, so
        /// bindings miss later updates to them.
        /// </summary>
        public double AmountPerBatch { get; set; }

        public double RatePerQuantityUnit
        {
            get => _ratePerQuantityUnit;
            set
            {
                _ratePerQuantityUnit = value;
                OnPropertyChanged(nameof(RatePerQuantityUnit));
                OnPropertyChanged(nameof(RatePerQuantityWithUnit));
            }
        }

        public JobType JobType { get; set; }

        public LineItemBaseModel ParentLineItem { get; set; }

        public double JobAcres
        {
            get => _jobAcres;
            set
            {
                _jobAcres = value;
                OnPropertyChanged(nameof(JobAcres));
            }
        }

        public int ScaleNumber { get; set; }

        public bool IsModified
        {
            get => _isModified;

            set
            {
                _isModified = value;
                OnPropertyChanged(nameof(IsModified));
            }
        }

        public string QuantityWithUnit
        {
            // For example, Quantity 2.5 on a Blend job whose product's BlendingUnit is "gal" gives
            // "2.5 gal", with the number formatted in the current culture.
            get => $"{Quantity} {GetUnit(JobType, Product)}";
        }

        public string RatePerQuantityWithUnit
        {
            // Uses the rating unit for every job type; for example, rate 3 with "oz" gives "3 oz".
            get => $"{RatePerQuantityUnit} {Product?.RatingUnit}";
        }
    }
}
