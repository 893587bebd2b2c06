/*
 * Builds a product search request from a value to look for, a field to search and a match mode;
 * every constructor sets find_what to an empty string. Built from an a2cProductAdd, it does a
 * whole-word search on model. Given only a value, it does a regex search on name.
 */
namespace EntityServices.Api2Cart
{
	public class a2cProductFind
	{
		public a2cProductFind(a2cProductAdd pItem)
		{
			this.find_params = "whole_words";
			this.find_value = pItem.model;
			this.find_what = "";
			this.find_where = "model";
		}
		public a2cProductFind(string fValue)
		{
			this.find_params = "regex";
			this.find_value = fValue;
			this.find_what = "";
			this.find_where = "name";
		}
		public a2cProductFind(string fValue, string fParams)
		{
			this.find_params = fParams;
			this.find_value = fValue;
			this.find_what = "";
			this.find_where = "name";
		}
		public a2cProductFind(string fValue, string fParams, string fWhere)
		{
			this.find_params = fParams;
			this.find_value = fValue;
			this.find_what = "";
			this.find_where = fWhere;
		}
		public string find_value { get; set; }
		public string find_where { get; set; }
		public string find_params { get; set; }
		public string find_what { get; set; }
	}
}
