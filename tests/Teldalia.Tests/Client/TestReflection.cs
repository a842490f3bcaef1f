using System.Reflection;
using System.Windows.Forms;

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

        // The first control of the type among a control's children and theirs, as the client tests find a page's parts.
        public static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
