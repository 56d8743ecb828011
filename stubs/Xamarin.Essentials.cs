// Stand-in for Xamarin.Essentials and Xamarin.Essentials.Interfaces (not served): a device whose permission dialog asks on the console.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Granted
    }

    public static class Permissions
    {
        public class Camera { }
        public class ContactsRead { }
        public class LocationWhenInUse { }
        public class Microphone { }
        public class StorageRead { }
        public class Phone { }
    }
}

namespace Xamarin.Essentials.Interfaces
{
    public interface IPermissions
    {
        Task<PermissionStatus> CheckStatusAsync<T>();

        Task<PermissionStatus> RequestAsync<T>();
    }

    public interface IMainThread
    {
        Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask);
    }
}

namespace Xamarin.Essentials.Implementation
{
    public class PermissionsImplementation : IPermissions
    {
        private readonly Dictionary<Type, PermissionStatus> _statuses = new Dictionary<Type, PermissionStatus>();

        public Task<PermissionStatus> CheckStatusAsync<T>()
        {
            // Gives the stored answer, or Unknown if none, whereas Xamarin.Essentials asks the
            // platform.
            _statuses.TryGetValue(typeof(T), out var status);
            return Task.FromResult(status);
        }

        public Task<PermissionStatus> RequestAsync<T>()
        {
            Console.Write($"Allow {typeof(T).Name}? ");
            _statuses[typeof(T)] = Console.ReadLine() == "y" ? PermissionStatus.Granted : PermissionStatus.Denied;
            return CheckStatusAsync<T>();
        }
    }

    public class MainThreadImplementation : IMainThread
    {
        public Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask)
        {
            // Runs on the calling thread, whereas Xamarin.Essentials first moves to the main
            // thread when not already on it.
            return funcTask();
        }
    }
}
