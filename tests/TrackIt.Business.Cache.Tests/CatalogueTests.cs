/*
 * Checks the catalogue of cached entity types without a cache or a store: how many entries it has
 * and that their keys differ, how a key is built, which type a synchronization query uses, and
 * which collection type each entry builds.
 */
using System.Collections.Generic;
using System.Linq;
using TrackIt.Core.BOM;
using TrackIt.Core.BOM.Administration;
using TrackIt.Core.BOM.HelpDesk;
using Xunit;

namespace TrackIt.Business.Cache.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void CacheKeysAreDistinctAndCarryTheDiscriminator()
        {
            List<CachedEntityType> all = CachedEntityType.AllCachedEntityTypes;

            // 40 entries, each with its own key.
            Assert.Equal(40, all.Count);
            Assert.Equal(all.Count, all.Select(t => t.CacheKey).Distinct().Count());
            // As these three show, a key is the entity type's name followed by the discriminator,
            // or the bare name when an entry has none.
            Assert.Equal("TechnicianInfoAll", CachedEntityType.AllTechnicianInfoEntityType.CacheKey);
            Assert.Equal("WorkOrderTypeInfoSubType", CachedEntityType.WorkOrderTypeInfoSubTypeEntityType.CacheKey);
            Assert.Equal("DepartmentInfo", CachedEntityType.DepartmentInfoEntityType.CacheKey);
        }

        [Fact]
        public void SynchronizationQueryTypeFallsBackToEntityType()
        {
            Assert.Equal(typeof(DepartmentInfo), CachedEntityType.DepartmentInfoEntityType.SynchronizationQueryType);
            // This entry queries WorkOrderNoteCategory rather than its own entity type;
            // DepartmentInfo has no such type set and so uses itself.
            Assert.Equal(typeof(WorkOrderNoteCategory), CachedEntityType.TechnicianWorkOrderNoteCategoryEntityType.SynchronizationQueryType);
        }

        [Fact]
        public void CreateTypedCollectionGivesTheEntrysCollection()
        {
            // The entry wraps a plain list of objects in its own typed collection.
            IBOMCollection collection = CachedEntityType.LocationInfoEntityType.CreateTypedCollection(new List<object> { new LocationInfo { Name = "Dock" } });

            LocationInfo location = Assert.Single(Assert.IsType<LocationInfoCollection>(collection));
            Assert.Equal("Dock", location.Name);
        }
    }
}
