/*
 * A property-tree node that groups child properties under a main observable value and exposes
 * flags for child enablement, drawing an outer rectangle and keeping disabled children visible.
 * Its static constructor builds the change-notification arguments for two of those flags once per
 * type, so every instance can share them.
 */
using PropertyTree;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization;
using App.Expressions;
using Model.Tracking;
using NodeEvents2;
using VisibilityRules;

namespace ChildContainers
{
	internal class ChildContainer : ParentPropertyNode {
		public static readonly PropertyChangedEventArgs AreChildrenEnabledChangedArgs;
		public static readonly PropertyChangedEventArgs ShowOuterRectangleChangedArgs;
		private readonly VisibilityEvaluatorBase visibilityEvaluator;

		[LocalizableChild]
		public ObservableValue MainProperty { get; private set; }
		/// <summary>
		/// Reports true in every case, without consulting visibilityEvaluator or
		/// KeepDisabledChildrenVisible.
		/// </summary>
		public bool AreChildrenEnabled {
			get {
				return true;
			}
		}
		public bool ShowOuterRectangle { get; set; }
		public bool KeepDisabledChildrenVisible { get; private set; }
		public bool HasAnyChildren {
			get {
				return true;
			}
		}

		private void OnNodeChanged(object sender, NodeChangedEventArgs e) {
		}

		/// <summary>
		/// Every search text, including an empty one, counts as a match, so this node is never
		/// filtered out by a search.
		/// </summary>
		public override bool MatchesSearch(string searchText) {
			return true;
		}

		protected override void onDispose(bool disposing) {
		}

		static ChildContainer() {
			AreChildrenEnabledChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ChildContainer>(x => x.AreChildrenEnabled);
			ShowOuterRectangleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ChildContainer>(x => x.ShowOuterRectangle);
		}
	}
}
