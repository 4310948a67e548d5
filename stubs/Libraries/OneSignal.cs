// Stand-in for Com.OneSignal.Abstractions (push notifications): the app only imports the namespace.
namespace Com.OneSignal.Abstractions
{
    public interface IOneSignal { }
}
