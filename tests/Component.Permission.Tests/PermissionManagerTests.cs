/*
 * Checks that the permission manager, set up through either container that Init accepts, requests
 * permissions through the console-driven stub and reports what it recorded. Each test swaps
 * standard input for scripted answers before requesting, since the stub reads one line per
 * request.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Component.Permission.Abstractions;
using Component.Permission.Abstractions.Enums;
using Microsoft.Extensions.DependencyInjection;
using WSA.Foundation.Locator.Basic;
using Xamarin.Essentials;
using Xunit;

namespace Component.Permission.Tests
{
    public class PermissionManagerTests
    {
        [Fact]
        public async Task ServiceCollectionManagerRequestsAndChecksPermissions()
        {
            var services = new ServiceCollection();
            PermissionBase.Init(services);
            var manager = services.BuildServiceProvider().GetRequiredService<IPermissionManager>();
            // Lines are read in request order, so Camera gets "y" (Granted) and Storage gets "n"
            // (Denied).
            Console.SetIn(new StringReader("y\nn\n"));

            var camera = await manager.RequestPermissionAsync(PermissionType.Camera, default);
            var storage = await manager.RequestPermissionAsync(PermissionType.Storage, default);

            Assert.Equal((PermissionType.Camera, PermissionStatus.Granted), (camera.Type, camera.Status));
            Assert.Equal((PermissionType.Storage, PermissionStatus.Denied), (storage.Type, storage.Status));
            // Passes only if the manager checks against the same stub instance that stored
            // Camera's answer.
            Assert.Equal(PermissionStatus.Granted, await manager.GetPermissionStatusAsync(PermissionType.Camera, default));
            // Nine is past the six defined kinds, and the test expects Unknown rather than an
            // exception.
            Assert.Equal(PermissionStatus.Unknown, await manager.GetPermissionStatusAsync((PermissionType)9, default));
        }

        [Fact]
        public async Task BasicLocatorManagerRequestsPermission()
        {
            var collection = new BasicServiceCollection();
            PermissionBase.Init(collection);
            Console.SetIn(new StringReader("y\n"));

            var location = await collection.Resolve<IPermissionManager>().RequestPermissionAsync(PermissionType.Location, default);

            Assert.Equal(PermissionStatus.Granted, location.Status);
        }
    }
}
