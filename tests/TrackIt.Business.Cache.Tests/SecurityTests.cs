/*
 * Checks that the cache component's securable-operation list holds Insert, Select, Update and
 * Delete, with their descriptions and the Cache domain.
 */
using System.Linq;
using TrackIt.Core.Security;
using Xunit;

namespace TrackIt.Business.Cache.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void InstanceHoldsTheFourOperationsWithTheirMetadataText()
        {
            SecurableOperation[] operations = CacheSecurableOperations.Instance.ToArray();

            // Assert.Equal on sequences compares element by element, so the operations must also
            // come in this order.
            Assert.Equal(new[] { "Insert", "Select", "Update", "Delete" }, operations.Select(o => o.Name));
            Assert.Equal(new[] { "Add cache entries", "View cache entries", "Modify cache entries", "Delete cache entries" }, operations.Select(o => o.Description));
            Assert.All(operations, o => Assert.Equal("Cache", o.Domain));
        }
    }
}
