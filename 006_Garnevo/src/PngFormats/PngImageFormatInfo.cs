/*
 * Represents the PNG page format with two switches, UsePngIfSmaller and UsePngIfTransparent. Both
 * are true by default, and the reflection serializer writes them as child tree nodes. The format
 * reports itself as compressible and lossless. Clone goes through a private copy constructor that
 * copies both switches, and unlike the base class, Equals and GetHashCode take the switches into
 * account.
 */
#region Using Directives

using System;
using System.Drawing.Imaging;
using System.Linq;

using ImageFormats;

using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
using Garnevo.Utilities.XmlSerialization;

#endregion

// ReSharper disable CheckNamespace
namespace PngFormats
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ImageFormatInfo")]
	internal class PngImageFormatInfo : ImageFormatInfoBase
	{
		#region Private Fields

		private bool usePNGIfSmaller = true;
		private bool usePNGIfTransparent = true;

		#endregion

		//******************************************************************

		#region Serialization - Desirialization

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "UsePNGIfSmaller",
				  AsTreeNode = true)]
		public bool UsePngIfSmaller
		{
			get { return this.usePNGIfSmaller; }
			set { this.usePNGIfSmaller = value; }
		}

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "UsePNGIfTransparent",
				  AsTreeNode = true)]
		public bool UsePngIfTransparent
		{
			get { return this.usePNGIfTransparent; }
			set { this.usePNGIfTransparent = value; }
		}

		#endregion

		//******************************************************************

		#region Properties

		public override PageImageFormat ResolvePageFormat()
		{
			return PageImageFormat.Png;
		}

		public override bool IsCompressible()
		{
			return true;
		}

		public override bool IsLossless()
		{
			return true;
		}

		#endregion

		//******************************************************************

		#region Constructors - Destructors

		public PngImageFormatInfo() { }

		/// <summary>
		/// Every settings field must be copied here; a field left out would reset to its default in
		/// clones, including those made by CreateFromPageFormat.
		/// </summary>
		private PngImageFormatInfo(PngImageFormatInfo source)
		{
			this.usePNGIfSmaller = source.usePNGIfSmaller;
			this.usePNGIfTransparent = source.usePNGIfTransparent;
		}

		#endregion

		//******************************************************************		

		#region Clone Methods

		public override ImageFormatInfoBase Clone()
		{
			return new PngImageFormatInfo(this);
		}

		/// <summary>
		/// Compares only the two switches; Equals has already checked the type.
		/// </summary>
		protected bool HasSameSettings(PngImageFormatInfo other)
		{
			return !other.IsNull() &&
				this.usePNGIfSmaller == other.usePNGIfSmaller &&
				this.usePNGIfTransparent == other.usePNGIfTransparent;
		}

		#endregion

		//******************************************************************

		#region Object Members

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
												  Justification = "Maintainability is still good.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.Contains(System.String)",
												  Justification = "Code complexity.")]
		public override bool Equals(object obj)
		{
			// The same reference returns true at once. Otherwise the exact runtime types must
			// match, so a derived instance never equals a plain PngImageFormatInfo, and only after
			// that check are the cast and the settings comparison done.
			return ReferenceEquals(this, obj) ||
				(!obj.IsNull() && this.GetType() == obj.GetType()
				 && this.HasSameSettings((PngImageFormatInfo)obj));
		}

		public override int GetHashCode()
		{
			int i = this.usePNGIfSmaller.GetHashCode();
			int j = this.usePNGIfTransparent.GetHashCode();
			// base.GetHashCode hashes the Png format value, so equal objects get equal hashes.
			// With true hashing to 1 and false to 0, both-true gives 1^1 = 0 and both-false gives
			// 0^0 = 0, so those two settings hash alike.
			return base.GetHashCode() ^ i.GetHashCode() ^ j.GetHashCode();
		}

		#endregion
	}
}
