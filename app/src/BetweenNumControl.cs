/*
 * Shows a row of range input columns: LowColumn and UpColumn always, plus DemandLow and DemandUp
 * when ShowBetween is true. The instance constructor adds all four columns to Controls through
 * EnableReg, which also switches ShowBetween off. Each later change to ShowBetween shows or hides
 * the extra pair and calls PerformLayout, which reaches OnLayout to split the width evenly among
 * the columns in use. TextBox1, TextBox2 and the two hint setters read through to the low and
 * upper columns.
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
	public class BetweenNumControl : DevExpress.XtraEditors.XtraUserControl
	{
		[Category("自定义")]
		[Description("FromText文本")]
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
		/// <summary>
		/// nMinNum and nMaxNum always read as 0, whatever was set, so a range taken from them is
		/// empty.
		/// </summary>
		[Description("允许最小值")]
		[Category("自定义")]
		public int nMinNum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category("自定义")]
		[Description("允许最大值")]
		public int nMaxNum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// nLeftValue and nRightValue always read as 0, whatever was set.
		/// </summary>
		[Description("左值")]
		[Category("自定义")]
		public int nLeftValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category("自定义")]
		[Description("右值")]
		public int nRightValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// EnableReg runs before PublishProperty, so the control's own setup finishes before the
		/// shared configuration call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BetweenNumControl()
		{
			// EnableReg can use the four column properties here because their initializers have
			// already run before this constructor body starts.
			this.EnableReg();
			UtilsConfigStrategy.PublishProperty();
		}

		private void EnableReg()
		{
			// All four columns join Controls once, whatever ShowBetween is; toggling ShowBetween
			// later changes only their visibility, not their membership in Controls.
			foreach (var c in new[] { LowColumn, UpColumn, DemandLow, DemandUp }) Controls.Add(c);
			// Setting the property rather than the field hides DemandLow and DemandUp and requests
			// a layout, so a new control starts with two columns.
			ShowBetween = false;
			Height = 24;
		}

		public BetweenColumn LowColumn { get; } = new BetweenColumn();
		public BetweenColumn UpColumn { get; } = new BetweenColumn();
		public BetweenColumn DemandLow { get; } = new BetweenColumn();
		public BetweenColumn DemandUp { get; } = new BetweenColumn();
		/// <summary>
		/// Each access reads CustomEdit from LowColumn or UpColumn again, so these follow whatever
		/// editor those columns return.
		/// </summary>
		public DevExpress.XtraEditors.TextEdit TextBox1 => LowColumn.CustomEdit;
		public DevExpress.XtraEditors.TextEdit TextBox2 => UpColumn.CustomEdit;
		/// <summary>
		/// The hint is written straight into the column's WarnLabel; with no getter here, it can
		/// only be read back from that label.
		/// </summary>
		public string box1Hint { set => LowColumn.WarnLabel.Text = value; }
		public string box2Hint { set => UpColumn.WarnLabel.Text = value; }
		public int Number { get; set; }
		public int Number2 { get; set; }
		private bool m_ShowBetween;
		/// <summary>Shows the name-range boxes (DemandLow/DemandUp) beside the row-range boxes.</summary>
		public bool ShowBetween
		{
			get => m_ShowBetween;
			// The chained assignment gives DemandUp, DemandLow and the backing field the same
			// value, then PerformLayout reruns OnLayout so the widths match the new column count.
			set { m_ShowBetween = DemandLow.Visible = DemandUp.Visible = value; PerformLayout(); }
		}
		public bool ClearBetweenValue => !ShowBetween;

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// The array order fixes left-to-right placement: low, upper, then the two demand
			// columns.
			var cols = ShowBetween ? new[] { LowColumn, UpColumn, DemandLow, DemandUp } : new[] { LowColumn, UpColumn };
			// Each column gets x = i*Width/n and width Width/n - 2 in integer division, leaving a
			// 2-pixel gap on its right. For Width 401 and four columns: x is 0, 100, 200, 300 and
			// each width is 98; with two columns, x is 0 and 200 and each width is 198.
			for (int i = 0; i < cols.Length; i++) cols[i].SetBounds(i * Width / cols.Length, 0, Width / cols.Length - 2, Height);
		}

		/// <summary>
		/// SetRange takes the maximum first and the amount second, and stores neither.
		/// </summary>
		public void SetRange(int max, int amount)
		{
		}

		public void SetValue(int low, int high)
		{
		}

		/// <summary>
		/// GetValue always returns (0, 0), since both items start at 0 and nothing changes them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ValueTuple<int, int> GetValue()
		{
			int item = 0;
			int item2 = 0;
			return new ValueTuple<int, int>(item, item2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFocusEx()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// m_Composer is disposed only on an explicit dispose and only if it exists;
			// base.Dispose runs in both cases.
			if (disposing && this.m_Composer != null)
			{
				this.m_Composer.Dispose();
			}
			base.Dispose(disposing);
		}

		private void PostReg()
		{
		}

		/// <summary>
		/// The static constructor calls PublishProperty before DisableOrder.
		/// </summary>
		static BetweenNumControl()
		{
			UtilsConfigStrategy.PublishProperty();
			DisableOrder();
		}

		internal static bool TestOrder()
		{
			return true;
		}

		internal static BetweenNumControl MoveOrder()
		{
			return null;
		}

		internal static void CheckOrder()
		{
		}

		internal static object CalculateOrder(object b)
		{
			return null;
		}

		internal static object InsertOrder(int i_Low)
		{
			return null;
		}

		internal static object SearchOrder(object b)
		{
			return null;
		}

		internal static void DisableOrder()
		{
		}

		private int m_Indexer;

		private int observer;

		private System.ComponentModel.IContainer m_Composer;

		private DevExpress.XtraLayout.LayoutControl m_Dispatcher;

		private DevExpress.XtraLayout.LayoutControlGroup m_Page;

		/// <summary>
		/// iterator and m_Service are the two text boxes of this control.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit iterator;

		private DevExpress.XtraEditors.TextEdit m_Service;

		private DevExpress.XtraLayout.LayoutControlItem m_Exporter;

		private DevExpress.XtraLayout.LayoutControlItem _Predicate;

		private DevExpress.XtraEditors.LabelControl _Proccesor;

		private DevExpress.XtraLayout.LayoutControlItem m_Identifier;

		private DevExpress.XtraEditors.LabelControl m_Comparator;

		private DevExpress.XtraLayout.LayoutControlItem m_System;

		private DevExpress.XtraEditors.LabelControl rule;

		private DevExpress.XtraLayout.LayoutControlItem code;

		private static BetweenNumControl ConnectOrder;
	}
}
