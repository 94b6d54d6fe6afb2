using System;
using System.IO;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// A fresh database of the trial edition (made by the SQL Server stand-in from TableSQL.txt and DataSQL1.txt) in a
    /// folder of its own, with the seeded admin as the current user, as the login leaves the program. The settings start
    /// from the program's defaults: the config folder that an earlier run wrote beside the test host is removed, and so is
    /// what Mono's file dialogs remember (~/.mono/mwf_config): when the folder they remember is gone, they open on a
    /// missing Desktop and refuse every file name.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            // the program reads its appSettings (ProductItem: the web addresses) at its start; under the test host's
            // AppDomain Mono hides them once System.Web's HttpRuntime (the settings cache) has been touched
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RaldeRel.ProductItem).TypeHandle);
            string config = Path.Combine(System.Windows.Forms.Application.StartupPath, "config");
            if (Directory.Exists(config))
                Directory.Delete(config, true);
            string dialogs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config");
            if (File.Exists(dialogs))
                File.Delete(dialogs);
            Stubs.SqlServer.SqlServerConfiguration.DataFolder = Path.Combine(Path.GetTempPath(), "rr-tests-" + Guid.NewGuid().ToString("N"));
            DbContextHelper.ResetConnect("Data Source=db.example;Initial Catalog=CallbackMaintenance2;User ID=db_user;Password=db_password");
            UserManager.SetCurrentUser(UserManager.GetById(1));
        }
    }

    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
