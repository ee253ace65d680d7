using System;
using System.Collections.Concurrent;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Threading;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using Microsoft.Office;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>
    /// Runs a print (or any window code) and reads what the Office and report stand-ins wrote
    /// into the output folder. The code runs on one STA thread kept for the whole run, as the
    /// program's windows all run on its main thread (Windows Forms marshals to the thread that
    /// first made a window); a message box it might show fails the test after a while instead of
    /// holding the run.
    /// </summary>
    public static class Printing
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Printing()
        {
            var thread = new Thread(() => { foreach (var action in Work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>The texts of the files that the print wrote, in the order of their names.</summary>
        public static string[] Run(Action print)
        {
            var before = Directory.GetFiles(PrintOutput.Folder);
            Exception error = null;
            var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                try { print(); }
                catch (Exception ex) { error = ex; }
                done.Set();
            });
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "the print did not end (a message box?)");
            if (error != null) throw new Exception("the print failed", error);
            return Directory.GetFiles(PrintOutput.Folder).Except(before).OrderBy(x => x)
                .Select(File.ReadAllText).ToArray();
        }

        /// <summary>The text of the one file that the print wrote.</summary>
        public static string One(Action print)
        {
            var files = Run(print);
            Assert.Single(files);
            return files[0];
        }
    }

    /// <summary>Blanks of a test's own: the seeded stock is shared by the tests' operations and used up.</summary>
    public static class Stock
    {
        private static int _number = 9000;

        /// <summary>
        /// Adds a free blank to each block of the ids (1 plates, 2 SVR, 3 PSM, 4 checkup coupons), numbered
        /// one after another (a group checkup issues a run of them); their ids.
        /// </summary>
        public static long[] Add(params long[] blocks)
        {
            lock (Blocks)
                using (var context = new UnitOfWork())
                {
                    var blanks = blocks.Select(block => context.Set<Platform.Core.Data.SpecialDocument>()
                        .Add(new Platform.Core.Data.SpecialDocument { SpecialDocumentBlock_Id = block, Number = ++_number })).ToList();
                    context.SaveChanges();
                    return blanks.Select(x => x.Id).ToArray();
                }
        }

        private static readonly object Blocks = new object();
    }

    /// <summary>A car registered to a physical person of its own, as the registration dialog saves it.</summary>
    public class RegisteredCar
    {
        public RegisteredCar(string surname, string workNumber)
        {
            using (var context = new UnitOfWork())
            {
                var person = new PhysicalPerson
                {
                    Surname = surname, Firstname = "Иван", Middlename = "Петрович", BirthDate = new DateTime(1980, 3, 5),
                    Birthplace = "г. Тестов", Inn = "123456789012", PhoneNumber = "555-01-02", Inspectorate_Id = 1,
                    IdentityDocumentType_Id = 1, IdentityDocumentNumber = "1400 123456", IdentityDocumentIssued = "ОВД г. Тестова"
                };
                var address = new Address { ZipCode = "101000", City = "г. Тестов", Street = "ул. Ленина", HouseNumber = "1" };
                context.Set<Address>().Add(address);
                context.SaveChanges();
                person.Address_Id = address.Id;
                context.Set<PhysicalPerson>().Add(person);
                var car = new Car { IssueYear = 2015, VIN = "VIN" + workNumber, Mark_Id = 1 };
                context.Set<Car>().Add(car);
                context.SaveChanges();
                Operation = new CarOperation
                {
                    OperationType_Id = 8, OperationDate = new DateTime(2026, 1, 15), Person_Id = person.Id, Car_Id = car.Id,
                    Inspectorate_Id = 1, Inspector_Id = 1, Color = "КРАСНЫЙ", WorkNumber = workNumber, EngineNumber = "ДВ" + workNumber,
                    GrzNumber = 45, GrzSerie = "ТА", GrzCode = 7, SubtypeTypeGRZ = "3", PsmSerie = "ТС", PsmNumber = 123, SvrSerie = "СА", SvrNumber = 987
                };
                context.Set<CarOperation>().Add(Operation);
                context.SaveChanges();
                Person = person;
                View = context.Set<CarView>().AsNoTracking().Single(x => x.Car_Id == car.Id);
            }
        }

        public PhysicalPerson Person { get; }
        public CarOperation Operation { get; }
        public CarView View { get; }
    }
}
