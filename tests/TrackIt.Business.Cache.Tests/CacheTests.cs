/*
 * Runs the cache against rows held in DataStore. Each test starts from three departments and an
 * emptied cache, then changes the store behind the cache and checks whether a read gives the
 * cached rows or reloads them. A refresh flag, a refresh rate of zero after OnReinit, a culture
 * change and Cleanup each force a reload. Other tests cover sorting, filters and paging, how a
 * service error is wrapped, the configured observer, the factory's failures and its instance
 * information, and release logging.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TrackIt.Core.BOM;
using TrackIt.Core.BOM.Administration;
using TrackIt.Core.BOM.HelpDesk;
using TrackIt.Core.Configuration;
using TrackIt.Core.Credential;
using TrackIt.Framework.Component;
using TrackIt.Stubs;
using TrackIt.Utility.Filter;
using Xunit;

namespace TrackIt.Business.Cache.Tests
{
    public class CacheTests : TestSettings
    {
        private readonly Cache _cache;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with a cleared store.
        /// Cleanup drops whatever an earlier test left in the cache, so the first read sees these
        /// three rows.
        /// </summary>
        public CacheTests()
        {
            DataStore.Clear();
            _cache = CacheFactory.GetInstance(new SecurityCredentials());
            _cache.Cleanup();
            foreach (string name in new[] { "Sales", "Accounting", "Marketing" })
            {
                AddDepartment(name);
            }
        }

        private static void AddDepartment(string name)
        {
            // The Id is the name's length (Sales 5, Accounting 10, Marketing 9), and the Id filter
            // below relies on that.
            DataStore.Add(new DepartmentInfo { Id = name.Length, Name = name });
        }

        private static string[] Names(IBOMCollection entities)
        {
            // Keeps the collection's order, so the assertions check sorting too; an entry that is
            // not a BusinessEntity throws InvalidCastException.
            return entities.Cast<BusinessEntity>().Select(e => e.Name).ToArray();
        }

        private string[] Departments()
        {
            // The tests compare row counts to tell a cached read from a reload.
            return Names(_cache.GetEntities(CachedEntityType.DepartmentInfoEntityType));
        }

        [Fact]
        public void GetEntitiesSortsFiltersAndPages()
        {
            // The rows are added as Sales, Accounting, Marketing, so the expected order shows the
            // test expects them sorted by name.
            IBOMCollection departments = _cache.GetEntities(CachedEntityType.DepartmentInfoEntityType, null);
            Assert.IsType<DepartmentInfoCollection>(departments);
            Assert.Equal(new[] { "Accounting", "Marketing", "Sales" }, Names(departments));

            // Clearing the collection the caller got must leave the cached rows alone.
            departments.Clear();
            Assert.Equal(3, Departments().Length);

            FilterParameterCollection marketing = new FilterParameterCollection { new FilterParameter("Name", "Marketing") };
            Assert.Equal(new[] { "Marketing" }, Names(_cache.GetEntities(CachedEntityType.DepartmentInfoEntityType, null, marketing)));

            int total;
            // Page size 2, page 2: of Accounting, Marketing, Sales only the third row is left, so
            // pages count from 1; total is all three rows, not the rows on the page.
            Assert.Equal(new[] { "Sales" }, Names(_cache.GetEntities(CachedEntityType.DepartmentInfoEntityType, null, 2, 2, out total)));
            Assert.Equal(3, total);
            // Page 3 starts past the last row and gives an empty collection, not an error.
            Assert.Empty(_cache.GetEntities(CachedEntityType.DepartmentInfoEntityType, null, 2, 3, out total));

            FilterParameterCollection longNames = new FilterParameterCollection { new FilterParameter("Id", 9) };
            // The filter is applied before paging: only Marketing has Id 9, and total counts the
            // one filtered row.
            Assert.Equal(new[] { "Marketing" }, Names(_cache.GetEntities(CachedEntityType.DepartmentInfoEntityType, null, 1, 1, longNames, out total)));
            Assert.Equal(1, total);
        }

        [Fact]
        public void ListsThatShareAnEntityTypeAreKeptApart()
        {
            // A three-level chain, which HelpDeskService's Level puts at levels 0, 1 and 2.
            DataStore.Add(new WorkOrderTypeInfo { Id = 1, Name = "Hardware" });
            DataStore.Add(new WorkOrderTypeInfo { Id = 2, Name = "Printer", ParentId = 1 });
            DataStore.Add(new WorkOrderTypeInfo { Id = 3, Name = "Toner", ParentId = 2 });

            // All three lists hold WorkOrderTypeInfo; if their cache keys were the same, the later
            // reads would give back the first list.
            Assert.Equal(new[] { "Hardware" }, Names(_cache.GetEntities(CachedEntityType.WorkOrderTypeInfoParentEntityType)));
            Assert.Equal(new[] { "Printer" }, Names(_cache.GetEntities(CachedEntityType.WorkOrderTypeInfoSubTypeEntityType)));
            Assert.Equal(new[] { "Toner" }, Names(_cache.GetEntities(CachedEntityType.WorkOrderTypeInfoCategoryEntityType)));
        }

        [Fact]
        public void RefreshFlagReloadsOnTheNextRead()
        {
            // This first read fills the cache, so Legal stays unseen until the flag is set.
            Departments();
            AddDepartment("Legal");
            Assert.Equal(3, Departments().Length);

            _cache.SetRefreshCacheFlag(CachedEntityType.DepartmentInfoEntityType, true);
            Assert.Equal(4, Departments().Length);

            AddDepartment("Support");
            _cache.SetRefreshCacheFlag(CachedEntityType.DepartmentInfoEntityType, true);
            // Setting the flag to false before any read cancels the pending reload, so Support
            // stays unseen.
            _cache.SetRefreshCacheFlag(CachedEntityType.DepartmentInfoEntityType, false);
            Assert.Equal(4, Departments().Length);
        }

        [Fact]
        public void RefreshRateOfZeroReloadsOnEveryReadAfterReinit()
        {
            SaveParameter(CacheConstants.DataRefreshRateInMinutesParameterName, "0");
            // OnReinit makes the cache take the saved rate of 0, after which a read reloads, so
            // Legal shows without a flag.
            _cache.OnReinit(null);

            Departments();
            AddDepartment("Legal");
            Assert.Equal(4, Departments().Length);
        }

        [Fact]
        public void CleanupAndACultureChangeEmptyTheCache()
        {
            _cache.VerifyCacheLanguageSettings("en-US");
            Departments();
            AddDepartment("Legal");
            // A culture name that differs only in case keeps the cache, so Legal stays unseen.
            _cache.VerifyCacheLanguageSettings("EN-us");
            Assert.Equal(3, Departments().Length);

            _cache.VerifyCacheLanguageSettings("fr-FR");
            Assert.Equal(4, Departments().Length);

            AddDepartment("Support");
            _cache.Cleanup();
            Assert.Equal(5, Departments().Length);
        }

        [Fact]
        public void DataServiceFailureReachesTheCallerAsCacheException()
        {
            // No type with Id 2 is stored, so Single throws InvalidOperationException while Level
            // works out Toner's level; the caller must get that error inside a CacheException.
            DataStore.Add(new WorkOrderTypeInfo { Id = 3, Name = "Toner", ParentId = 2 });

            CacheException error = Assert.Throws<CacheException>(() => _cache.GetEntities(CachedEntityType.WorkOrderTypeInfoCategoryEntityType));
            Assert.IsType<InvalidOperationException>(error.InnerException);
        }

        [Fact]
        public void ConfiguredObserverHearsEachCall()
        {
            EditDeployment("observerClass=\"\"", "observerClass=\"" + typeof(RecordingObserver).AssemblyQualifiedName + "\"");
            // The observer's constructor sleeps 200 ms, so if the factory did not build one
            // observer and share it, these two concurrent calls would each get their own.
            Task<Cache> first = Task.Run(() => CacheFactory.GetInstance(null));
            Cache cache = CacheFactory.GetInstance(null);
            Assert.Same(cache.Observer, first.Result.Observer);
            Assert.Same(cache.Observer, CacheFactory.GetInstance(null).Observer);
            // Calls is static and survives the setup above, so it is emptied before the calls
            // under test.
            RecordingObserver.Calls.Clear();

            int total;
            cache.GetEntities(CachedEntityType.DepartmentInfoEntityType, null, 2, 1, out total);
            cache.SetRefreshCacheFlag(CachedEntityType.DepartmentInfoEntityType, true);
            cache.VerifyCacheLanguageSettings("en-US");
            cache.Cleanup();

            // The observer's paged overloads set total to -1, yet the caller gets 3: the cache's
            // own count wins.
            Assert.Equal(3, total);
            Assert.Equal(new[] { "PreGetEntities", "PostGetEntities", "PreSetRefreshCacheFlag", "PostSetRefreshCacheFlag",
                "PreVerifyCacheLanguageSettings", "PostVerifyCacheLanguageSettings", "PreCleanup", "PostCleanup" }, RecordingObserver.Calls);
        }

        [Fact]
        public void FactoryGivesInstanceInformation()
        {
            InstanceInformation information = CacheFactory.GetInstanceInformation();

            Assert.Equal("Cache", information.ComponentName);
            Assert.Equal(Environment.MachineName, information.MachineName);
            Assert.Equal(Environment.ProcessId, information.ProcessId);
        }

        [Fact]
        public void BadImplementationClassFailsTheFactory()
        {
            EditDeployment("TrackIt.Business.Cache.CacheImplementation,TrackIt.Business.Cache", "");
            Assert.Throws<ConfigurationException>(() => CacheFactory.GetInstance(null));

            // This edit looks for the empty value that the first edit left and puts in a class
            // name with no namespace; the test expects that failure inside a CacheException.
            EditDeployment("implementationClass=\"\"", "implementationClass=\"NoNamespace,TrackIt.Business.Cache\"");
            Assert.IsType<ArgumentOutOfRangeException>(Assert.Throws<CacheException>(() => CacheFactory.GetInstance(null)).InnerException);
        }

        [Fact]
        public void ReleaseFailureIsLoggedOnce()
        {
            StringWriter log = new StringWriter();
            // Log writes through Trace, so this listener catches every line written during the
            // calls.
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            try
            {
                _cache.OnRegister();
                _cache.OnRelease();
                _cache.Dispose();
                _cache.OnRelease();
                _cache.OnRelease();
            }
            finally
            {
                // Removed in finally so that no later test writes into this writer.
                Trace.Listeners.Remove(listener);
            }

            // Over all three OnRelease calls, before and after Dispose, exactly one line may carry
            // this text.
            Assert.Single(log.ToString().Split('\n'), line => line.Contains("Problems releasing"));
        }
    }
}
