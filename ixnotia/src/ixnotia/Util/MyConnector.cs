/*
 * A sealed singleton reached through SingleBase<MyConnector>.GetRef(), whose one method writes a
 * fixed word to the console.
 */
using System;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public sealed class MyConnector : SingleBase<MyConnector>
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoSomething()
        {
            string str = "singleton";
            Console.WriteLine(str);
        }
    }


}
