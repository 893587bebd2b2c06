/*
 * Pairs an InvGroup with a Vendor in one mutable holder.
 */
using RT2_5.Models;

namespace EntityServices.EntityContainers
{
	public class InvGroupVendor
	{
		public InvGroup InvGroup { get; set; }
		public Vendor Vendor { get; set; }	
	}
}
