/*
 * Builds query dictionaries for api2cart v1.1 calls and sends them through the connector. Counts
 * and lists go through initRequest_v1_1, and variant adds go through initRequest_POST with a JSON
 * body. Each reply is deserialized into response via a2cUtilities, and the items and next-page
 * cursor are copied into an a2cListResult. The product and order lists share AddPaging, so they
 * send the same paging keys; the child-item list builds its own keys and omits a zero start. A
 * caller can page by passing PageNext back as PageCursor with UseCursor set, until PageNext comes
 * back empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EntityServices.Api2Cart_v1_1;
using Newtonsoft.Json;
using RT2_5.Models.Api2Cart_v1_1.Json;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;

namespace RT2_5.Models.Api2Cart_v1_1
{
	/// <summary>
	/// One page of a v1.1 list call: the items and the cursor of the next page (empty on the last).
	/// </summary>
	public class a2cListResult
	{
		/// <summary>
		/// Get-only and created empty, so never null; each list call fills only its own list and
		/// leaves the other two empty.
		/// </summary>
		public List<Json.Product> ProductList { get; } = new List<Json.Product>();
		public List<Children> ChildrenList { get; } = new List<Children>();
		public List<Json.Order> OrderList { get; } = new List<Json.Order>();
		/// <summary>
		/// Set from pagination.next; a null reply, result or pagination leaves it empty, which
		/// reads the same as a last page.
		/// </summary>
		public string PageNext { get; set; } = string.Empty;
	}

	/// <summary>
	/// The v1.1 product calls the credential view model pages through.
	/// </summary>
	public static class a2cProduct
	{
		/// <summary>product.count; null when the reply has no result.</summary>
		public static Result product_count(a2cSimpleConnector_v1_1 api)
		{
			// The call sends no query keys; a null deserialized reply or one without result gives
			// null.
			string reply = api.initRequest_v1_1("product.count", new Dictionary<string, string>(), null, null).ToString();
			return a2cUtilities.Deserialize<response>(reply, api)?.result;
		}

		/// <summary>product.list, one page as the params say.</summary>
		public static a2cListResult list(a2cSimpleConnector_v1_1 api, productListParams listParams)
		{
			var query = new Dictionary<string, string>();
			query["params"] = "force_all";
			query["product_variant_params"] = "force_all";
			// Paging keys go in after the fixed ones, and only values that are set produce keys.
			AddPaging(query, listParams.UseCursor, listParams.PageCursor, listParams.Start, listParams.Count, listParams.ModifiedFrom);
			var res = a2cUtilities.Deserialize<response>(api.initRequest_v1_1("product.list", query, null, null).ToString(), api);
			// A null anywhere along res.result.product yields an empty ProductList rather than an
			// exception.
			var page = new a2cListResult { PageNext = res?.pagination?.next ?? string.Empty };
			if (res?.result?.product != null) page.ProductList.AddRange(res.result.product);
			return page;
		}

		/// <summary>product.child_item.list, one page as the params say.</summary>
		public static a2cListResult childItemList(a2cSimpleConnector_v1_1 api, childItemListParams listParams)
		{
			var query = new Dictionary<string, string>();
			query["params"] = "force_all";
			// A start of 0 sends no start key, while count is always sent, even when it is 0.
			if (listParams.start > 0) query["start"] = listParams.start.ToString(CultureInfo.InvariantCulture);
			query["count"] = listParams.count.ToString(CultureInfo.InvariantCulture);
			// Null or empty strings add no key; values pass through as given, so modified_from
			// must already be in the request's format.
			if (!string.IsNullOrEmpty(listParams.product_ids)) query["product_ids"] = listParams.product_ids;
			if (!string.IsNullOrEmpty(listParams.page_cursor)) query["page_cursor"] = listParams.page_cursor;
			if (!string.IsNullOrEmpty(listParams.modified_from)) query["modified_from"] = listParams.modified_from;
			var res = a2cUtilities.Deserialize<response>(api.initRequest_v1_1("product.child_item.list", query, null, null).ToString(), api);
			var page = new a2cListResult { PageNext = res?.pagination?.next ?? string.Empty };
			if (res?.result?.children != null) page.ChildrenList.AddRange(res.result.children);
			return page;
		}

		/// <summary>
		/// The cursor is added only when UseCursor is true and a cursor is present, but start and
		/// count are added whenever they have values, so both can be sent together. A start of 0 is
		/// sent here, unlike in childItemList. Example: UseCursor false, Start 0, Count 50 gives
		/// start=0 and count=50 with no page_cursor.
		/// </summary>
		internal static void AddPaging(Dictionary<string, string> query, bool useCursor, string pageCursor, int? start, int? count, DateTime? modifiedFrom)
		{
			if (useCursor && !string.IsNullOrEmpty(pageCursor)) query["page_cursor"] = pageCursor;
			if (start.HasValue) query["start"] = start.Value.ToString(CultureInfo.InvariantCulture);
			if (count.HasValue) query["count"] = count.Value.ToString(CultureInfo.InvariantCulture);
			// Invariant culture keeps ':' as the time separator; the value is written as held, on
			// a 24-hour clock, with no zone or Kind conversion.
			if (modifiedFrom.HasValue) query["modified_from"] = modifiedFrom.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// The v1.1 order list call the credential view model pages through.
	/// </summary>
	public static class a2cOrder
	{
		/// <summary>
		/// Pages order.list the same way as product.list through AddPaging, without
		/// product_variant_params; a null result leaves OrderList empty.
		/// </summary>
		public static a2cListResult list(a2cSimpleConnector_v1_1 api, orderListParams listParams)
		{
			var query = new Dictionary<string, string>();
			query["params"] = "force_all";
			a2cProduct.AddPaging(query, listParams.UseCursor, listParams.PageCursor, listParams.Start, listParams.Count, listParams.ModifiedFrom);
			var res = a2cUtilities.Deserialize<response>(api.initRequest_v1_1("order.list", query, null, null).ToString(), api);
			var page = new a2cListResult { PageNext = res?.pagination?.next ?? string.Empty };
			if (res?.result?.order != null) page.OrderList.AddRange(res.result.order);
			return page;
		}
	}

	/// <summary>
	/// product.variant.add with the variant as the JSON body.
	/// </summary>
	public static class a2cProductVariant
	{
		public static Result add(a2cSimpleConnector_v1_1 api, variantAdd variant)
		{
			// The serialized variant is the whole request body; a reply without result returns
			// null.
			string reply = api.initRequest_POST("product.variant.add", JsonConvert.SerializeObject(variant), null, null).ToString();
			return a2cUtilities.Deserialize<response>(reply, api)?.result;
		}
	}
}
