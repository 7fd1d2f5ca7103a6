/*
 * Holds the shared database fixture and the tests of the session scopes. The first test writes a
 * project graph in one scope and reads it back in a second scope through DALBase, by id, by LINQ
 * query and by full list. The second test checks that an aborted scope leaves nothing behind, even
 * after a flush.
 */
using System;
using System.Linq;
using CalviNor.BDManager;
using MOHID.Studio.Domain;
using PT.FrameworkIntegration.DAL;
using Xunit;

namespace CalviNor.Tests
{
    // The BDManager (005) on PostgreSQL (App.config; .ci/run makes the role and the database): it maps every
    // *Domain.dll of the test folder (here MOHID.Studio.Domain) from its mapping attributes, makes the schema,
    // and hands out session scopes that commit on dispose, or roll back after AbortTransaction.
    // Every test class that touches the database joins this collection: one schema set-up, no two at once.
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }

    public class DatabaseFixture
    {
        /// <summary>
        /// An empty string means setup succeeded; the tests compare against string.Empty, not null.
        /// </summary>
        public readonly string SetupError;
        public readonly bool Created;

        public DatabaseFixture()
        {
            // Runs once for the whole Database collection, before any test class of that
            // collection is constructed.
            SetupError = BDManagerBaseClassNH.SetupDataBasePgSQLServer(true, out Created);
        }
    }

    [Collection("Database")]
    public class DatabaseTests
    {
        private readonly DatabaseFixture db;

        public DatabaseTests(DatabaseFixture db)
        {
            this.db = db;
        }

        [Fact]
        public void SchemaIsCreatedAndAnEntitySavedInOneScopeIsReadBackThroughADALBaseInAnother()
        {
            Assert.Equal(string.Empty, db.SetupError);
            Assert.True(db.Created);
            Assert.True(BDManagerBaseClassNH.ValidateDatabaseExistence());

            // A GUID in the name keeps the lookups by name from matching rows left by other runs.
            string name = "Project " + Guid.NewGuid();
            int id;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var model = new NumericalModel(NumericalModel.ModelTypes.MohidLand) { PathToExe = "/opt/mohid/MohidLand.exe" };
                scope.Save(model);
                var project = new Project(model) { Name = name, RootDirectory = "/tmp/projects/p1" };
                project.AddSimulation(new Simulation { Name = "first run", Description = "spin-up" });
                scope.Save(project);
                id = project.ID;
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var projects = new DALBase<Project>(scope);
                var read = projects.GetByID(id);
                Assert.Equal(name, read.Name);
                // One added simulation moves the project's next simulation id from 1 to 2, and the
                // value must survive the round trip.
                Assert.Equal(2, read.NextSimID);
                Assert.Equal("Mohid Land", read.Model.ModelName);
                Assert.Equal(NumericalModel.ModelTypes.MohidLand, read.Model.ModelType);
                var simulation = Assert.Single(read.Simulations);
                Assert.Equal("first run", simulation.Name);
                // Within one NHibernate session a loaded entity has a single instance, so the
                // simulation's back reference is the same object as the project read by id.
                Assert.Same(read, simulation.Project);
                Assert.Equal(id, projects.GetAllQueryable().Where(p => p.Name == name).Select(p => p.ID).Single());
                Assert.Contains(projects.GetAll(), p => p.ID == id);
            }
        }

        [Fact]
        public void AScopeAbortedAfterItsChangesReachedTheDatabaseKeepsNothing()
        {
            string name = "Aborted " + Guid.NewGuid();
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var model = new NumericalModel(NumericalModel.ModelTypes.MohidWater);
                scope.Save(model);
                scope.Save(new Project(model) { Name = name });
                // Flush sends the inserts to the database before the abort, so the test proves
                // that the rollback removes rows the database had already received.
                scope.Flush();
                scope.AbortTransaction();
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                // A fresh scope is used so the check reads from the database, not from the aborted
                // session.
                Assert.Empty(new DALBase<Project>(scope).GetAllQueryable().Where(p => p.Name == name).ToList());
            }
        }
    }
}
