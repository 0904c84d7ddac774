using Garnevo.Utilities.XmlSerialization;
using System.Runtime.CompilerServices;
using DocumentVersions;

namespace PublicationEditions
{
	/// <summary>
	/// Base class for actions that are sent to the service from the client
	/// </summary>
	internal abstract class EditionedItemBase : VersionedDocument
	{
		#region Properties

		private string edition;

		/// <summary>
		/// The edition the command was generated in
		/// </summary>
		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Edition")]
		public string Edition
		{
			get { return edition; }
			protected set { edition = value; }
		}

		private string createdInEdition;

		/// <summary>
		/// The edition the command was created in
		/// </summary>
		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "CreatedInEdition")]
		public string CreatedInEdition
		{
			get { return createdInEdition; }
			protected set { createdInEdition = value; }
		}

		#endregion

		#region Ctor

		protected EditionedItemBase(){}
		#endregion

		#region Public Methods

		/// <summary>
		/// Does nothing, because these items carry no state that needs normalizing.
		/// </summary>
		public override void Normalize()
		{
		}
		#endregion

		#region Actions

		/// <summary>
		/// Overloadable
		/// This should always evaluate to true unless the action is only displayed to the user the first time its run
		/// </summary>
		protected virtual bool ShouldReexecute()
		{
			// Overrides return false only for actions that should show to the user on the first
			// run alone.
			return true;
		}
		#endregion
	}
}
