using System.ComponentModel;
using System.Windows.Input;

using App.Expressions;
using FontBindings;
using TemplateSelection;
using Publisher2.UX.WPF.Controls.Editor.Models;


namespace TemplateManagement {
	/// <summary>
	/// Template text-related control settings.
	/// </summary>
    internal class TemplateSettingsViewModel : TemplateSelectionViewModelBase {
		#region Property changed args
		/// <summary>
		/// Cached event args, created once per type so that change notifications do not build a new
		/// instance on every raise.
		/// </summary>
		public static readonly PropertyChangedEventArgs IsMultilingualAvailableChangedArgs =
			NotifyPropertyBase.CreateChangedArgsFor<TemplateSettingsViewModel>(x => x.IsMultilingualAvailable);

		public static readonly PropertyChangedEventArgs IsMultilingualChangedArgs =
			NotifyPropertyBase.CreateChangedArgsFor<TemplateSettingsViewModel>(x => x.IsMultilingual);

		public static readonly PropertyChangedEventArgs LanguagesLabelChangedArgs =
			NotifyPropertyBase.CreateChangedArgsFor<TemplateSettingsViewModel>(x => x.LanguagesLabel);

		public static readonly PropertyChangedEventArgs ChooseLanguageHeaderChangedArgs =
			NotifyPropertyBase.CreateChangedArgsFor<TemplateSettingsViewModel>(x => x.ChooseLanguageHeader);

		public static readonly PropertyChangedEventArgs FontSettingsChangedArgs =
			NotifyPropertyBase.CreateChangedArgsFor<TemplateSettingsViewModel>(x => x.FontSettings);
		#endregion // Property changed args

		#region ctors
		/// <summary>
		/// Instantiates new instance of <see cref="TemplateSettingsViewModel"/>.
		/// </summary>
		public TemplateSettingsViewModel() {
			// The setter discards its value and the getter always returns true, so this assignment
			// has no effect on the state.
			IsMultilingual = true;
		}
		#endregion // ctors

		#region Command-table initialization

		/// <summary>
		/// The base bindings are kept and MakeDefault is added; without this binding the command would stay unhandled in
		/// this view.
		/// </summary>
		public override void AddCommandBindings(CommandBindingCollection commandBindings) {
			base.AddCommandBindings(commandBindings);
			commandBindings.Add(
				new CommandBinding(Commands.MakeDefault, ExecuteMakeDefault, CanExecuteMakeDefault)
			);
		}

		private void ExecuteMakeDefault(object target, ExecutedRoutedEventArgs e) {
			// With no selected locale store there is nothing to make default; the command then
			// does nothing and leaves IsDefaultTemplateLocale unchanged.
			if (SelectedTemplateLocaleStore == null) {
				return;
			}

			// The default font is restored before the flag is set, so whatever reacts to
			// IsDefaultTemplateLocale sees the restored font.
			SelectedTemplateLocaleStore.RestoreDefaultFont();

			IsDefaultTemplateLocale = true;
		}

		private void CanExecuteMakeDefault(object sender, CanExecuteRoutedEventArgs e) {
			// Disabled when nothing is selected or the selected locale already equals the default
			// locale of TemplateSettings.Instance, so the command never re-applies the current
			// default.
			e.CanExecute = (SelectedTemplateLocaleStore != null) &&
				(SelectedTemplateLocaleStore.LocaleCode != TemplateSettings.Instance.Default.Locale);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Multilingual templates exist (this is only a "generic" property of the template settings object).
		/// </summary>
		public bool IsMultilingualAvailable {
			// Constant for every template; UI bound to it always shows the multilingual options.
			get { return true; }
		}

		/// <summary>
		/// Multilingual feature of templates enabled (this is only a "generic" property of the template settings object).
		/// </summary>
		public bool IsMultilingual {
			get { return true; }
			// Assignments are ignored; bindings that write here never change the result of the
			// getter.
			set { }
		}

		/// <summary>
		/// "Languages:" (this is only a "generic" property of the template settings object).
		/// </summary>
		public string LanguagesLabel { get; private set; }

		///<summary>
		/// Saves a selected language-specific template (this is only a "generic" property of the template settings object).
		///</summary>
		public override bool CanSaveTemplate {
			get { return true; }
		}

		///<summary>
		/// Loads a selected language-specific template (this is only a "generic" property of the template settings object).
		///</summary>
		public override bool CanLoadTemplate {
			get { return true; }
		}

		///<summary>
		/// "Save":
		///</summary>
		public override string SaveTemplateCommandText {
			get { return Resources.SaveTemplateCommandText; }
		}

		///<summary>
		/// "Load":
		///</summary>
		public override string LoadTemplateCommandText {
			get { return Resources.LoadTemplateCommandText; }
		}

		/// <summary>
		/// "Please choose a language from the list below:" (this is only a "generic" property of the template settings object).
		/// </summary>
		public string ChooseLanguageHeader {
			get { return Resources.ChooseLanguageHeader; }
		}

		/// <summary>
		/// Command that makes a selcted localized template the main one to be shown at initialization.
		/// </summary>
		public ICommand MakeDefaultCommand { get; private set; }

		/// <summary>
		/// Font settings passed from sub control template settings view model.
		/// </summary>
		public FontViewModel FontSettings { get; set; }
		#endregion // Properties

		#region Template languages
		/// <summary>
		/// The locale data of the selected template; null when none is selected or it has none.
		/// </summary>
		private TemplateLocales.LocaleStore SelectedTemplateLocaleStore {
			get {
				var template = SelectedTemplate == null ? null : SelectedTemplate.Data as Templates3.LocaleTemplate;
				return template == null ? null : template.Locale;
			}
		}

		/// <summary>
		/// True when the selected template's language is the one shown first; setting true makes
		/// it so.
		/// </summary>
		public bool IsDefaultTemplateLocale {
			get {
				return SelectedTemplateLocaleStore != null &&
					SelectedTemplateLocaleStore.LocaleCode == TemplateSettings.Instance.Default.Locale;
			}
			set {
				if (value && SelectedTemplateLocaleStore != null) {
					TemplateSettings.Instance.Default.Locale = SelectedTemplateLocaleStore.LocaleCode;
				}
			}
		}
		#endregion

		#region Template selection
		protected override string GetSaveTemplateCommandText() {
			return SaveTemplateCommandText;
		}

		protected override string GetLoadTemplateCommandText() {
			return LoadTemplateCommandText;
		}

		protected override Templates2.TemplateItemBase GetTemplateContext() {
			return SelectedTemplate == null ? null : SelectedTemplate.Data;
		}

		protected override void UpdateCommandStates() {
			CommandManager.InvalidateRequerySuggested();
		}

		protected override void ReloadTemplates() {
		}

		/// <summary>
		/// The language templates; none until a template project supplies them.
		/// </summary>
		protected override System.Collections.Generic.IEnumerable<App.Presentation.Items.LocalizedItem> EnumerateTemplates() {
			return new App.Presentation.Items.LocalizedItem[0];
		}

		protected override void ApplyTemplate(Templates2.TemplateItemBase template) {
		}
		#endregion
	}
}
