/*
 * Loads an icon font file into a private font collection and builds a table of Font objects at
 * fixed point sizes, all inside the static constructor, so the work runs once on the type's first
 * use. The constructor derives a directory and a font file path through helper calls. It writes
 * the file from a source stream when a check on the path fails, then registers the file with the
 * collection and fills the table. FontAwesome and ElegantIcons read the first and second families
 * of that same collection.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Runtime.CompilerServices;

namespace dalmetia
{
	public abstract class FontImages
    {
		private static readonly PrivateFontCollection fontCollection;

		private static readonly Dictionary<string, Font> fonts;

		private static readonly Dictionary<string, Font> fontCache;

		private static Dictionary<int, float> sizeCache;

		private static FontImages instance;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static FontImages()
		{
			// These calls run before any field is assigned, and the readonly fields below can be
			// set only in this constructor.
			Mappers.RecordRequestMapper.RestartConfiguration();
			CompareError();
			Mappers.RecordRequestMapper.MapConfiguration();
			SearchError();
			UpdateError();
			fontCollection = new PrivateFontCollection();
			fonts = new Dictionary<string, Font>();
			fontCache = new Dictionary<string, Font>();
			sizeCache = new Dictionary<int, float>();
			string directory = AlgoDescriptor.ComputeAttribute(SetterQueue.ComputeAttribute(ManagerDescriptor.ComputeAttribute(ManagerDescriptor.ComputeAttribute(SetterMethod.ComputeAttribute(SetterMethod.CalculateParameter), ManagerDescriptor.InsertParameter), ManagerDescriptor.InterruptParameter), (string)AddError(10108), "", SetterQueue.PostCode), AlgoDescriptor.ComputeParameter);
			if (!ServerDescriptor.ComputeAttribute(ProcDescriptor.ComputeAttribute(directory, (string)AddError(10128), ProcDescriptor.ExcludeCode), ServerDescriptor.PrepareDispatcher))
			{
				RoleMethod.ComputeAttribute(ProcDescriptor.ComputeAttribute(directory, (string)AddError(10128), ProcDescriptor.ExcludeCode), RoleMethod.ResolveParameter);
			}
			string fontFile = ProcDescriptor.ComputeAttribute(directory, Mappers.RecordRequestMapper.PostConfiguration(10148), ProcDescriptor.ExcludeCode);
			if (!ServerDescriptor.ComputeAttribute(fontFile, ServerDescriptor.PrepareDatabase))
			{
				Stream source = TokenMethod.ComputeAttribute(SetterMethod.ComputeAttribute(SetterMethod.CalculateParameter), Mappers.RecordRequestMapper.PostConfiguration(10200), TokenMethod.SetParameter);
				// FileMode.Create makes a new file or truncates an existing one, so leftover bytes
				// at fontFile are replaced rather than appended to.
				FileStream target = new FileStream(fontFile, FileMode.Create, FileAccess.Write);
				AdvisorMethod.ComputeAttribute(source, target, AdvisorMethod.NewParameter);
				CandidateSingleton.ComputeAttribute(target, CandidateSingleton.CountParameter);
				CandidateSingleton.ComputeAttribute(source, CandidateSingleton.CountParameter);
			}
			// The collection and path reach this call on both branches, whether or not the file
			// was just written.
			RefSingleton.ComputeAttribute(fontCollection, fontFile, RefSingleton.ChangeParameter);
			float size = 8f;
			// Runs 71 times (i from 0 to 70 inclusive), so sizes go 8, 8.5, 9 and so on, up to 8 +
			// 70 × 0.5 = 43 points.
			for (int i = 0; i <= 70; i++)
			{
				// The key expression is evaluated before new Font reads size, and size is passed
				// by ref, so any change the key helper makes to size is what the Font gets;
				// Dictionary.Add throws ArgumentException if two steps produce the same key.
				fonts.Add(WorkerMethod.ComputeAttribute(ref size, (string)AddError(10264), WorkerMethod.TestParameter), new Font(ProcMethod.ComputeAttribute(fontCollection, ProcMethod.PopParameter)[0], size, FontStyle.Regular, GraphicsUnit.Point));
				size += 0.5f;
			}
		}

		public static FontFamily FontAwesome
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Families is an array, so this throws IndexOutOfRangeException if the collection
				// holds no family.
				return fontCollection.Families[0];
			}
		}

		public static FontFamily ElegantIcons
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Needs a second family in the collection, or the index throws.
				return fontCollection.Families[1];
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static Icon GetIcon(FontIcons setup, int tokencounter = 32, Color? filter = null, Color? task2 = null)
		{
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static Bitmap GetImage(FontIcons config, int pollow = 32, Color? rule = null, Color? setup2 = null)
		{
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private static Size StartClient(FontIcons v, object cust, object state)
		{
			return Size.Empty;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private static Icon PrintClient(object value, int contmin)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CompareError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SearchError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddError(int info_ID)
		{
			// Returns the number's decimal text, e.g. 10108 becomes "10108", which is why callers
			// cast the result to string.
			return info_ID.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool WriteError()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static FontImages MapError()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int PublishError(object a)
		{
			return 0;
		}
	}
}
