/*
 * A DevExpress user control that, once constructed, holds one combo box filling its whole area at
 * a fixed height of 24, reachable through CustomEdit. The instance constructor builds that combo
 * box through AssetReg and then calls UtilsConfigStrategy.PublishProperty. The static constructor
 * calls PublishProperty and then ExcludeOrder, before any instance exists. The designer-visible
 * text and value properties, SetValue and GetValue keep no state: setters discard their input, and
 * getters return null.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using dalmetia;
using dalmetia.UC;
using ExcelCmpApp.Strategies;
using ExcelCmpApp.UCModel;

namespace app
{
	public class BetweenColumnControl : DevExpress.XtraEditors.XtraUserControl, ISupportInitialize
	{
		[Description("FromText文本")]
		[Category("自定义")]
		public string sFromText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		[Category("自定义")]
		[Description("ToText文本")]
		public string sToText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Description("左值")]
		[Category("自定义")]
		public string sLeftValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Description("右值")]
		[Category("自定义")]
		public string sRightValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BetweenColumnControl()
		{
			// AssetReg runs first, so the combo box is already in Controls when PublishProperty is
			// called.
			this.AssetReg();
			UtilsConfigStrategy.PublishProperty();
		}

		private void SearchReg()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(string low, string high)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ValueTuple<string, string> GetValue()
		{
			// Both items of the pair, low and high, come back as null.
			return new ValueTuple<string, string>(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFocusEx()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// m_Status is disposed only when it is set and disposing is true. base.Dispose runs
			// either way, so the child controls are still released.
			if (disposing && this.m_Status != null)
			{
				this.m_Status.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AssetReg()
		{
			// The combo box fills the control, so its width follows whatever width the parent
			// gives this control.
			invocation = new DevExpress.XtraEditors.ComboBoxEdit { Dock = DockStyle.Fill };
			Controls.Add(invocation);
			// Height is set after the combo box is added, fixing the user control at 24 pixels
			// tall.
			Height = 24;
		}

		/// <summary>
		/// Each instance creates its own BetweenNumControl during construction; it is not added to
		/// Controls here.
		/// </summary>
		public BetweenNumControl BetweenInt32 { get; } = new BetweenNumControl();
		public bool IsRepaired { get; set; }
		public event EventHandler Configure;
		public DevExpress.XtraEditors.ComboBoxEdit CustomEdit => invocation;
		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>
		/// This runs once per type, before first use, so PublishProperty runs here and again in
		/// every instance constructor.
		/// </summary>
		static BetweenColumnControl()
		{
			UtilsConfigStrategy.PublishProperty();
			ExcludeOrder();
		}

		internal static bool GetOrder()
		{
			return true;
		}

		internal static BetweenColumnControl SortOrder()
		{
			return null;
		}

		internal static void ResolveOrder()
		{
		}

		internal static object InterruptOrder(object b)
		{
			return null;
		}

		internal static object SetOrder(int i_Low)
		{
			return null;
		}

		internal static object RemoveOrder(object b)
		{
			return null;
		}

		internal static void ExcludeOrder()
		{
		}

		private System.ComponentModel.IContainer m_Status;

		private DevExpress.XtraLayout.LayoutControl m_Property;

		private DevExpress.XtraLayout.LayoutControlGroup config;

		private DevExpress.XtraLayout.LayoutControlItem decorator;

		private DevExpress.XtraLayout.LayoutControlItem _Writer;

		private DevExpress.XtraEditors.LabelControl m_Attr;

		private DevExpress.XtraLayout.LayoutControlItem @event;

		private DevExpress.XtraEditors.LabelControl _Utils;

		private DevExpress.XtraLayout.LayoutControlItem m_Field;

		private DevExpress.XtraEditors.LabelControl _Info;

		private DevExpress.XtraLayout.LayoutControlItem setter;

		/// <summary>
		/// It is created by AssetReg and exposed through CustomEdit. m_Adapter and the layout and
		/// label fields are not assigned anywhere in this class.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit invocation;

		private DevExpress.XtraEditors.ComboBoxEdit m_Adapter;

		internal static BetweenColumnControl PopOrder;
	}
}
