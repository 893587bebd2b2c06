/*
 * Holds one database update script: its type, payload text, creation date and allow flags for
 * alpha, beta and prod.
 */
namespace EntityServices.RenvaNo
{
	using System;
	using EntityServices.Enums;

	public class DbUpdateScript
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public DbUpdateTypeEnum ScriptType { get; set; }
		public string ScriptPayload { get; set; }
		public DateTime CreateDate { get; set; }
		public bool AllowAlpha { get; set; }
		public bool AllowBeta { get; set; }
		public bool AllowProd { get; set; }
	}
}
