/*
 * Tests the POS configuration controller's local database maintenance against the shared fixtures.
 * Backup, restart and grant each check the login and password stored in the POS settings first,
 * and throw AuthenticationException for a wrong password or another login. Backup writes a dump
 * into the data directory that pg_restore can list. Restart and grant fail in their local-database
 * steps on PostgreSQL. The grant endpoint also accepts the same fields posted as a form over HTTP.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Authentication;
using System.Text;
using Autofac;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Hibernate.DAL;
using Xunit;

// The test classes share one PostgreSQL test database and the Main stand-in's port: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quarimex.Pos.Host.Tests;

public class DbMaintenanceTests : IClassFixture<PosApiFixture>
{
    private readonly PosServerFixture pos;
    private readonly QuarimexPosConfigurationController controller;

    public DbMaintenanceTests(PosApiFixture api)
    {
        pos = api.Pos;
        // The controller is built directly from services resolved in the fixture's scope, so these
        // calls bypass HTTP.
        controller = new QuarimexPosConfigurationController(pos.Scope.Resolve<HibernateSessionManager>(), pos.Scope.Resolve<IVendorSpecificFactory>(), pos.Service);
    }

    [Fact]
    public void BackupWithTheStoredLoginWritesARestorableDumpAndIsRefusedOtherwise()
    {
        Assert.Contains("Wrong password", Assert.Throws<AuthenticationException>(() => controller.BackupLocalDbInstance("rest1", "wrong")).Message);
        Assert.Contains("Incorrect login", Assert.Throws<AuthenticationException>(() => controller.BackupLocalDbInstance("other", "pw")).Message);
        // Refused calls leave no backup file behind.
        Assert.Empty(Directory.GetFiles(pos.DataDir, "*.backup"));

        // The login is compared without case, so "REST1" matches the stored "rest1".
        controller.BackupLocalDbInstance("REST1", "pw");

        // The dump's name begins with the test database's name, and exactly one dump is expected.
        var dump = Directory.GetFiles(pos.DataDir, "quarimexpos_tests_*.backup").Single();
        // pg_restore --list reads the archive's table of contents. Exit code 0 and a possettings
        // data entry show the file is a restorable dump holding that table.
        using (var restore = Process.Start(new ProcessStartInfo("pg_restore", $"--list \"{dump}\"") { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            var list = restore.StandardOutput.ReadToEnd();
            restore.WaitForExit();
            Assert.Equal(0, restore.ExitCode);
            Assert.Contains("TABLE DATA public possettings", list);
        }
    }

    [Fact]
    public void RestartAndGrantRefuseAWrongPasswordAndOnPostgreSqlFailInTheirLocalDbSteps()
    {
        Assert.Throws<AuthenticationException>(() => controller.RestartLocalDbInstance("rest1", "wrong"));
        Assert.Throws<AuthenticationException>(() => controller.GrantAccess("rest1", "wrong", "user"));

        // With the right password the call gets past the login check and then throws
        // InvalidCastException in its local-database step.
        Assert.Throws<InvalidCastException>(() => controller.RestartLocalDbInstance("rest1", "pw"));
        // Grant reports failure in its result instead of throwing, and the message contains the
        // statement it tried to run.
        var grant = controller.GrantAccess("rest1", "pw", "user");
        Assert.False(grant.Success);
        Assert.Contains("CREATE LOGIN [user] FROM WINDOWS", grant.Message);
    }

    [Fact]
    public void TheApiTakesTheLoginAndPasswordPostedAsAForm()
    {
        var form = new NameValueCollection { ["login"] = "rest1", ["password"] = "pw", ["userName"] = "user" };
        using (var client = new WebClient())
        {
            // UploadValues posts the fields form-encoded, and the answer carries the same message
            // as the direct call.
            Assert.Contains("CREATE LOGIN [user] FROM WINDOWS", Encoding.UTF8.GetString(client.UploadValues(PosApiFixture.Url + "v1/posConfiguration/grantAccess", form)));
        }
    }
}
