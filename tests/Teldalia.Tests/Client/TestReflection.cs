using System.Reflection;

namespace Teldalia.Tests.Client
{
    // A private field of a program's object, as the client tests reach its forms' controls and
    // models.
    internal static class TestReflection
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
