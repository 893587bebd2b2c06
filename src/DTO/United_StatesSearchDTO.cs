/*
 * Adds Abbreviation and Name strings and a nullable ShippingIsTaxable flag.
 */
namespace EntityServices.DTO
{
  public class United_StatesSearchDTO : BaseSearchDTO
  {
    public string Abbreviation { get; set; }

    public string Name { get; set; }
    public bool? ShippingIsTaxable { get; set; }
  }

}
