/*
 * Registers the permission manager and the two platform services its constructor needs,
 * IPermissions and IMainThread, in either of two kinds of container.
 */
using Component.Permission.Abstractions;
using Microsoft.Extensions.DependencyInjection;
using WSA.Foundation.Locator.Basic;
using Xamarin.Essentials.Implementation;
using Xamarin.Essentials.Interfaces;

namespace Component.Permission
{
    public static class PermissionBase
    {
        /// <summary>
        /// This overload is for Microsoft's IServiceCollection, and all three mappings are
        /// singletons, so one PermissionManager instance is shared.
        /// </summary>
        public static void Init(IServiceCollection collection)
        {
            collection.AddSingleton<IPermissionManager, PermissionManager>();
            collection.AddSingleton<IPermissions, PermissionsImplementation>();
            collection.AddSingleton<IMainThread, MainThreadImplementation>();
        }

        /// <summary>
        /// Makes the same three mappings for IBasicServiceCollection, with whatever lifetime its
        /// Register applies.
        /// </summary>
        public static void Init(IBasicServiceCollection collection)
        {
            collection.Register<IPermissionManager, PermissionManager>();
            collection.Register<IPermissions, PermissionsImplementation>();
            collection.Register<IMainThread, MainThreadImplementation>();
        }
    }
}
