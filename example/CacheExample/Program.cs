/*
 * Acts as the component server for a demo. It seeds DataStore with departments, locations and a
 * three-level tree of work order types, then reads them back through the cache as a whole list, as
 * one page, through a filter and by work order level, printing each result. The cache is
 * registered before the first read, and released and disposed after the last one. A department
 * added after its list was loaded appears only once that type's refresh flag is set.
 */
using System;
using System.Collections;
using TrackIt.Business.Cache;
using TrackIt.Core.BOM;
using TrackIt.Core.BOM.Administration;
using TrackIt.Core.BOM.HelpDesk;
using TrackIt.Core.Credential;
using TrackIt.Framework.Component;
using TrackIt.Stubs;
using TrackIt.Utility.Filter;

namespace CacheExample
{
    /// <summary>
    /// Does the component server's part: fills the data store, gets the cache and prints what it serves.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            DataStore.Add(new DepartmentInfo { Id = 1, Name = "Sales" });
            DataStore.Add(new DepartmentInfo { Id = 2, Name = "Accounting" });
            DataStore.Add(new DepartmentInfo { Id = 3, Name = "Marketing" });
            string[] locationNames = { "Boston", "Austin", "Denver", "Chicago", "Seattle" };
            for (int i = 0; i < locationNames.Length; i++)
            {
                DataStore.Add(new LocationInfo { Id = i + 1, Name = locationNames[i] });
            }
            DataStore.Add(new WorkOrderTypeInfo { Id = 10, Name = "Hardware" });
            DataStore.Add(new WorkOrderTypeInfo { Id = 11, Name = "Software" });
            // Printer and Laptop have Hardware (10) as parent and Toner has Printer (20). By the
            // rule on WorkOrderTypeInfo, that makes 10 and 11 parent types, 20 and 21 sub types
            // and 30 a category.
            DataStore.Add(new WorkOrderTypeInfo { Id = 20, Name = "Printer", ParentId = 10 });
            DataStore.Add(new WorkOrderTypeInfo { Id = 21, Name = "Laptop", ParentId = 10 });
            DataStore.Add(new WorkOrderTypeInfo { Id = 30, Name = "Toner", ParentId = 20 });

            Cache cache = CacheFactory.GetInstance(new SecurityCredentials());
            cache.OnRegister();

            Print("Departments", cache.GetEntities(CachedEntityType.DepartmentInfoEntityType));

            int totalEntityCount;
            // Page 2 at 2 a page skips (2 - 1) * 2 = 2 entities of the loaded list and takes the
            // next 2. totalEntityCount counts every matching entity before paging.
            IBOMCollection locations = cache.GetEntities(CachedEntityType.LocationInfoEntityType, null, 2, 2, out totalEntityCount);
            Print("Locations, page 2 at 2 a page (" + totalEntityCount + " in all)", locations);

            FilterParameterCollection underHardware = new FilterParameterCollection { new FilterParameter("ParentId", 10) };
            // The filter runs over the cached list. This read loads nothing new unless the list is
            // absent, flagged for refresh or as old as the refresh rate.
            Print("Work order types under Hardware", cache.GetEntities(CachedEntityType.WorkOrderTypeInfoEntityType, null, underHardware));

            Print("Parent work order types", cache.GetEntities(CachedEntityType.WorkOrderTypeInfoParentEntityType));
            Print("Work order sub types", cache.GetEntities(CachedEntityType.WorkOrderTypeInfoSubTypeEntityType));
            Print("Work order categories", cache.GetEntities(CachedEntityType.WorkOrderTypeInfoCategoryEntityType));

            InstanceInformation information = cache.GetInstanceInformation();
            Console.WriteLine("Instance: " + information.ComponentName + " on " + information.MachineName + ", process " + information.ProcessId);

            DataStore.Add(new DepartmentInfo { Id = 4, Name = "Legal" });
            // Legal so far is only in DataStore. The flag makes the next read load the list again,
            // and that load clears the flag. Without it, the earlier department list is served
            // until the refresh rate passes.
            cache.SetRefreshCacheFlag(CachedEntityType.DepartmentInfoEntityType, true);
            Print("Departments after adding Legal and refreshing", cache.GetEntities(CachedEntityType.DepartmentInfoEntityType));

            cache.OnRelease();
            cache.Dispose();
        }

        private static void Print(string title, IList entities)
        {
            Console.WriteLine(title + ":");
            // Each element is cast to BusinessEntity, so a list holding anything else throws
            // InvalidCastException.
            foreach (BusinessEntity entity in entities)
            {
                Console.WriteLine("  " + entity.Id + " " + entity.Name);
            }
        }
    }
}
