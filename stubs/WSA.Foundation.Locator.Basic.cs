// Stand-in for WSA.Foundation.Locator.Basic (not served), over Microsoft.Extensions.DependencyInjection.
using Microsoft.Extensions.DependencyInjection;

namespace WSA.Foundation.Locator.Basic
{
    public interface IBasicServiceCollection
    {
        void Register<TInterface, TImplementation>()
            where TInterface : class
            where TImplementation : class, TInterface;
    }

    public class BasicServiceCollection : IBasicServiceCollection
    {
        private readonly ServiceCollection _services = new ServiceCollection();

        public void Register<TInterface, TImplementation>()
            where TInterface : class
            where TImplementation : class, TInterface
        {
            _services.AddSingleton<TInterface, TImplementation>();
        }

        public T Resolve<T>()
        {
            return _services.BuildServiceProvider().GetRequiredService<T>();
        }
    }
}
