/*
 * Lazily creates and caches one instance of T per closed generic type, so SingleBase<MyConnector>
 * has its own instance and lock object. GetRef checks, locks and checks again before creating the
 * instance.
 */
using System;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    /// <summary>
    /// 实现sealed类
    /// </summary>
    public abstract class SingleBase<T> where T : class
    {
        private static readonly object obj = new object();
        private static T instance = default(T);

        static SingleBase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetRef()
        {
            if (instance == null)
            {
                lock (obj)
                {
                    // The second check stops a thread that waited on the lock from creating
                    // another instance.
                    if (instance == null)
                    {
                        //实现没有公共构造函数的类的实例的创建。
                        instance = Activator.CreateInstance(typeof(T), true) as T;
                    }
                }
            }

            return instance;
        }

    }


}
