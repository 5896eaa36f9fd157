/*
 * Init takes a string by reference and returns true without changing it. The static constructor
 * calls UtilsConfigStrategy.PublishProperty and then FindOrder. The nested InstanceHolder calls
 * PublishProperty, OrderRef, AwakeRef and CancelRef in its static constructor, then builds one
 * shared instance. That instance therefore exists once the holder type is first touched.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ixnotia.Win32;
using BestOfficeSDK;
using DataCollect.CCL;
using DataCollect.Models;
using ExcelCmpApp.Strategies;
using ExcelCmpApp.UCModel;
using Newtonsoft.Json;

namespace app
{
	public class WCFClientInit
	{
		static WCFClientInit()
		{
			UtilsConfigStrategy.PublishProperty();
			FindOrder();
		}

		public static bool Init(ref string init)
		{
			return true;
		}

		private static bool PopReg(object i)
		{
			return true;
		}

		private static string PrepareReg()
		{
			return null;
		}

		internal static object ChangeOrder(int i_Low)
		{
			return null;
		}

		internal static object ListOrder()
		{
			return null;
		}

		internal static bool IncludeOrder(object b)
		{
			return true;
		}

		internal static void StopOrder(object b)
		{
		}

		/// <summary>
		/// Returns IntPtr.Zero whatever handle, objects and ShowCommands value are passed.
		/// </summary>
		internal static IntPtr FillOrder(IntPtr b, object c, object e, object i, object o, NativeMethods.ShowCommands v)
		{
			return IntPtr.Zero;
		}

		internal static bool RateOrder()
		{
			return true;
		}

		internal static WCFClientInit CountOrder()
		{
			return null;
		}

		internal static void FindOrder()
		{
		}

		internal static WCFClientInit CancelOrder;

		[Serializable]
		private sealed class InstanceHolder
		{
			static InstanceHolder()
			{
				UtilsConfigStrategy.PublishProperty();
				WCFClientInit.InstanceHolder.OrderRef();
				WCFClientInit.InstanceHolder.AwakeRef();
				WCFClientInit.InstanceHolder.CancelRef();
				// This is assigned last, after the three Ref calls, since a static readonly field
				// can only be set in the static constructor. The instance's own constructor calls
				// PublishProperty again.
				WCFClientInit.InstanceHolder.instanceConfiguration = new WCFClientInit.InstanceHolder();
			}

			public InstanceHolder()
			{
				UtilsConfigStrategy.PublishProperty();
			}

			internal bool DestroyConfiguration(string o)
			{
				return true;
			}

			internal static void OrderRef()
			{
			}

			internal static void AwakeRef()
			{
			}

			internal static void CancelRef()
			{
			}

			internal static bool ReadRef()
			{
				return true;
			}

			internal static WCFClientInit.InstanceHolder RunRef()
			{
				return null;
			}

			public static readonly WCFClientInit.InstanceHolder instanceConfiguration;

			/// <summary>
			/// This is public and settable from outside; invoking it while it is unset throws
			/// NullReferenceException.
			/// </summary>
			public static Func<string, bool> _GlobalConfiguration;

			private static WCFClientInit.InstanceHolder PrepareRef;
		}
	}
}
