using System;

namespace RT2_5.Models.Api2Cart_v1_1.RequestJson
{
	/// <summary>
	/// Paging of product.list: a cursor once one is in use, else start/count; ModifiedFrom narrows the list.
	/// </summary>
	public class productListParams
	{
		public bool UseCursor { get; set; }
		public int? Start { get; set; }
		public int? Count { get; set; }
		public string PageCursor { get; set; }
		public DateTime? ModifiedFrom { get; set; }
	}
	/// <summary>
	/// Paging of order.list, as productListParams.
	/// </summary>
	public class orderListParams
	{
		public bool UseCursor { get; set; }
		public int? Start { get; set; }
		public int? Count { get; set; }
		public string PageCursor { get; set; }
		public DateTime? ModifiedFrom { get; set; }
	}
	/// <summary>
	/// Query of product.child_item.list; field names are the request's own parameter names.
	/// </summary>
	public class childItemListParams
	{
		public int start { get; set; }
		public int count { get; set; }
		public string product_ids { get; set; }
		public string page_cursor { get; set; }
		public string modified_from { get; set; }
	}
	/// <summary>
	/// Body of one product.variant.add request.
	/// </summary>
	public class variantAdd
	{
		public string product_id { get; set; }
		public string model { get; set; }
		public string sku { get; set; }
		public decimal? quantity { get; set; }
	}
	/// <summary>
	/// One entry of a product.variant.update.batch body: the variant's id and its new quantity.
	/// </summary>
	public class variantUpdate
	{
		public string id { get; set; }
		public decimal? quantity { get; set; }
	}
}
