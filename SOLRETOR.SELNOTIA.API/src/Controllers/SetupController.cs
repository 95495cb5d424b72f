/*
 * Serves the first-run setup flow. It is routed as api/Setup on a plain ControllerBase, outside
 * the SELNOTIA base controller. The completion check can read either the injected Configs or a
 * fresh load from the config file. Reading and writing the config and listing databases all load
 * the file first, and return 404 once setup is marked complete.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using System.Data.SqlClient;

namespace SOLRETOR.SELNOTIA.API.Controllers;

[Route("api/[controller]")]
[ApiController]
public class SetupController : ControllerBase
{
    private readonly Configs _configs;

    public SetupController(Configs configs)
    {
        _configs = configs;
    }

    [HttpGet("Completed")]
    public ActionResult<bool> IsCompleted([FromQuery] string fromFile)
    {
        // Only the exact string "true" reads the file. Any other value, or a missing one, uses the
        // Configs injected into the controller.
        if (fromFile == "true")
        {
            var configsFromFile = ConfigManager.Load();
            return configsFromFile.IsSetupCompleted();
        }

        return _configs.IsSetupCompleted();
    }

    [HttpGet("Configs")]
    public ActionResult<Configs> GetConfig()
    {
        var configs = ConfigManager.Load();
        // After setup is complete the stored configuration is no longer returned, and the endpoint
        // answers 404.
        if (configs.IsSetupCompleted())
        {
            return NotFound();
        }

        return configs;
    }

    [HttpPost("Configs")]
    public ActionResult SetConfig([FromBody] Configs newConfigs)
    {
        var configs = ConfigManager.Load();
        if (configs.IsSetupCompleted())
        {
            return NotFound();
        }

        // The submitted Password is passed through SetPassword before saving, so the stored value
        // is whatever that method sets.
        newConfigs.SetPassword(newConfigs.Password);

        ConfigManager.Save(newConfigs);

        return Ok();
    }

    [HttpGet("Databases")]
    public ActionResult<List<string>> GetDatabases(
        [FromQuery] string dataSource, [FromQuery] string userId, [FromQuery] string password)
    {
        var configs = ConfigManager.Load();
        if (configs.IsSetupCompleted())
        {
            return NotFound();
        }

        // Connects to master with the caller's credentials to list databases.
        // TrustServerCertificate accepts the server's certificate without chain validation.
        var connectionStringBuilder = new SqlConnectionStringBuilder
        {
            DataSource = dataSource,
            InitialCatalog = "master",
            UserID = userId,
            Password = password,
            TrustServerCertificate = true
        };

        var dbHelper = new DbHelper(connectionStringBuilder.ToString());

        return dbHelper.GetDatabaseNames(true);
    }
}
