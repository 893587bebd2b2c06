/*
 * Holds the inputs for creating a product quantity entry. Each instance has its own Guid and an
 * IsSaved flag that callers set, and AllowCreate becomes true once a quantity is supplied.
 */
using System;

namespace EntityServices.Models
{
	public class ProductCreateQtyParams
	{
		/// <summary>
		/// Each instance starts unsaved with its own new Guid, so fresh objects can be told apart.
		/// </summary>
		public ProductCreateQtyParams()
		{
			IsSaved = false;
			Guid = Guid.NewGuid();
		}

		public long InvGroupId { get; set; }
		public string StoreName { get; set; }
		public long? ProductId { get; set; }
		public bool CreateProduct { get; set; }

		public string Size1 { get; set; }
		public string Size2 { get; set; }
		public string Color { get; set; }
		public decimal Price { get; set; }
		public decimal Cost { get; set; }
		public decimal CaseCost { get; set; }

		public decimal WholesalePrice { get; set; }
		public decimal MSRP { get; set; }
		public bool ByCaseOnly { get; set; }
		public int CaseQty { get; set; }
		public string VendorItemNum { get; set; }
		public string VendorUPC { get; set; }

		public decimal? Quantity { get; set; }
		public bool IsSaved { get; set; }
		public Guid Guid { get; set; }

		/// <summary>
		/// A Quantity of 0 still makes this true; only null makes it false.
		/// </summary>
		public bool AllowCreate => Quantity.HasValue;

	}

}
