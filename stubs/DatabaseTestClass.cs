// Stand-in for Visual Studio's database unit-testing service, which deploys a database project to
// a SQL Server and fills it with generated data. No registry serves it, and this program has no
// database project, so both calls do nothing.
namespace Microsoft.VisualStudio.TeamSystem.Data.UnitTesting
{
    public class DatabaseTestClass
    {
        public static readonly DatabaseTestService TestService = new DatabaseTestService();
    }

    public class DatabaseTestService
    {
        public void DeployDatabaseProject()
        {
        }

        public void GenerateData()
        {
        }
    }
}
