using System.Collections.Generic;
using System.Linq;
using EntityServices.Filtering;
using EntityServices.Filtering.Services;
using Xunit;

namespace EntityServices.Tests
{
    // The drop-down filter lists of src/Filtering/Services.
    public class FilteringTests
    {
        [Fact]
        public void CategoryListFallsBackFromDefaultToFirstAndFindsById()
        {
            CategoryFilterService.SetTypes(new List<FilterTypeBase>
            {
                new FilterTypeBase { Id = -1, Name = "[None]" },
                new FilterTypeBase { Id = 4, Name = "Default" },
            });
            Assert.Equal(4, CategoryFilterService.GetDefault().Id);
            Assert.Equal("[None]", CategoryFilterService.GetNone().Name);
            Assert.Equal("Default", CategoryFilterService.GetItem(4).Name);
            Assert.Null(CategoryFilterService.GetItem(99));

            // Entries made from an enum take its value and name; the price base field list renames them.
            var baseFields = new PriceBaseFieldService().GetTypes().ToList();
            Assert.Equal(new[] { "Catalog Price", "Average Cost" }, baseFields.Select(f => f.Name));
        }
    }
}
