namespace SpectrumViewerSpace
{  
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Microsoft.VisualStudio.TeamSystem.Data.UnitTesting;
    using System.Data.SqlClient;
    
    
    [TestClass()]
    public class DatabaseSetup
    {
        /// <summary>
        /// Runs once before any test in the assembly. Deploying comes first so the generated data
        /// has a schema to fill.
        /// </summary>
        [AssemblyInitialize]
        public static void IntializeAssembly(TestContext ctx)
        {
            // Refresh and deploy the database project, and generates test data
            // if appropriate
            DatabaseTestClass.TestService.DeployDatabaseProject();
            DatabaseTestClass.TestService.GenerateData();
        }
    }
}
