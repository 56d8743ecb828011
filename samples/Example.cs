#:project ../src/Component.Permission/Component.Permission.csproj
// Registers the component as an app does, then requests each permission named on the command line.
using Component.Permission;
using Component.Permission.Abstractions;
using Component.Permission.Abstractions.Enums;
using Microsoft.Extensions.DependencyInjection;

// Init must register the component before BuildServiceProvider, since the provider only sees
// services added before it is built.
var services = new ServiceCollection();
PermissionBase.Init(services);
var manager = services.BuildServiceProvider().GetRequiredService<IPermissionManager>();
foreach (var name in args)
{
    // Enum.Parse throws on a name that matches no member.
    var type = Enum.Parse<PermissionType>(name);
    var before = await manager.GetPermissionStatusAsync(type, default);
    var after = await manager.RequestPermissionAsync(type, default);
    Console.WriteLine($"{type}: {before} -> {after.Status}");
}
