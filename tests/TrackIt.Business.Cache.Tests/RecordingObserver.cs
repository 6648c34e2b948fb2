/*
 * A test observer for the cache. Each override appends the name of its operation to one static
 * list, so a test can read back the order of Pre and Post calls over all overloads. The paged
 * overloads set their total to -1, so a test can see that the cache's count reaches the caller,
 * not the observer's. The slow constructor lets a test see whether callers that reach the factory
 * together build one observer or several.
 */
using System.Collections.Generic;
using System.Threading;
using TrackIt.Core.Credential;
using TrackIt.Utility.Filter;

namespace TrackIt.Business.Cache.Tests
{
    /// <summary>An observer that records the name of each call it hears, gives a count of -1 and is slow to make.</summary>
    public class RecordingObserver : AbstractCacheObserver
    {
        /// <summary>
        /// Static, so every instance writes to the same list; the test clears it after its factory
        /// calls, before the calls it checks.
        /// </summary>
        public static readonly List<string> Calls = new List<string>();

        /// <summary>Takes a while, so that callers that reach the factory together would each make one.</summary>
        public RecordingObserver() { Thread.Sleep(200); }

        /// <summary>
        /// Every GetEntities overload records the same pair of names, so the list shows which
        /// operation ran, not which overload.
        /// </summary>
        public override void PreGetEntities(CachedEntityType entityType) { Calls.Add("PreGetEntities"); }
        public override void PostGetEntities(CachedEntityType entityType) { Calls.Add("PostGetEntities"); }
        public override void PreGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials) { Calls.Add("PreGetEntities"); }
        public override void PostGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials) { Calls.Add("PostGetEntities"); }
        public override void PreGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, FilterParameterCollection searchParameters) { Calls.Add("PreGetEntities"); }
        public override void PostGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, FilterParameterCollection searchParameters) { Calls.Add("PostGetEntities"); }
        /// <summary>
        /// The out parameter has to be set; -1 differs from any real row count.
        /// </summary>
        public override void PreGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, out int totalEntityCount) { totalEntityCount = -1; Calls.Add("PreGetEntities"); }
        public override void PostGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, out int totalEntityCount) { totalEntityCount = -1; Calls.Add("PostGetEntities"); }
        public override void PreGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, FilterParameterCollection searchParameters, out int totalEntityCount) { totalEntityCount = -1; Calls.Add("PreGetEntities"); }
        public override void PostGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, FilterParameterCollection searchParameters, out int totalEntityCount) { totalEntityCount = -1; Calls.Add("PostGetEntities"); }
        public override void PreSetRefreshCacheFlag(CachedEntityType entityType, bool refreshFlagValue) { Calls.Add("PreSetRefreshCacheFlag"); }
        public override void PostSetRefreshCacheFlag(CachedEntityType entityType, bool refreshFlagValue) { Calls.Add("PostSetRefreshCacheFlag"); }
        public override void PreCleanup() { Calls.Add("PreCleanup"); }
        public override void PostCleanup() { Calls.Add("PostCleanup"); }
        public override void PreVerifyCacheLanguageSettings(string cultureName) { Calls.Add("PreVerifyCacheLanguageSettings"); }
        public override void PostVerifyCacheLanguageSettings(string cultureName) { Calls.Add("PostVerifyCacheLanguageSettings"); }
    }
}
