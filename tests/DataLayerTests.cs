/*
 * Checks that the data model works against the database. Every concrete DomainObject type in
 * UnitOfWork's assembly must be readable as a query, and two different operation classes saved
 * together must get distinct ids that are both found through the base Operation set.
 */
using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    [Collection("Database")]
    public class DataLayerTests
    {
        [Fact]
        public void EveryTableAndView_IsReadThroughTheModel()
        {
            // Reflection finds every concrete DomainObject class. A type counts as failed if
            // opening or reading its set throws anything, and the failed type names become the
            // list that Assert.Empty reports.
            var failed = typeof(UnitOfWork).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && typeof(DomainObject).IsAssignableFrom(t))
                .Where(t =>
                {
                    try
                    {
                        using (var context = new UnitOfWork())
                            foreach (var row in context.Set(t).AsNoTracking())
                                break;
                        return false;
                    }
                    catch (Exception)
                    {
                        return true;
                    }
                })
                .Select(t => t.Name).ToList();
            Assert.Empty(failed);
        }

        [Fact]
        public void NewRowsOfSiblingClasses_GetIdsOfTheirCommonTable()
        {
            using (var context = new UnitOfWork())
            {
                var change = new CarOperation { OperationDate = DateTime.Today, Inspectorate_Id = 1, WorkNumber = "ИД1", Color = "СИНИЙ" };
                var checkup = new CheckupRegisteredCarOperation { OperationDate = DateTime.Today, Inspectorate_Id = 1 };
                context.Set<CarOperation>().Add(change);
                context.Set<CheckupRegisteredCarOperation>().Add(checkup);
                context.SaveChanges();
                Assert.NotEqual(change.Id, checkup.Id);
                // Both new rows are found through the base Operation set, which shows they share
                // one table and one id sequence.
                Assert.Equal(2, context.Set<Operation>().Count(x => x.Id == change.Id || x.Id == checkup.Id));
            }
        }
    }
}
