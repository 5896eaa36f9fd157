/*
 * TextChangedEventArgs carries one string given at construction and returns it through Message.
 * Its static members do nothing, and StopWatcher returns null. Unlike the sibling event-args
 * classes, it has no static constructor and calls no mapper.
 */
namespace dalmetia
{
    using System.Runtime.CompilerServices;

    public class TextChangedEventArgs
    {
        /// <summary>
        /// Readonly and set once in the constructor, so a null argument reaches Message unchanged.
        /// </summary>
        private readonly string m_TokenRecord;
        /// <summary>
        /// Private static and shared by every instance; it stays null until assigned.
        /// </summary>
        private static TextChangedEventArgs CallWatcher;

        public TextChangedEventArgs(string reference)
        {
            this.m_TokenRecord = reference;
        }

        public string Message => this.m_TokenRecord;
        
        internal static void ConnectWatcher()
        {
        }

        internal static void RemoveWatcher()
        {
        }

        internal static bool ViewWatcher() => 
            true;

        internal static TextChangedEventArgs StopWatcher()
        {
            return null;
        }

        internal static void CancelWatcher()
        {
        }

        internal static void SetupWatcher()
        {
        }
    }
}
